namespace PelneVex.View.Separacao
{
    partial class frmConfirmarLocalizacaoCaixa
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfirmarLocalizacaoCaixa));
            this.lblCodigoCaixa = new System.Windows.Forms.Label();
            this.lblMsg = new System.Windows.Forms.Label();
            this.btnNaoEncontrou = new Market.Base.Forms.Componentes.Button.MButton();
            this.pnlNivel2.SuspendLayout();
            this.pnlTopoConf.SuspendLayout();
            this.pnlRodape.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTituloInferior
            // 
            this.lblTituloInferior.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloInferior.Location = new System.Drawing.Point(7, 144);
            this.lblTituloInferior.Size = new System.Drawing.Size(220, 18);
            this.lblTituloInferior.Text = "para confirmar a localização";
            // 
            // txtCodBarra
            // 
            this.txtCodBarra.Location = new System.Drawing.Point(7, 168);
            this.txtCodBarra.SELRANEX.AtributoSomenteLeitura = false;
            this.txtCodBarra.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCodBarra.SELRANEX.DesabilitarFocoAutomatico = false;
            this.txtCodBarra.SELRANEX.DisplayFormat = "###,##0.00";
            this.txtCodBarra.SELRANEX.Hint = "";
            this.txtCodBarra.SELRANEX.LabelTitulo = null;
            this.txtCodBarra.SELRANEX.MaxTextLength = 0;
            this.txtCodBarra.SELRANEX.Obrigatorio = false;
            this.txtCodBarra.SELRANEX.PKey = false;
            this.txtCodBarra.SELRANEX.ProximoControleFocoAutomatico = null;
            this.txtCodBarra.SELRANEX.SomenteLeitura = false;
            this.txtCodBarra.SELRANEX.SomenteNumeros = true;
            this.txtCodBarra.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Numerico;
            this.txtCodBarra.SELRANEX.Titulo = "";
            this.txtCodBarra.SELRANEX.ValorMaximo = 0M;
            this.txtCodBarra.SELRANEX.ValorMinimo = 0M;
            // 
            // btnConfirma
            // 
            this.btnConfirma.Location = new System.Drawing.Point(195, 167);
            this.btnConfirma.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnConfirma.SELRANEXButton.ModoReduzido = true;
            this.btnConfirma.SELRANEXButton.Selecionado = false;
            this.btnConfirma.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            // 
            // lblTituloSuperior
            // 
            this.lblTituloSuperior.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloSuperior.Location = new System.Drawing.Point(7, 123);
            this.lblTituloSuperior.Size = new System.Drawing.Size(206, 18);
            this.lblTituloSuperior.Text = "Capture o código da CAIXA";
            // 
            // btnVoltar
            // 
            this.btnVoltar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnVoltar.SELRANEXButton.ModoReduzido = true;
            this.btnVoltar.SELRANEXButton.Selecionado = false;
            this.btnVoltar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Voltar;
            // 
            // lblCodigoCaixa
            // 
            this.lblCodigoCaixa.AutoSize = true;
            this.lblCodigoCaixa.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblCodigoCaixa.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCodigoCaixa.Location = new System.Drawing.Point(7, 72);
            this.lblCodigoCaixa.Name = "lblCodigoCaixa";
            this.lblCodigoCaixa.Size = new System.Drawing.Size(85, 24);
            this.lblCodigoCaixa.TabIndex = 8;
            this.lblCodigoCaixa.Text = "XXXXX";
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsg.Location = new System.Drawing.Point(7, 50);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(130, 16);
            this.lblMsg.TabIndex = 7;
            this.lblMsg.Text = "Localize a CAIXA:";
            // 
            // btnNaoEncontrou
            // 
            this.btnNaoEncontrou.Image = ((System.Drawing.Image)(resources.GetObject("btnNaoEncontrou.Image")));
            this.btnNaoEncontrou.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNaoEncontrou.Location = new System.Drawing.Point(55, 210);
            this.btnNaoEncontrou.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnNaoEncontrou.SELRANEXButton.ModoReduzido = false;
            this.btnNaoEncontrou.SELRANEXButton.Selecionado = false;
            this.btnNaoEncontrou.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Nenhum;
            this.btnNaoEncontrou.Name = "btnNaoEncontrou";
            this.btnNaoEncontrou.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnNaoEncontrou.Size = new System.Drawing.Size(130, 27);
            this.btnNaoEncontrou.TabIndex = 9;
            this.btnNaoEncontrou.Text = "Não encontrou?";
            this.btnNaoEncontrou.UseVisualStyleBackColor = true;
            this.btnNaoEncontrou.Click += new System.EventHandler(this.btnNaoEncontrou_Click);
            // 
            // frmConfirmarLocalizacaoCaixa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Controls.Add(this.btnNaoEncontrou);
            this.Controls.Add(this.lblCodigoCaixa);
            this.Controls.Add(this.lblMsg);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmConfirmarLocalizacaoCaixa";
            this.Text = "Localize a caixa";
            this.Controls.SetChildIndex(this.pnlRodape, 0);
            this.Controls.SetChildIndex(this.lblTituloSuperior, 0);
            this.Controls.SetChildIndex(this.lblTituloInferior, 0);
            this.Controls.SetChildIndex(this.txtCodBarra, 0);
            this.Controls.SetChildIndex(this.btnConfirma, 0);
            this.Controls.SetChildIndex(this.pnlTopoConf, 0);
            this.Controls.SetChildIndex(this.pnlNivel2, 0);
            this.Controls.SetChildIndex(this.lblMsg, 0);
            this.Controls.SetChildIndex(this.lblCodigoCaixa, 0);
            this.Controls.SetChildIndex(this.btnNaoEncontrou, 0);
            this.pnlNivel2.ResumeLayout(false);
            this.pnlNivel2.PerformLayout();
            this.pnlTopoConf.ResumeLayout(false);
            this.pnlTopoConf.PerformLayout();
            this.pnlRodape.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCodigoCaixa;
        private System.Windows.Forms.Label lblMsg;
        private Market.Base.Forms.Componentes.Button.MButton btnNaoEncontrou;
    }
}
