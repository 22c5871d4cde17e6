namespace Market.Base.Forms.View.UserControls.Filtro
{
    partial class ucFiltroNumero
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
            this.txtNumero = new Market.Base.Forms.Componentes.SELRANEXNumericUpDown.MNumericUpDown();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumero)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.lblTitulo);
            this.panel1.Controls.Add(this.txtNumero);
            // 
            // txtNumero
            // 
            this.txtNumero.BackColor = System.Drawing.Color.White;
            this.txtNumero.InterceptArrowKeys = false;
            this.txtNumero.LabelTitulo = this.lblTitulo;
            this.txtNumero.Location = new System.Drawing.Point(110, 2);
            this.txtNumero.SELRANEX.AtributoSomenteLeitura = false;
            this.txtNumero.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNumero.SELRANEX.DesabilitarFocoAutomatico = false;
            this.txtNumero.SELRANEX.DisplayFormat = "";
            this.txtNumero.SELRANEX.Hint = "";
            this.txtNumero.SELRANEX.LabelTitulo = this.lblTitulo;
            this.txtNumero.SELRANEX.MaxTextLength = 0;
            this.txtNumero.SELRANEX.Obrigatorio = false;
            this.txtNumero.SELRANEX.PKey = false;
            this.txtNumero.SELRANEX.ProximoControleFocoAutomatico = null;
            this.txtNumero.SELRANEX.SomenteLeitura = false;
            this.txtNumero.SELRANEX.SomenteNumeros = false;
            this.txtNumero.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Numerico;
            this.txtNumero.SELRANEX.Titulo = "<Título>";
            this.txtNumero.SELRANEX.ValorMaximo = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.txtNumero.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtNumero.Name = "txtNumero";
            this.txtNumero.Size = new System.Drawing.Size(113, 20);
            this.txtNumero.TabIndex = 1;
            this.txtNumero.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Location = new System.Drawing.Point(60, 5);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(47, 13);
            this.lblTitulo.TabIndex = 2;
            this.lblTitulo.Tag = this.txtNumero;
            this.lblTitulo.Text = "<Título>";
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ucFiltroNumero
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ucFiltroNumero";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumero)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public Market.Base.Forms.Componentes.SELRANEXNumericUpDown.MNumericUpDown txtNumero;
        private System.Windows.Forms.Label lblTitulo;
    }
}
