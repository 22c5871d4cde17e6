namespace Market.Base.Forms.View.UserControls.Filtro
{
    partial class ucFiltroContem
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

        #region Código gerado pelo Designer de Componentes

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtPesquisa = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.lblTitulo);
            this.panel1.Controls.Add(this.txtPesquisa);
            // 
            // txtPesquisa
            // 
            this.txtPesquisa.BackColor = System.Drawing.Color.White;
            this.txtPesquisa.LabelTitulo = this.lblTitulo;
            this.txtPesquisa.Location = new System.Drawing.Point(110, 3);
            this.txtPesquisa.SELRANEX.AtributoSomenteLeitura = false;
            this.txtPesquisa.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPesquisa.SELRANEX.DesabilitarFocoAutomatico = false;
            this.txtPesquisa.SELRANEX.DisplayFormat = "###,##0.00";
            this.txtPesquisa.SELRANEX.Hint = "";
            this.txtPesquisa.SELRANEX.LabelTitulo = this.lblTitulo;
            this.txtPesquisa.SELRANEX.MaxTextLength = 32767;
            this.txtPesquisa.SELRANEX.Obrigatorio = false;
            this.txtPesquisa.SELRANEX.PKey = false;
            this.txtPesquisa.SELRANEX.ProximoControleFocoAutomatico = null;
            this.txtPesquisa.SELRANEX.SomenteLeitura = false;
            this.txtPesquisa.SELRANEX.SomenteNumeros = false;
            this.txtPesquisa.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.txtPesquisa.SELRANEX.Titulo = "(Título)";
            this.txtPesquisa.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPesquisa.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPesquisa.Name = "txtPesquisa";
            this.txtPesquisa.Size = new System.Drawing.Size(268, 20);
            this.txtPesquisa.TabIndex = 0;
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Location = new System.Drawing.Point(66, 6);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(41, 13);
            this.lblTitulo.TabIndex = 1;
            this.lblTitulo.Tag = this.txtPesquisa;
            this.lblTitulo.Text = "(Título)";
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ucFiltroContem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "ucFiltroContem";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Label lblTitulo;
        public Market.Base.Forms.Componentes.SELRANEX.MTextBox txtPesquisa;
    }
}
