namespace PelneVex.View.Armazenamento
{
    partial class frmArmazenarEspacoInsuficiente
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
            this.label6 = new System.Windows.Forms.Label();
            this.lblDsProduto = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblQtdAtual = new System.Windows.Forms.Label();
            this.lblQuantidade = new System.Windows.Forms.Label();
            this.txtQuantidade = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.btnConfirmar = new Market.Base.Forms.Componentes.Button.MButton();
            this.btnVolta = new Market.Base.Forms.Componentes.Button.MButton();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(10, 10);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(160, 16);
            this.label6.TabIndex = 0;
            this.label6.Text = "ESPAÇO INSUFICIENTE";
            // 
            // lblDsProduto
            // 
            this.lblDsProduto.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblDsProduto.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDsProduto.Location = new System.Drawing.Point(10, 34);
            this.lblDsProduto.Name = "lblDsProduto";
            this.lblDsProduto.Size = new System.Drawing.Size(219, 36);
            this.lblDsProduto.TabIndex = 1;
            this.lblDsProduto.Text = "XX";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(10, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Qtd. a armazenar:";
            // 
            // lblQtdAtual
            // 
            this.lblQtdAtual.AutoSize = true;
            this.lblQtdAtual.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblQtdAtual.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQtdAtual.Location = new System.Drawing.Point(10, 98);
            this.lblQtdAtual.Name = "lblQtdAtual";
            this.lblQtdAtual.Size = new System.Drawing.Size(60, 19);
            this.lblQtdAtual.TabIndex = 3;
            this.lblQtdAtual.Text = "XXX UN";
            // 
            // lblQuantidade
            // 
            this.lblQuantidade.AutoSize = true;
            this.lblQuantidade.Location = new System.Drawing.Point(10, 135);
            this.lblQuantidade.Name = "lblQuantidade";
            this.lblQuantidade.Size = new System.Drawing.Size(95, 13);
            this.lblQuantidade.TabIndex = 4;
            this.lblQuantidade.Tag = this.txtQuantidade;
            this.lblQuantidade.Text = "Qtd. armazenada";
            this.lblQuantidade.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtQuantidade
            // 
            this.txtQuantidade.BackColor = System.Drawing.Color.PapayaWhip;
            this.txtQuantidade.LabelTitulo = this.lblQuantidade;
            this.txtQuantidade.Location = new System.Drawing.Point(120, 132);
            this.txtQuantidade.SELRANEX.AtributoSomenteLeitura = false;
            this.txtQuantidade.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtQuantidade.SELRANEX.DesabilitarFocoAutomatico = false;
            this.txtQuantidade.SELRANEX.DisplayFormat = "###,##0.000";
            this.txtQuantidade.SELRANEX.Hint = "";
            this.txtQuantidade.SELRANEX.LabelTitulo = this.lblQuantidade;
            this.txtQuantidade.SELRANEX.MaxTextLength = 12;
            this.txtQuantidade.SELRANEX.Obrigatorio = true;
            this.txtQuantidade.SELRANEX.PKey = false;
            this.txtQuantidade.SELRANEX.ProximoControleFocoAutomatico = null;
            this.txtQuantidade.SELRANEX.SomenteLeitura = false;
            this.txtQuantidade.SELRANEX.SomenteNumeros = true;
            this.txtQuantidade.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Decimal;
            this.txtQuantidade.SELRANEX.Titulo = "Qtd. armazenada";
            this.txtQuantidade.SELRANEX.ValorMaximo = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtQuantidade.SELRANEX.ValorMinimo = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtQuantidade.Name = "txtQuantidade";
            this.txtQuantidade.Size = new System.Drawing.Size(100, 20);
            this.txtQuantidade.TabIndex = 0;
            this.txtQuantidade.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnConfirmar
            // 
            this.btnConfirmar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfirmar.Location = new System.Drawing.Point(22, 170);
            this.btnConfirmar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnConfirmar.SELRANEXButton.ModoReduzido = false;
            this.btnConfirmar.SELRANEXButton.Selecionado = false;
            this.btnConfirmar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            this.btnConfirmar.Name = "btnConfirmar";
            this.btnConfirmar.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnConfirmar.Size = new System.Drawing.Size(195, 35);
            this.btnConfirmar.TabIndex = 1;
            this.btnConfirmar.Text = "CONFIRMAR QUANTIDADE";
            this.btnConfirmar.UseVisualStyleBackColor = true;
            this.btnConfirmar.Click += new System.EventHandler(this.btnConfirmar_Click);
            // 
            // btnVolta
            // 
            this.btnVolta.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVolta.Location = new System.Drawing.Point(8, 250);
            this.btnVolta.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnVolta.SELRANEXButton.ModoReduzido = false;
            this.btnVolta.SELRANEXButton.Selecionado = false;
            this.btnVolta.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Voltar;
            this.btnVolta.Name = "btnVolta";
            this.btnVolta.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnVolta.Size = new System.Drawing.Size(98, 27);
            this.btnVolta.TabIndex = 2;
            this.btnVolta.Text = "Voltar";
            this.btnVolta.UseVisualStyleBackColor = true;
            this.btnVolta.Click += new System.EventHandler(this.btnVoltar_Click);
            // 
            // frmArmazenarEspacoInsuficiente
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Controls.Add(this.btnVolta);
            this.Controls.Add(this.btnConfirmar);
            this.Controls.Add(this.txtQuantidade);
            this.Controls.Add(this.lblQuantidade);
            this.Controls.Add(this.lblQtdAtual);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblDsProduto);
            this.Controls.Add(this.label6);
            this.Name = "frmArmazenarEspacoInsuficiente";
            this.Text = "Espaço insuficiente";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblDsProduto;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblQtdAtual;
        private System.Windows.Forms.Label lblQuantidade;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox txtQuantidade;
        private Market.Base.Forms.Componentes.Button.MButton btnConfirmar;
        private Market.Base.Forms.Componentes.Button.MButton btnVolta;
    }
}
