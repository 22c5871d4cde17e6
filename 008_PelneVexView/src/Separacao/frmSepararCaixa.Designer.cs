namespace PelneVex.View.Separacao
{
    partial class frmSepararCaixa
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSepararCaixa));
            this.lblMsg = new System.Windows.Forms.Label();
            this.lblCodigoCaixa = new System.Windows.Forms.Label();
            this.btnNaoEncontrou = new Market.Base.Forms.Componentes.Button.MButton();
            this.btnEncerrarSeparacaoPL = new Market.Base.Forms.Componentes.Button.MButton();
            this.pnlNivel2.SuspendLayout();
            this.pnlTopoConf.SuspendLayout();
            this.pnlRodape.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTituloInferior
            // 
            this.lblTituloInferior.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloInferior.Location = new System.Drawing.Point(7, 133);
            this.lblTituloInferior.Size = new System.Drawing.Size(188, 16);
            this.lblTituloInferior.Text = "para confirmar a separação";
            // 
            // txtCodBarra
            // 
            this.txtCodBarra.Location = new System.Drawing.Point(7, 158);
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
            this.txtCodBarra.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.txtCodBarra.SELRANEX.Titulo = "";
            this.txtCodBarra.SELRANEX.ValorMaximo = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtCodBarra.SELRANEX.ValorMinimo = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtCodBarra.Size = new System.Drawing.Size(184, 26);
            // 
            // btnConfirma
            // 
            this.btnConfirma.Location = new System.Drawing.Point(200, 157);
            this.btnConfirma.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnConfirma.SELRANEXButton.ModoReduzido = true;
            this.btnConfirma.SELRANEXButton.Selecionado = false;
            this.btnConfirma.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            // 
            // lblTituloSuperior
            // 
            this.lblTituloSuperior.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloSuperior.Location = new System.Drawing.Point(7, 112);
            this.lblTituloSuperior.Size = new System.Drawing.Size(184, 16);
            this.lblTituloSuperior.Text = "Capture o código da CAIXA";
            // 
            // btnVoltar
            // 
            this.btnVoltar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnVoltar.SELRANEXButton.ModoReduzido = true;
            this.btnVoltar.SELRANEXButton.Selecionado = false;
            this.btnVoltar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Cancelar;
            // 
            // pnlRodape
            // 
            this.pnlRodape.Controls.Add(this.btnEncerrarSeparacaoPL);
            this.pnlRodape.Controls.SetChildIndex(this.btnVoltar, 0);
            this.pnlRodape.Controls.SetChildIndex(this.btnEncerrarSeparacaoPL, 0);
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsg.Location = new System.Drawing.Point(7, 51);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(123, 16);
            this.lblMsg.TabIndex = 5;
            this.lblMsg.Text = "Separe a CAIXA:";
            // 
            // lblCodigoCaixa
            // 
            this.lblCodigoCaixa.AutoSize = true;
            this.lblCodigoCaixa.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblCodigoCaixa.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCodigoCaixa.Location = new System.Drawing.Point(7, 74);
            this.lblCodigoCaixa.Name = "lblCodigoCaixa";
            this.lblCodigoCaixa.Size = new System.Drawing.Size(85, 24);
            this.lblCodigoCaixa.TabIndex = 6;
            this.lblCodigoCaixa.Text = "XXXXX";
            // 
            // btnNaoEncontrou
            // 
            this.btnNaoEncontrou.Image = ((System.Drawing.Image)(resources.GetObject("btnNaoEncontrou.Image")));
            this.btnNaoEncontrou.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNaoEncontrou.Location = new System.Drawing.Point(49, 203);
            this.btnNaoEncontrou.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnNaoEncontrou.SELRANEXButton.ModoReduzido = false;
            this.btnNaoEncontrou.SELRANEXButton.Selecionado = false;
            this.btnNaoEncontrou.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Ajuda;
            this.btnNaoEncontrou.Name = "btnNaoEncontrou";
            this.btnNaoEncontrou.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnNaoEncontrou.Size = new System.Drawing.Size(130, 27);
            this.btnNaoEncontrou.TabIndex = 7;
            this.btnNaoEncontrou.Text = "Não encontrou?";
            this.btnNaoEncontrou.UseVisualStyleBackColor = true;
            this.btnNaoEncontrou.Click += new System.EventHandler(this.btnNaoEncontrou_Click);
            // 
            // btnEncerrarSeparacaoPL
            // 
            this.btnEncerrarSeparacaoPL.Image = ((System.Drawing.Image)(resources.GetObject("btnEncerrarSeparacaoPL.Image")));
            this.btnEncerrarSeparacaoPL.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEncerrarSeparacaoPL.Location = new System.Drawing.Point(115, 1);
            this.btnEncerrarSeparacaoPL.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnEncerrarSeparacaoPL.SELRANEXButton.ModoReduzido = false;
            this.btnEncerrarSeparacaoPL.SELRANEXButton.Selecionado = false;
            this.btnEncerrarSeparacaoPL.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            this.btnEncerrarSeparacaoPL.Name = "btnEncerrarSeparacaoPL";
            this.btnEncerrarSeparacaoPL.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnEncerrarSeparacaoPL.Size = new System.Drawing.Size(117, 27);
            this.btnEncerrarSeparacaoPL.TabIndex = 11;
            this.btnEncerrarSeparacaoPL.Text = "Encerrar PL";
            this.btnEncerrarSeparacaoPL.UseVisualStyleBackColor = true;
            this.btnEncerrarSeparacaoPL.Click += new System.EventHandler(this.btnEncerrarSeparacaoPL_Click);
            // 
            // frmSepararCaixa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Controls.Add(this.btnNaoEncontrou);
            this.Controls.Add(this.lblCodigoCaixa);
            this.Controls.Add(this.lblMsg);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSepararCaixa";
            this.Text = "Separar caixa";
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

        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Label lblCodigoCaixa;
        private Market.Base.Forms.Componentes.Button.MButton btnNaoEncontrou;
        private Market.Base.Forms.Componentes.Button.MButton btnEncerrarSeparacaoPL;
    }
}
