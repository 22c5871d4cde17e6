namespace Market.Base.Forms.View.UserControls.Filtro
{
    partial class ucFiltroPeriodo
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
            this.components = new System.ComponentModel.Container();
            this.mTextBoxDateInicial = new Market.Base.Forms.Componentes.SELRANEXDate.MTextBoxDate();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.mTextBoxDateFinal = new Market.Base.Forms.Componentes.SELRANEXDate.MTextBoxDateFinal(this.components);
            this.lblA = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.lblTitulo);
            this.panel1.Controls.Add(this.lblA);
            this.panel1.Controls.Add(this.mTextBoxDateFinal);
            this.panel1.Controls.Add(this.mTextBoxDateInicial);
            // 
            // mTextBoxDateInicial
            // 
            this.mTextBoxDateInicial.BackColor = System.Drawing.Color.White;
            this.mTextBoxDateInicial.LabelTitulo = this.lblTitulo;
            this.mTextBoxDateInicial.Location = new System.Drawing.Point(110, 3);
            this.mTextBoxDateInicial.Mask = "00/00/0000";
            this.mTextBoxDateInicial.SELRANEX.AtributoSomenteLeitura = false;
            this.mTextBoxDateInicial.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.mTextBoxDateInicial.SELRANEX.DesabilitarFocoAutomatico = false;
            this.mTextBoxDateInicial.SELRANEX.DisplayFormat = "###,##0.00";
            this.mTextBoxDateInicial.SELRANEX.Hint = "";
            this.mTextBoxDateInicial.SELRANEX.LabelTitulo = this.lblTitulo;
            this.mTextBoxDateInicial.SELRANEX.MaxTextLength = 32767;
            this.mTextBoxDateInicial.SELRANEX.Obrigatorio = false;
            this.mTextBoxDateInicial.SELRANEX.PKey = false;
            this.mTextBoxDateInicial.SELRANEX.ProximoControleFocoAutomatico = null;
            this.mTextBoxDateInicial.SELRANEX.SomenteLeitura = false;
            this.mTextBoxDateInicial.SELRANEX.SomenteNumeros = false;
            this.mTextBoxDateInicial.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.mTextBoxDateInicial.SELRANEX.Titulo = "(Título)";
            this.mTextBoxDateInicial.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mTextBoxDateInicial.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mTextBoxDateInicial.Name = "mTextBoxDateInicial";
            this.mTextBoxDateInicial.PromptChar = ' ';
            this.mTextBoxDateInicial.Size = new System.Drawing.Size(112, 20);
            this.mTextBoxDateInicial.TabIndex = 0;
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Location = new System.Drawing.Point(66, 6);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(41, 13);
            this.lblTitulo.TabIndex = 3;
            this.lblTitulo.Tag = this.mTextBoxDateInicial;
            this.lblTitulo.Text = "(Título)";
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mTextBoxDateFinal
            // 
            this.mTextBoxDateFinal.BackColor = System.Drawing.Color.White;
            this.mTextBoxDateFinal.LabelTitulo = this.lblA;
            this.mTextBoxDateFinal.Location = new System.Drawing.Point(243, 2);
            this.mTextBoxDateFinal.Mask = "00/00/0000";
            this.mTextBoxDateFinal.SELRANEX.AtributoSomenteLeitura = false;
            this.mTextBoxDateFinal.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.mTextBoxDateFinal.SELRANEX.DesabilitarFocoAutomatico = false;
            this.mTextBoxDateFinal.SELRANEX.DisplayFormat = "###,##0.00";
            this.mTextBoxDateFinal.SELRANEX.Hint = "";
            this.mTextBoxDateFinal.SELRANEX.LabelTitulo = this.lblA;
            this.mTextBoxDateFinal.SELRANEX.MaxTextLength = 32767;
            this.mTextBoxDateFinal.SELRANEX.Obrigatorio = false;
            this.mTextBoxDateFinal.SELRANEX.PKey = false;
            this.mTextBoxDateFinal.SELRANEX.ProximoControleFocoAutomatico = null;
            this.mTextBoxDateFinal.SELRANEX.SomenteLeitura = false;
            this.mTextBoxDateFinal.SELRANEX.SomenteNumeros = false;
            this.mTextBoxDateFinal.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.mTextBoxDateFinal.SELRANEX.Titulo = "à";
            this.mTextBoxDateFinal.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mTextBoxDateFinal.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mTextBoxDateFinal.MTextBoxDateInicial = this.mTextBoxDateInicial;
            this.mTextBoxDateFinal.Name = "mTextBoxDateFinal";
            this.mTextBoxDateFinal.PromptChar = ' ';
            this.mTextBoxDateFinal.Size = new System.Drawing.Size(135, 20);
            this.mTextBoxDateFinal.TabIndex = 1;
            // 
            // lblA
            // 
            this.lblA.AutoSize = true;
            this.lblA.Location = new System.Drawing.Point(227, 5);
            this.lblA.Name = "lblA";
            this.lblA.Size = new System.Drawing.Size(13, 13);
            this.lblA.TabIndex = 2;
            this.lblA.Tag = this.mTextBoxDateFinal;
            this.lblA.Text = "à";
            this.lblA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ucFiltroPeriodo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "ucFiltroPeriodo";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblA;
        public Market.Base.Forms.Componentes.SELRANEXDate.MTextBoxDate mTextBoxDateInicial;
        public Market.Base.Forms.Componentes.SELRANEXDate.MTextBoxDateFinal mTextBoxDateFinal;
        public System.Windows.Forms.Label lblTitulo;

    }
}
