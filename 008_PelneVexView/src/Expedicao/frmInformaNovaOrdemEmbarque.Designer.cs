namespace PelneVex.View.Expedicao
{
    partial class frmInformaNovaOrdemEmbarque
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInformaNovaOrdemEmbarque));
            this.btnVolta = new Market.Base.Forms.Componentes.Button.MButton();
            this.btnConfirmar = new Market.Base.Forms.Componentes.Button.MButton();
            this.txtOrdemEmbarque = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.bdsPrincipal = new System.Windows.Forms.BindingSource();
            this.lblordem = new System.Windows.Forms.Label();
            this.lblDestino = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblOrdemAtual = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPrincipal)).BeginInit();
            this.SuspendLayout();
            // 
            // btnVolta
            // 
            this.btnVolta.Image = ((System.Drawing.Image)(resources.GetObject("btnVolta.Image")));
            this.btnVolta.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVolta.Location = new System.Drawing.Point(8, 250);
            this.btnVolta.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnVolta.SELRANEXButton.ModoReduzido = false;
            this.btnVolta.SELRANEXButton.Selecionado = false;
            this.btnVolta.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Sair;
            this.btnVolta.Name = "btnVolta";
            this.btnVolta.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnVolta.Size = new System.Drawing.Size(98, 27);
            this.btnVolta.TabIndex = 2;
            this.btnVolta.Text = "Voltar";
            this.btnVolta.UseVisualStyleBackColor = true;
            this.btnVolta.Click += new System.EventHandler(this.btnVoltar_Click);
            // 
            // btnConfirmar
            // 
            this.btnConfirmar.Image = ((System.Drawing.Image)(resources.GetObject("btnConfirmar.Image")));
            this.btnConfirmar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfirmar.Location = new System.Drawing.Point(30, 170);
            this.btnConfirmar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnConfirmar.SELRANEXButton.ModoReduzido = false;
            this.btnConfirmar.SELRANEXButton.Selecionado = false;
            this.btnConfirmar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            this.btnConfirmar.Name = "btnConfirmar";
            this.btnConfirmar.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnConfirmar.Size = new System.Drawing.Size(195, 35);
            this.btnConfirmar.TabIndex = 1;
            this.btnConfirmar.Text = "CONFIRMAR ALTERAÇÃO";
            this.btnConfirmar.UseVisualStyleBackColor = true;
            this.btnConfirmar.Click += new System.EventHandler(this.btnConfirmar_Click);
            // 
            // txtOrdemEmbarque
            // 
            this.txtOrdemEmbarque.BackColor = System.Drawing.Color.PapayaWhip;
            this.txtOrdemEmbarque.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "OrdemEmbarque", true));
            this.txtOrdemEmbarque.LabelTitulo = this.lblordem;
            this.txtOrdemEmbarque.Location = new System.Drawing.Point(109, 132);
            this.txtOrdemEmbarque.SELRANEX.AtributoSomenteLeitura = false;
            this.txtOrdemEmbarque.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtOrdemEmbarque.SELRANEX.DesabilitarFocoAutomatico = false;
            this.txtOrdemEmbarque.SELRANEX.DisplayFormat = "###,##0.00";
            this.txtOrdemEmbarque.SELRANEX.Hint = "";
            this.txtOrdemEmbarque.SELRANEX.LabelTitulo = this.lblordem;
            this.txtOrdemEmbarque.SELRANEX.MaxTextLength = 5;
            this.txtOrdemEmbarque.SELRANEX.Obrigatorio = true;
            this.txtOrdemEmbarque.SELRANEX.PKey = false;
            this.txtOrdemEmbarque.SELRANEX.ProximoControleFocoAutomatico = null;
            this.txtOrdemEmbarque.SELRANEX.SomenteLeitura = false;
            this.txtOrdemEmbarque.SELRANEX.SomenteNumeros = true;
            this.txtOrdemEmbarque.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Numerico;
            this.txtOrdemEmbarque.SELRANEX.Titulo = "Nova ordem";
            this.txtOrdemEmbarque.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtOrdemEmbarque.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtOrdemEmbarque.Name = "txtOrdemEmbarque";
            this.txtOrdemEmbarque.Size = new System.Drawing.Size(75, 20);
            this.txtOrdemEmbarque.TabIndex = 0;
            this.txtOrdemEmbarque.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // bdsPrincipal
            // 
            this.bdsPrincipal.DataSource = typeof(Market.Model.Entity.WMS.Expedicao.DestinoCarga);
            // 
            // lblordem
            // 
            this.lblordem.AutoSize = true;
            this.lblordem.Location = new System.Drawing.Point(41, 135);
            this.lblordem.Name = "lblordem";
            this.lblordem.Size = new System.Drawing.Size(65, 13);
            this.lblordem.TabIndex = 5;
            this.lblordem.Tag = this.txtOrdemEmbarque;
            this.lblordem.Text = "Nova ordem";
            this.lblordem.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDestino
            // 
            this.lblDestino.AutoSize = true;
            this.lblDestino.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblDestino.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDestino.Location = new System.Drawing.Point(12, 47);
            this.lblDestino.Name = "lblDestino";
            this.lblDestino.Size = new System.Drawing.Size(31, 19);
            this.lblDestino.TabIndex = 1;
            this.lblDestino.Text = "XX";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(10, 26);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(62, 16);
            this.label6.TabIndex = 0;
            this.label6.Text = "Destino:";
            // 
            // lblOrdemAtual
            // 
            this.lblOrdemAtual.AutoSize = true;
            this.lblOrdemAtual.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblOrdemAtual.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrdemAtual.Location = new System.Drawing.Point(15, 98);
            this.lblOrdemAtual.Name = "lblOrdemAtual";
            this.lblOrdemAtual.Size = new System.Drawing.Size(31, 19);
            this.lblOrdemAtual.TabIndex = 3;
            this.lblOrdemAtual.Text = "XX";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(13, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(181, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Ordem de embarque atual:";
            // 
            // frmInformaNovaOrdemEmbarque
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Controls.Add(this.lblOrdemAtual);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblordem);
            this.Controls.Add(this.btnVolta);
            this.Controls.Add(this.btnConfirmar);
            this.Controls.Add(this.txtOrdemEmbarque);
            this.Controls.Add(this.lblDestino);
            this.Controls.Add(this.label6);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmInformaNovaOrdemEmbarque";
            this.Text = "Nova ordem embarque";
            ((System.ComponentModel.ISupportInitialize)(this.bdsPrincipal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Market.Model.Entity.WMS.Expedicao.DestinoCarga item;
        private Market.Base.Forms.Componentes.Button.MButton btnVolta;
        private Market.Base.Forms.Componentes.Button.MButton btnConfirmar;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox txtOrdemEmbarque;
        private System.Windows.Forms.Label lblDestino;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblordem;
        private System.Windows.Forms.Label lblOrdemAtual;
        private System.Windows.Forms.Label label2;
        protected System.Windows.Forms.BindingSource bdsPrincipal;
    }
}
