namespace PelneVex.View.Armazenamento.Transferencia
{
    partial class frmTransferirPaleteMistoProdutoCaptura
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
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlNivel2.SuspendLayout();
            this.pnlTopoConf.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTituloInferior
            // 
            this.lblTituloInferior.Size = new System.Drawing.Size(91, 19);
            this.lblTituloInferior.Text = "PRODUTO";
            // 
            // txtCodBarra
            // 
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
            this.txtCodBarra.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCodBarra.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // btnConfirma
            // 
            this.btnConfirma.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnConfirma.SELRANEXButton.ModoReduzido = true;
            this.btnConfirma.SELRANEXButton.Selecionado = false;
            this.btnConfirma.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            // 
            // frmTransferirPaleteMistoProdutoCaptura
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Name = "frmTransferirPaleteMistoProdutoCaptura";
            this.Text = "Identifique o produto";
            this.pnlNivel2.ResumeLayout(false);
            this.pnlNivel2.PerformLayout();
            this.pnlTopoConf.ResumeLayout(false);
            this.pnlTopoConf.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
