namespace Market.Base.Forms.View.UserControls.Filtro
{
    partial class ucFiltroValor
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
            this.txtValor = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.mComboBoxOperacao = new Market.Base.Forms.Componentes.SELRANEXCombo.MComboBox();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.lblTitulo);
            this.panel1.Controls.Add(this.mComboBoxOperacao);
            this.panel1.Controls.Add(this.txtValor);
            // 
            // txtValor
            // 
            this.txtValor.BackColor = System.Drawing.Color.White;
            this.txtValor.LabelTitulo = null;
            this.txtValor.Location = new System.Drawing.Point(237, 3);
            this.txtValor.SELRANEX.AtributoSomenteLeitura = false;
            this.txtValor.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtValor.SELRANEX.DesabilitarFocoAutomatico = false;
            this.txtValor.SELRANEX.DisplayFormat = "###,##0.00";
            this.txtValor.SELRANEX.Hint = "";
            this.txtValor.SELRANEX.LabelTitulo = null;
            this.txtValor.SELRANEX.MaxTextLength = 32767;
            this.txtValor.SELRANEX.Obrigatorio = false;
            this.txtValor.SELRANEX.PKey = false;
            this.txtValor.SELRANEX.ProximoControleFocoAutomatico = null;
            this.txtValor.SELRANEX.SomenteLeitura = false;
            this.txtValor.SELRANEX.SomenteNumeros = false;
            this.txtValor.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Decimal;
            this.txtValor.SELRANEX.Titulo = "";
            this.txtValor.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtValor.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtValor.Name = "txtValor";
            this.txtValor.Size = new System.Drawing.Size(141, 20);
            this.txtValor.TabIndex = 1;
            this.txtValor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // mComboBoxOperacao
            // 
            this.mComboBoxOperacao.BackColor = System.Drawing.Color.White;
            this.mComboBoxOperacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mComboBoxOperacao.FieldBindingSource = null;
            this.mComboBoxOperacao.FormattingEnabled = true;
            this.mComboBoxOperacao.LabelTitulo = this.lblTitulo;
            this.mComboBoxOperacao.Location = new System.Drawing.Point(110, 2);
            this.mComboBoxOperacao.SELRANEX.AtributoSomenteLeitura = false;
            this.mComboBoxOperacao.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.mComboBoxOperacao.SELRANEX.Date = ((System.Nullable<System.DateTime>)(null));
            this.mComboBoxOperacao.SELRANEX.DesabilitarFocoAutomatico = false;
            this.mComboBoxOperacao.SELRANEX.DisplayFormat = "";
            this.mComboBoxOperacao.SELRANEX.Hint = "";
            this.mComboBoxOperacao.SELRANEX.LabelTitulo = this.lblTitulo;
            this.mComboBoxOperacao.SELRANEX.MaxTextLength = 0;
            this.mComboBoxOperacao.SELRANEX.Obrigatorio = false;
            this.mComboBoxOperacao.SELRANEX.PKey = false;
            this.mComboBoxOperacao.SELRANEX.ProximoControleFocoAutomatico = null;
            this.mComboBoxOperacao.SELRANEX.SomenteLeitura = false;
            this.mComboBoxOperacao.SELRANEX.SomenteNumeros = false;
            this.mComboBoxOperacao.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.mComboBoxOperacao.SELRANEX.Titulo = "<Título>";
            this.mComboBoxOperacao.SELRANEX.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mComboBoxOperacao.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mComboBoxOperacao.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mComboBoxOperacao.Name = "mComboBoxOperacao";
            this.mComboBoxOperacao.Size = new System.Drawing.Size(121, 21);
            this.mComboBoxOperacao.TabIndex = 0;
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Location = new System.Drawing.Point(60, 5);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(47, 13);
            this.lblTitulo.TabIndex = 3;
            this.lblTitulo.Tag = this.mComboBoxOperacao;
            this.lblTitulo.Text = "<Título>";
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ucFiltroValor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "ucFiltroValor";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public Market.Base.Forms.Componentes.SELRANEX.MTextBox txtValor;
        public System.Windows.Forms.Label lblTitulo;
        public Market.Base.Forms.Componentes.SELRANEXCombo.MComboBox mComboBoxOperacao;
    }
}
