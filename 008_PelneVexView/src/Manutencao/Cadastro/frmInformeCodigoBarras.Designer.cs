namespace PelneVex.View.Manutencao.Cadastro
{
    partial class frmInformeCodigoBarras
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.BindingSource bdsPrincipal;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox codigoBarrasMTextBox;
        private Market.Base.Forms.Componentes.SELRANEXCheck.MCheckBox caixaMCheckBox;
        private Market.Base.Forms.Componentes.Button.MButton btnVolta;
        private Market.Base.Forms.Componentes.Button.MButton btnConfirmar;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInformeCodigoBarras));
            System.Windows.Forms.Label codigoBarrasLabel;
            this.codigoBarrasMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.bdsPrincipal = new System.Windows.Forms.BindingSource();
            this.caixaMCheckBox = new Market.Base.Forms.Componentes.SELRANEXCheck.MCheckBox();
            this.btnVolta = new Market.Base.Forms.Componentes.Button.MButton();
            this.btnConfirmar = new Market.Base.Forms.Componentes.Button.MButton();
            codigoBarrasLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPrincipal)).BeginInit();
            this.SuspendLayout();
            // 
            // codigoBarrasLabel
            // 
            codigoBarrasLabel.AutoSize = true;
            codigoBarrasLabel.Location = new System.Drawing.Point(1, 92);
            codigoBarrasLabel.Name = "codigoBarrasLabel";
            codigoBarrasLabel.Size = new System.Drawing.Size(82, 13);
            codigoBarrasLabel.TabIndex = 0;
            codigoBarrasLabel.Tag = this.codigoBarrasMTextBox;
            codigoBarrasLabel.Text = "Novo Cd.Barras";
            codigoBarrasLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // codigoBarrasMTextBox
            // 
            this.codigoBarrasMTextBox.BackColor = System.Drawing.Color.White;
            this.codigoBarrasMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "CodigoBarras", true));
            this.codigoBarrasMTextBox.LabelTitulo = codigoBarrasLabel;
            this.codigoBarrasMTextBox.Location = new System.Drawing.Point(86, 89);
            this.codigoBarrasMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.codigoBarrasMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.codigoBarrasMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.codigoBarrasMTextBox.SELRANEX.DisplayFormat = "###,##0.00";
            this.codigoBarrasMTextBox.SELRANEX.Hint = "";
            this.codigoBarrasMTextBox.SELRANEX.LabelTitulo = codigoBarrasLabel;
            this.codigoBarrasMTextBox.SELRANEX.MaxTextLength = 0;
            this.codigoBarrasMTextBox.SELRANEX.Obrigatorio = false;
            this.codigoBarrasMTextBox.SELRANEX.PKey = false;
            this.codigoBarrasMTextBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.codigoBarrasMTextBox.SELRANEX.SomenteLeitura = false;
            this.codigoBarrasMTextBox.SELRANEX.SomenteNumeros = false;
            this.codigoBarrasMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.codigoBarrasMTextBox.SELRANEX.Titulo = "Novo Cd.Barras";
            this.codigoBarrasMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.codigoBarrasMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.codigoBarrasMTextBox.Name = "codigoBarrasMTextBox";
            this.codigoBarrasMTextBox.Size = new System.Drawing.Size(139, 20);
            this.codigoBarrasMTextBox.TabIndex = 1;
            // 
            // bdsPrincipal
            // 
            this.bdsPrincipal.DataSource = typeof(Market.Model.Entity.WMS.Cadastro.ProdutoDepositoCodigoBarras);
            // 
            // caixaMCheckBox
            // 
            this.caixaMCheckBox.AutoSize = true;
            this.caixaMCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bdsPrincipal, "Caixa", true));
            this.caixaMCheckBox.Location = new System.Drawing.Point(86, 115);
            this.caixaMCheckBox.SELRANEX.AtributoSomenteLeitura = false;
            this.caixaMCheckBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.caixaMCheckBox.SELRANEX.Date = null;
            this.caixaMCheckBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.caixaMCheckBox.SELRANEX.DisplayFormat = "";
            this.caixaMCheckBox.SELRANEX.Hint = "";
            this.caixaMCheckBox.SELRANEX.LabelTitulo = null;
            this.caixaMCheckBox.SELRANEX.MaxTextLength = 0;
            this.caixaMCheckBox.SELRANEX.Obrigatorio = false;
            this.caixaMCheckBox.SELRANEX.PKey = false;
            this.caixaMCheckBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.caixaMCheckBox.SELRANEX.SomenteLeitura = false;
            this.caixaMCheckBox.SELRANEX.SomenteNumeros = false;
            this.caixaMCheckBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.caixaMCheckBox.SELRANEX.Titulo = "É de uma caixa?";
            this.caixaMCheckBox.SELRANEX.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.caixaMCheckBox.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.caixaMCheckBox.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.caixaMCheckBox.Name = "caixaMCheckBox";
            this.caixaMCheckBox.Size = new System.Drawing.Size(105, 17);
            this.caixaMCheckBox.TabIndex = 3;
            this.caixaMCheckBox.Text = "É de uma caixa?";
            this.caixaMCheckBox.UseVisualStyleBackColor = true;
            // 
            // btnVolta
            // 
            this.btnVolta.Image = ((System.Drawing.Image)(resources.GetObject("btnVolta.Image")));
            this.btnVolta.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVolta.Location = new System.Drawing.Point(6, 244);
            this.btnVolta.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnVolta.SELRANEXButton.ModoReduzido = false;
            this.btnVolta.SELRANEXButton.Selecionado = false;
            this.btnVolta.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Voltar;
            this.btnVolta.Name = "btnVolta";
            this.btnVolta.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnVolta.Size = new System.Drawing.Size(98, 27);
            this.btnVolta.TabIndex = 46;
            this.btnVolta.Text = "Voltar";
            this.btnVolta.UseVisualStyleBackColor = true;
            this.btnVolta.Click += new System.EventHandler(this.btnVoltar_Click);
            // 
            // btnConfirmar
            // 
            this.btnConfirmar.Image = ((System.Drawing.Image)(resources.GetObject("btnConfirmar.Image")));
            this.btnConfirmar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfirmar.Location = new System.Drawing.Point(86, 138);
            this.btnConfirmar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnConfirmar.SELRANEXButton.ModoReduzido = false;
            this.btnConfirmar.SELRANEXButton.Selecionado = false;
            this.btnConfirmar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            this.btnConfirmar.Name = "btnConfirmar";
            this.btnConfirmar.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnConfirmar.Size = new System.Drawing.Size(139, 35);
            this.btnConfirmar.TabIndex = 45;
            this.btnConfirmar.Text = "CONFIRMAR";
            this.btnConfirmar.UseVisualStyleBackColor = true;
            this.btnConfirmar.Click += new System.EventHandler(this.btnConfirmar_Click);
            // 
            // frmInformeCodigoBarras
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Controls.Add(this.btnVolta);
            this.Controls.Add(this.btnConfirmar);
            this.Controls.Add(this.caixaMCheckBox);
            this.Controls.Add(codigoBarrasLabel);
            this.Controls.Add(this.codigoBarrasMTextBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmInformeCodigoBarras";
            this.Text = "Código de barras";
            ((System.ComponentModel.ISupportInitialize)(this.bdsPrincipal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
