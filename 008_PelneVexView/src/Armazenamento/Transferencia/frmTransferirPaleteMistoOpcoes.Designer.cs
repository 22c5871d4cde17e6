namespace PelneVex.View.Armazenamento.Transferencia
{
    partial class frmTransferirPaleteMistoOpcoes
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTransferirPaleteMistoOpcoes));
            this.btnTransProduto = new Market.Base.Forms.Componentes.Button.MButton();
            this.btnTransCaixa = new Market.Base.Forms.Componentes.Button.MButton();
            this.btnAddProduto = new Market.Base.Forms.Componentes.Button.MButton();
            this.btnAddCaixa = new Market.Base.Forms.Componentes.Button.MButton();
            this.pnlNivel2.SuspendLayout();
            this.pnlTopoConf.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTituloInferior
            // 
            this.lblTituloInferior.Enabled = false;
            this.lblTituloInferior.Location = new System.Drawing.Point(37, 303);
            this.lblTituloInferior.Visible = false;
            // 
            // txtCodBarra
            // 
            this.txtCodBarra.Enabled = false;
            this.txtCodBarra.Location = new System.Drawing.Point(35, 327);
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
            this.txtCodBarra.Visible = false;
            // 
            // btnConfirma
            // 
            this.btnConfirma.Enabled = false;
            this.btnConfirma.Location = new System.Drawing.Point(209, 326);
            this.btnConfirma.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnConfirma.SELRANEXButton.ModoReduzido = true;
            this.btnConfirma.SELRANEXButton.Selecionado = false;
            this.btnConfirma.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            this.btnConfirma.Visible = false;
            // 
            // lblTituloSuperior
            // 
            this.lblTituloSuperior.Location = new System.Drawing.Point(5, 47);
            this.lblTituloSuperior.Size = new System.Drawing.Size(155, 19);
            this.lblTituloSuperior.Text = "Opções do palete:";
            // 
            // btnTransProduto
            // 
            this.btnTransProduto.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnTransProduto.Image = ((System.Drawing.Image)(resources.GetObject("btnTransProduto.Image")));
            this.btnTransProduto.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTransProduto.Location = new System.Drawing.Point(5, 187);
            this.btnTransProduto.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnTransProduto.SELRANEXButton.ModoReduzido = false;
            this.btnTransProduto.SELRANEXButton.Selecionado = false;
            this.btnTransProduto.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.TransCaixa;
            this.btnTransProduto.Name = "btnTransProduto";
            this.btnTransProduto.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnTransProduto.Size = new System.Drawing.Size(227, 30);
            this.btnTransProduto.TabIndex = 3;
            this.btnTransProduto.Text = "TRANSFERIR PRODUTO";
            this.btnTransProduto.UseVisualStyleBackColor = false;
            this.btnTransProduto.Click += new System.EventHandler(this.btnTransProduto_Click);
            // 
            // btnTransCaixa
            // 
            this.btnTransCaixa.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnTransCaixa.Image = ((System.Drawing.Image)(resources.GetObject("btnTransCaixa.Image")));
            this.btnTransCaixa.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTransCaixa.Location = new System.Drawing.Point(5, 153);
            this.btnTransCaixa.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnTransCaixa.SELRANEXButton.ModoReduzido = false;
            this.btnTransCaixa.SELRANEXButton.Selecionado = false;
            this.btnTransCaixa.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.TransCaixa;
            this.btnTransCaixa.Name = "btnTransCaixa";
            this.btnTransCaixa.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnTransCaixa.Size = new System.Drawing.Size(227, 30);
            this.btnTransCaixa.TabIndex = 2;
            this.btnTransCaixa.Text = "TRANSFERIR CAIXA DEPÓSITO";
            this.btnTransCaixa.UseVisualStyleBackColor = false;
            this.btnTransCaixa.Click += new System.EventHandler(this.btnTransCaixa_Click);
            // 
            // btnAddProduto
            // 
            this.btnAddProduto.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnAddProduto.Image = ((System.Drawing.Image)(resources.GetObject("btnAddProduto.Image")));
            this.btnAddProduto.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddProduto.Location = new System.Drawing.Point(5, 109);
            this.btnAddProduto.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnAddProduto.SELRANEXButton.ModoReduzido = false;
            this.btnAddProduto.SELRANEXButton.Selecionado = false;
            this.btnAddProduto.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Novo;
            this.btnAddProduto.Name = "btnAddProduto";
            this.btnAddProduto.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnAddProduto.Size = new System.Drawing.Size(227, 30);
            this.btnAddProduto.TabIndex = 1;
            this.btnAddProduto.Text = "ADICIONAR PRODUTO";
            this.btnAddProduto.UseVisualStyleBackColor = false;
            this.btnAddProduto.Click += new System.EventHandler(this.btnAddProduto_Click);
            // 
            // btnAddCaixa
            // 
            this.btnAddCaixa.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnAddCaixa.Image = ((System.Drawing.Image)(resources.GetObject("btnAddCaixa.Image")));
            this.btnAddCaixa.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddCaixa.Location = new System.Drawing.Point(5, 75);
            this.btnAddCaixa.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnAddCaixa.SELRANEXButton.ModoReduzido = false;
            this.btnAddCaixa.SELRANEXButton.Selecionado = false;
            this.btnAddCaixa.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Novo;
            this.btnAddCaixa.Name = "btnAddCaixa";
            this.btnAddCaixa.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnAddCaixa.Size = new System.Drawing.Size(227, 30);
            this.btnAddCaixa.TabIndex = 0;
            this.btnAddCaixa.Text = "ADICIONAR CAIXA DEPÓSITO";
            this.btnAddCaixa.UseVisualStyleBackColor = false;
            this.btnAddCaixa.Click += new System.EventHandler(this.btnAddCaixa_Click);
            // 
            // frmTransferirPaleteMistoOpcoes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Controls.Add(this.btnTransProduto);
            this.Controls.Add(this.btnTransCaixa);
            this.Controls.Add(this.btnAddProduto);
            this.Controls.Add(this.btnAddCaixa);
            this.Name = "frmTransferirPaleteMistoOpcoes";
            this.Text = "Transferir palete misto";
            this.Controls.SetChildIndex(this.lblTituloSuperior, 0);
            this.Controls.SetChildIndex(this.lblTituloInferior, 0);
            this.Controls.SetChildIndex(this.txtCodBarra, 0);
            this.Controls.SetChildIndex(this.btnConfirma, 0);
            this.Controls.SetChildIndex(this.pnlTopoConf, 0);
            this.Controls.SetChildIndex(this.pnlNivel2, 0);
            this.Controls.SetChildIndex(this.btnAddCaixa, 0);
            this.Controls.SetChildIndex(this.btnAddProduto, 0);
            this.Controls.SetChildIndex(this.btnTransCaixa, 0);
            this.Controls.SetChildIndex(this.btnTransProduto, 0);
            this.pnlNivel2.ResumeLayout(false);
            this.pnlNivel2.PerformLayout();
            this.pnlTopoConf.ResumeLayout(false);
            this.pnlTopoConf.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Market.Base.Forms.Componentes.Button.MButton btnTransProduto;
        private Market.Base.Forms.Componentes.Button.MButton btnTransCaixa;
        private Market.Base.Forms.Componentes.Button.MButton btnAddProduto;
        private Market.Base.Forms.Componentes.Button.MButton btnAddCaixa;
    }
}
