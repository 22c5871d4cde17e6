namespace PelneVex.View.Recebimento.Crossdocking
{
    partial class frmCadastroCrossDockingProduto
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label qtEmbalagemLabel;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox qtEmbalagemMTextBox;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox qDMTextBox;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox qEMTextBox;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox tEMTextBox;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox nomeMTextBox;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox cdProdutoDepositoMTextBox;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox qtUnitarioMTextBox;

        private Market.Model.Entity.WMS.Recebimento.CrossDocking.CrossDockingItem getItem()
        {
            return (Market.Model.Entity.WMS.Recebimento.CrossDocking.CrossDockingItem)bdsPrincipal.Current;
        }

        public frmCadastroCrossDockingProduto()
        {
            InitializeComponent();
            relerAoAlterarDado = true; // Qtd.UN follows Qtd.CX on screen
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.qDMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.qEMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.tEMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.cdProdutoDepositoMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.qtUnitarioMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.qtEmbalagemLabel = new System.Windows.Forms.Label();
            this.qtEmbalagemMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.nomeMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            System.Windows.Forms.Label qDLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label qELabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label tELabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label cdProdutoDepositoLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label qtUnitarioLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPrincipal)).BeginInit();
            this.pnlRodape.SuspendLayout();
            this.pnlTopo.SuspendLayout();
            this.pnlCabecalho.SuspendLayout();
            this.tabControlCentral.SuspendLayout();
            this.tabPagePrincipal.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnGravar
            // 
            this.btnGravar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnGravar.SELRANEXButton.ModoReduzido = false;
            this.btnGravar.SELRANEXButton.Selecionado = false;
            this.btnGravar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Nenhum;
            // 
            // btnCancelar
            // 
            this.btnCancelar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnCancelar.SELRANEXButton.ModoReduzido = false;
            this.btnCancelar.SELRANEXButton.Selecionado = false;
            this.btnCancelar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Cancelar;
            // 
            // tabPagePrincipal
            // 
            this.tabPagePrincipal.Controls.Add(this.qtEmbalagemLabel);
            this.tabPagePrincipal.Controls.Add(this.qtEmbalagemMTextBox);
            this.tabPagePrincipal.Controls.Add(qDLabel);
            this.tabPagePrincipal.Controls.Add(this.qDMTextBox);
            this.tabPagePrincipal.Controls.Add(qELabel);
            this.tabPagePrincipal.Controls.Add(this.qEMTextBox);
            this.tabPagePrincipal.Controls.Add(tELabel);
            this.tabPagePrincipal.Controls.Add(this.tEMTextBox);
            this.tabPagePrincipal.Controls.Add(this.nomeMTextBox);
            this.tabPagePrincipal.Controls.Add(cdProdutoDepositoLabel);
            this.tabPagePrincipal.Controls.Add(this.cdProdutoDepositoMTextBox);
            this.tabPagePrincipal.Controls.Add(qtUnitarioLabel);
            this.tabPagePrincipal.Controls.Add(this.qtUnitarioMTextBox);
            // 
            // qDLabel
            // 
            qDLabel.AutoSize = true;
            qDLabel.Location = new System.Drawing.Point(147, 36);
            qDLabel.Name = "qDLabel";
            qDLabel.Size = new System.Drawing.Size(23, 13);
            qDLabel.TabIndex = 94;
            qDLabel.Tag = this.qDMTextBox;
            qDLabel.Text = "QD";
            qDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // qDMTextBox
            // 
            this.qDMTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.qDMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "QD", true));
            this.qDMTextBox.LabelTitulo = qDLabel;
            this.qDMTextBox.Location = new System.Drawing.Point(173, 33);
            // 
            // 
            // 
            this.qDMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.qDMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.qDMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.qDMTextBox.SELRANEX.DisplayFormat = "###,##0.00";
            this.qDMTextBox.SELRANEX.Hint = "";
            this.qDMTextBox.SELRANEX.LabelTitulo = qDLabel;
            this.qDMTextBox.SELRANEX.MaxTextLength = 0;
            this.qDMTextBox.SELRANEX.Obrigatorio = false;
            this.qDMTextBox.SELRANEX.PKey = false;
            this.qDMTextBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.qDMTextBox.SELRANEX.SomenteLeitura = true;
            this.qDMTextBox.SELRANEX.SomenteNumeros = false;
            this.qDMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.qDMTextBox.SELRANEX.Titulo = "QD";
            this.qDMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.qDMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.qDMTextBox.Name = "qDMTextBox";
            this.qDMTextBox.ReadOnly = true;
            this.qDMTextBox.Size = new System.Drawing.Size(32, 20);
            this.qDMTextBox.TabIndex = 4;
            this.qDMTextBox.TabStop = false;
            // 
            // qELabel
            // 
            qELabel.AutoSize = true;
            qELabel.Location = new System.Drawing.Point(86, 36);
            qELabel.Name = "qELabel";
            qELabel.Size = new System.Drawing.Size(22, 13);
            qELabel.TabIndex = 93;
            qELabel.Tag = this.qEMTextBox;
            qELabel.Text = "QE";
            qELabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // qEMTextBox
            // 
            this.qEMTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.qEMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "QE", true));
            this.qEMTextBox.LabelTitulo = qELabel;
            this.qEMTextBox.Location = new System.Drawing.Point(111, 33);
            // 
            // 
            // 
            this.qEMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.qEMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.qEMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.qEMTextBox.SELRANEX.DisplayFormat = "###,##0.00";
            this.qEMTextBox.SELRANEX.Hint = "";
            this.qEMTextBox.SELRANEX.LabelTitulo = qELabel;
            this.qEMTextBox.SELRANEX.MaxTextLength = 0;
            this.qEMTextBox.SELRANEX.Obrigatorio = false;
            this.qEMTextBox.SELRANEX.PKey = false;
            this.qEMTextBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.qEMTextBox.SELRANEX.SomenteLeitura = true;
            this.qEMTextBox.SELRANEX.SomenteNumeros = false;
            this.qEMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.qEMTextBox.SELRANEX.Titulo = "QE";
            this.qEMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.qEMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.qEMTextBox.Name = "qEMTextBox";
            this.qEMTextBox.ReadOnly = true;
            this.qEMTextBox.Size = new System.Drawing.Size(33, 20);
            this.qEMTextBox.TabIndex = 3;
            this.qEMTextBox.TabStop = false;
            // 
            // tELabel
            // 
            tELabel.AutoSize = true;
            tELabel.Location = new System.Drawing.Point(27, 36);
            tELabel.Name = "tELabel";
            tELabel.Size = new System.Drawing.Size(21, 13);
            tELabel.TabIndex = 92;
            tELabel.Tag = this.tEMTextBox;
            tELabel.Text = "TE";
            tELabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tEMTextBox
            // 
            this.tEMTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.tEMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "DsTE", true));
            this.tEMTextBox.LabelTitulo = tELabel;
            this.tEMTextBox.Location = new System.Drawing.Point(51, 33);
            // 
            // 
            // 
            this.tEMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.tEMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tEMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.tEMTextBox.SELRANEX.DisplayFormat = "###,##0.00";
            this.tEMTextBox.SELRANEX.Hint = "";
            this.tEMTextBox.SELRANEX.LabelTitulo = tELabel;
            this.tEMTextBox.SELRANEX.MaxTextLength = 0;
            this.tEMTextBox.SELRANEX.Obrigatorio = false;
            this.tEMTextBox.SELRANEX.PKey = false;
            this.tEMTextBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.tEMTextBox.SELRANEX.SomenteLeitura = true;
            this.tEMTextBox.SELRANEX.SomenteNumeros = false;
            this.tEMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.tEMTextBox.SELRANEX.Titulo = "TE";
            this.tEMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tEMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tEMTextBox.Name = "tEMTextBox";
            this.tEMTextBox.ReadOnly = true;
            this.tEMTextBox.Size = new System.Drawing.Size(33, 20);
            this.tEMTextBox.TabIndex = 2;
            this.tEMTextBox.TabStop = false;
            // 
            // cdProdutoDepositoLabel
            // 
            cdProdutoDepositoLabel.AutoSize = true;
            cdProdutoDepositoLabel.Location = new System.Drawing.Point(4, 11);
            cdProdutoDepositoLabel.Name = "cdProdutoDepositoLabel";
            cdProdutoDepositoLabel.Size = new System.Drawing.Size(44, 13);
            cdProdutoDepositoLabel.TabIndex = 91;
            cdProdutoDepositoLabel.Tag = this.cdProdutoDepositoMTextBox;
            cdProdutoDepositoLabel.Text = "Produto";
            cdProdutoDepositoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cdProdutoDepositoMTextBox
            // 
            this.cdProdutoDepositoMTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.cdProdutoDepositoMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "CdProdutoDeposito", true));
            this.cdProdutoDepositoMTextBox.LabelTitulo = cdProdutoDepositoLabel;
            this.cdProdutoDepositoMTextBox.Location = new System.Drawing.Point(51, 8);
            // 
            // 
            // 
            this.cdProdutoDepositoMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.cdProdutoDepositoMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cdProdutoDepositoMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.cdProdutoDepositoMTextBox.SELRANEX.DisplayFormat = "###,##0.00";
            this.cdProdutoDepositoMTextBox.SELRANEX.Hint = "";
            this.cdProdutoDepositoMTextBox.SELRANEX.LabelTitulo = cdProdutoDepositoLabel;
            this.cdProdutoDepositoMTextBox.SELRANEX.MaxTextLength = 0;
            this.cdProdutoDepositoMTextBox.SELRANEX.Obrigatorio = false;
            this.cdProdutoDepositoMTextBox.SELRANEX.PKey = false;
            this.cdProdutoDepositoMTextBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.cdProdutoDepositoMTextBox.SELRANEX.SomenteLeitura = true;
            this.cdProdutoDepositoMTextBox.SELRANEX.SomenteNumeros = false;
            this.cdProdutoDepositoMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.cdProdutoDepositoMTextBox.SELRANEX.Titulo = "Produto";
            this.cdProdutoDepositoMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cdProdutoDepositoMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cdProdutoDepositoMTextBox.Name = "cdProdutoDepositoMTextBox";
            this.cdProdutoDepositoMTextBox.ReadOnly = true;
            this.cdProdutoDepositoMTextBox.Size = new System.Drawing.Size(43, 20);
            this.cdProdutoDepositoMTextBox.TabIndex = 0;
            this.cdProdutoDepositoMTextBox.TabStop = false;
            // 
            // qtUnitarioLabel
            // 
            qtUnitarioLabel.AutoSize = true;
            qtUnitarioLabel.Location = new System.Drawing.Point(26, 97);
            qtUnitarioLabel.Name = "qtUnitarioLabel";
            qtUnitarioLabel.Size = new System.Drawing.Size(66, 13);
            qtUnitarioLabel.TabIndex = 90;
            qtUnitarioLabel.Tag = this.qtUnitarioMTextBox;
            qtUnitarioLabel.Text = "Qt.Unidades";
            qtUnitarioLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // qtUnitarioMTextBox
            // 
            this.qtUnitarioMTextBox.BackColor = System.Drawing.Color.PapayaWhip;
            this.qtUnitarioMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "QtUnitario", true));
            this.qtUnitarioMTextBox.LabelTitulo = qtUnitarioLabel;
            this.qtUnitarioMTextBox.Location = new System.Drawing.Point(95, 94);
            // 
            // 
            // 
            this.qtUnitarioMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.qtUnitarioMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.qtUnitarioMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.qtUnitarioMTextBox.SELRANEX.DisplayFormat = "###,##0.00";
            this.qtUnitarioMTextBox.SELRANEX.Hint = "";
            this.qtUnitarioMTextBox.SELRANEX.LabelTitulo = qtUnitarioLabel;
            this.qtUnitarioMTextBox.SELRANEX.MaxTextLength = 0;
            this.qtUnitarioMTextBox.SELRANEX.Obrigatorio = true;
            this.qtUnitarioMTextBox.SELRANEX.PKey = false;
            this.qtUnitarioMTextBox.SELRANEX.ProximoControleFocoAutomatico = this.btnGravar;
            this.qtUnitarioMTextBox.SELRANEX.SomenteLeitura = false;
            this.qtUnitarioMTextBox.SELRANEX.SomenteNumeros = false;
            this.qtUnitarioMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.qtUnitarioMTextBox.SELRANEX.Titulo = "Qt.Unidades";
            this.qtUnitarioMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.qtUnitarioMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.qtUnitarioMTextBox.Name = "qtUnitarioMTextBox";
            this.qtUnitarioMTextBox.Size = new System.Drawing.Size(75, 20);
            this.qtUnitarioMTextBox.TabIndex = 6;
            // 
            // qtEmbalagemLabel
            // 
            this.qtEmbalagemLabel.AutoSize = true;
            this.qtEmbalagemLabel.Location = new System.Drawing.Point(13, 71);
            this.qtEmbalagemLabel.Name = "qtEmbalagemLabel";
            this.qtEmbalagemLabel.Size = new System.Drawing.Size(79, 13);
            this.qtEmbalagemLabel.TabIndex = 95;
            this.qtEmbalagemLabel.Tag = this.qtEmbalagemMTextBox;
            this.qtEmbalagemLabel.Text = "Qt.CX";
            this.qtEmbalagemLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // qtEmbalagemMTextBox
            // 
            this.qtEmbalagemMTextBox.BackColor = System.Drawing.Color.PapayaWhip;
            this.qtEmbalagemMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "QtEmbalagem", true));
            this.qtEmbalagemMTextBox.LabelTitulo = this.qtEmbalagemLabel;
            this.qtEmbalagemMTextBox.Location = new System.Drawing.Point(95, 68);
            // 
            // 
            // 
            this.qtEmbalagemMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.qtEmbalagemMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.qtEmbalagemMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.qtEmbalagemMTextBox.SELRANEX.DisplayFormat = "###,##0.00";
            this.qtEmbalagemMTextBox.SELRANEX.Hint = "";
            this.qtEmbalagemMTextBox.SELRANEX.LabelTitulo = qtEmbalagemLabel;
            this.qtEmbalagemMTextBox.SELRANEX.MaxTextLength = 0;
            this.qtEmbalagemMTextBox.SELRANEX.Obrigatorio = true;
            this.qtEmbalagemMTextBox.SELRANEX.PKey = false;
            this.qtEmbalagemMTextBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.qtEmbalagemMTextBox.SELRANEX.SomenteLeitura = false;
            this.qtEmbalagemMTextBox.SELRANEX.SomenteNumeros = false;
            this.qtEmbalagemMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.qtEmbalagemMTextBox.SELRANEX.Titulo = "Qt.CX";
            this.qtEmbalagemMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.qtEmbalagemMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.qtEmbalagemMTextBox.Name = "qtEmbalagemMTextBox";
            this.qtEmbalagemMTextBox.Size = new System.Drawing.Size(75, 20);
            this.qtEmbalagemMTextBox.TabIndex = 5;
            // 
            // nomeMTextBox
            // 
            this.nomeMTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.nomeMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "Nome", true));
            this.nomeMTextBox.LabelTitulo = null;
            this.nomeMTextBox.Location = new System.Drawing.Point(100, 8);
            // 
            // 
            // 
            this.nomeMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.nomeMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.nomeMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.nomeMTextBox.SELRANEX.DisplayFormat = "###,##0.00";
            this.nomeMTextBox.SELRANEX.Hint = "";
            this.nomeMTextBox.SELRANEX.LabelTitulo = null;
            this.nomeMTextBox.SELRANEX.MaxTextLength = 0;
            this.nomeMTextBox.SELRANEX.Obrigatorio = false;
            this.nomeMTextBox.SELRANEX.PKey = false;
            this.nomeMTextBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.nomeMTextBox.SELRANEX.SomenteLeitura = true;
            this.nomeMTextBox.SELRANEX.SomenteNumeros = false;
            this.nomeMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.nomeMTextBox.SELRANEX.Titulo = "";
            this.nomeMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nomeMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nomeMTextBox.Name = "nomeMTextBox";
            this.nomeMTextBox.ReadOnly = true;
            this.nomeMTextBox.Size = new System.Drawing.Size(105, 20);
            this.nomeMTextBox.TabIndex = 1;
            this.nomeMTextBox.TabStop = false;
            // 
            // frmCadastroCrossDockingProduto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Name = "frmCadastroCrossDockingProduto";
            ((System.ComponentModel.ISupportInitialize)(this.bdsPrincipal)).EndInit();
            this.pnlRodape.ResumeLayout(false);
            this.pnlTopo.ResumeLayout(false);
            this.pnlCabecalho.ResumeLayout(false);
            this.pnlCabecalho.PerformLayout();
            this.tabControlCentral.ResumeLayout(false);
            this.tabPagePrincipal.ResumeLayout(false);
            this.tabPagePrincipal.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
