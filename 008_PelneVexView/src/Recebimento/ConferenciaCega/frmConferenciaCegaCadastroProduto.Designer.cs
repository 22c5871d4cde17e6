namespace PelneVex.View.Recebimento.ConferenciaCega
{
    partial class frmConferenciaCegaCadastroProduto
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label qtEmbalagemLabel;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox qtEmbalagemMTextBox;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox qPMTextBox;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox qEMTextBox;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox tEMTextBox;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox nomeMTextBox;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox cdProdutoDepositoMTextBox;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox qtUnitarioMTextBox;
        private Market.Base.Forms.Componentes.SELRANEXDate.MTextBoxDate dtMenorValidadeMTextBoxDate;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.qPMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.qEMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.tEMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.cdProdutoDepositoMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.qtUnitarioMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.dtMenorValidadeMTextBoxDate = new Market.Base.Forms.Componentes.SELRANEXDate.MTextBoxDate();
            this.qtEmbalagemLabel = new System.Windows.Forms.Label();
            this.qtEmbalagemMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.nomeMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            System.Windows.Forms.Label qDLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label qELabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label tELabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label cdProdutoDepositoLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label qtUnitarioLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label dtMenorValidadeLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPrincipal)).BeginInit();
            this.pnlRodape.SuspendLayout();
            this.pnlTopo.SuspendLayout();
            this.pnlCabecalho.SuspendLayout();
            this.tabControlCentral.SuspendLayout();
            this.tabPagePrincipal.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRodape
            // 
            this.pnlRodape.Location = new System.Drawing.Point(0, 287);
            // 
            // btnGravar
            // 
            this.btnGravar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnGravar.SELRANEXButton.ModoReduzido = false;
            this.btnGravar.SELRANEXButton.Selecionado = false;
            this.btnGravar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Gravar;
            // 
            // btnCancelar
            // 
            this.btnCancelar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnCancelar.SELRANEXButton.ModoReduzido = false;
            this.btnCancelar.SELRANEXButton.Selecionado = false;
            this.btnCancelar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Cancelar;
            // 
            // tabControlCentral
            // 
            this.tabControlCentral.Size = new System.Drawing.Size(239, 243);
            // 
            // tabPagePrincipal
            // 
            this.tabPagePrincipal.AutoScroll = true;
            this.tabPagePrincipal.Controls.Add(dtMenorValidadeLabel);
            this.tabPagePrincipal.Controls.Add(this.dtMenorValidadeMTextBoxDate);
            this.tabPagePrincipal.Controls.Add(this.qtEmbalagemLabel);
            this.tabPagePrincipal.Controls.Add(this.qtEmbalagemMTextBox);
            this.tabPagePrincipal.Controls.Add(qDLabel);
            this.tabPagePrincipal.Controls.Add(this.qPMTextBox);
            this.tabPagePrincipal.Controls.Add(qELabel);
            this.tabPagePrincipal.Controls.Add(this.qEMTextBox);
            this.tabPagePrincipal.Controls.Add(tELabel);
            this.tabPagePrincipal.Controls.Add(this.tEMTextBox);
            this.tabPagePrincipal.Controls.Add(this.nomeMTextBox);
            this.tabPagePrincipal.Controls.Add(cdProdutoDepositoLabel);
            this.tabPagePrincipal.Controls.Add(this.cdProdutoDepositoMTextBox);
            this.tabPagePrincipal.Controls.Add(qtUnitarioLabel);
            this.tabPagePrincipal.Controls.Add(this.qtUnitarioMTextBox);
            this.tabPagePrincipal.Size = new System.Drawing.Size(212, 235);
            // 
            // qDLabel
            // 
            qDLabel.AutoSize = true;
            qDLabel.Location = new System.Drawing.Point(148, 38);
            qDLabel.Name = "qDLabel";
            qDLabel.Size = new System.Drawing.Size(22, 13);
            qDLabel.TabIndex = 81;
            qDLabel.Tag = this.qPMTextBox;
            qDLabel.Text = "QP";
            qDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // qPMTextBox
            // 
            this.qPMTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.qPMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "QP", true));
            this.qPMTextBox.LabelTitulo = qDLabel;
            this.qPMTextBox.Location = new System.Drawing.Point(173, 35);
            this.qPMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.qPMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.qPMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.qPMTextBox.SELRANEX.DisplayFormat = "###,##0.00";
            this.qPMTextBox.SELRANEX.Hint = "";
            this.qPMTextBox.SELRANEX.LabelTitulo = qDLabel;
            this.qPMTextBox.SELRANEX.MaxTextLength = 0;
            this.qPMTextBox.SELRANEX.Obrigatorio = false;
            this.qPMTextBox.SELRANEX.PKey = false;
            this.qPMTextBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.qPMTextBox.SELRANEX.SomenteLeitura = true;
            this.qPMTextBox.SELRANEX.SomenteNumeros = false;
            this.qPMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.qPMTextBox.SELRANEX.Titulo = "QP";
            this.qPMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.qPMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.qPMTextBox.Name = "qPMTextBox";
            this.qPMTextBox.ReadOnly = true;
            this.qPMTextBox.Size = new System.Drawing.Size(32, 20);
            this.qPMTextBox.TabIndex = 4;
            this.qPMTextBox.TabStop = false;
            // 
            // qELabel
            // 
            qELabel.AutoSize = true;
            qELabel.Location = new System.Drawing.Point(86, 38);
            qELabel.Name = "qELabel";
            qELabel.Size = new System.Drawing.Size(22, 13);
            qELabel.TabIndex = 79;
            qELabel.Tag = this.qEMTextBox;
            qELabel.Text = "QE";
            qELabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // qEMTextBox
            // 
            this.qEMTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.qEMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "QE", true));
            this.qEMTextBox.LabelTitulo = qELabel;
            this.qEMTextBox.Location = new System.Drawing.Point(111, 35);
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
            tELabel.Location = new System.Drawing.Point(27, 38);
            tELabel.Name = "tELabel";
            tELabel.Size = new System.Drawing.Size(21, 13);
            tELabel.TabIndex = 76;
            tELabel.Tag = this.tEMTextBox;
            tELabel.Text = "TE";
            tELabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tEMTextBox
            // 
            this.tEMTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.tEMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "DsTE", true));
            this.tEMTextBox.LabelTitulo = tELabel;
            this.tEMTextBox.Location = new System.Drawing.Point(51, 35);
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
            cdProdutoDepositoLabel.Location = new System.Drawing.Point(4, 13);
            cdProdutoDepositoLabel.Name = "cdProdutoDepositoLabel";
            cdProdutoDepositoLabel.Size = new System.Drawing.Size(44, 13);
            cdProdutoDepositoLabel.TabIndex = 72;
            cdProdutoDepositoLabel.Tag = this.cdProdutoDepositoMTextBox;
            cdProdutoDepositoLabel.Text = "Produto";
            cdProdutoDepositoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cdProdutoDepositoMTextBox
            // 
            this.cdProdutoDepositoMTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.cdProdutoDepositoMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "CdProdutoDeposito", true));
            this.cdProdutoDepositoMTextBox.LabelTitulo = cdProdutoDepositoLabel;
            this.cdProdutoDepositoMTextBox.Location = new System.Drawing.Point(51, 10);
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
            qtUnitarioLabel.Location = new System.Drawing.Point(44, 128);
            qtUnitarioLabel.Name = "qtUnitarioLabel";
            qtUnitarioLabel.Size = new System.Drawing.Size(43, 13);
            qtUnitarioLabel.TabIndex = 71;
            qtUnitarioLabel.Tag = this.qtUnitarioMTextBox;
            qtUnitarioLabel.Text = "Qtd.UN";
            qtUnitarioLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // qtUnitarioMTextBox
            // 
            this.qtUnitarioMTextBox.BackColor = System.Drawing.Color.PapayaWhip;
            this.qtUnitarioMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "QtUnitario", true));
            this.qtUnitarioMTextBox.LabelTitulo = qtUnitarioLabel;
            this.qtUnitarioMTextBox.Location = new System.Drawing.Point(90, 125);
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
            this.qtUnitarioMTextBox.SELRANEX.Titulo = "Qtd.UN";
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
            this.qtUnitarioMTextBox.TabIndex = 2;
            // 
            // dtMenorValidadeLabel
            // 
            dtMenorValidadeLabel.AutoSize = true;
            dtMenorValidadeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dtMenorValidadeLabel.Location = new System.Drawing.Point(7, 76);
            dtMenorValidadeLabel.Name = "dtMenorValidadeLabel";
            dtMenorValidadeLabel.Size = new System.Drawing.Size(80, 13);
            dtMenorValidadeLabel.TabIndex = 82;
            dtMenorValidadeLabel.Tag = this.dtMenorValidadeMTextBoxDate;
            dtMenorValidadeLabel.Text = "Menor validade";
            dtMenorValidadeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtMenorValidadeMTextBoxDate
            // 
            this.dtMenorValidadeMTextBoxDate.BackColor = System.Drawing.Color.White;
            this.dtMenorValidadeMTextBoxDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "DtMenorValidade", true));
            this.dtMenorValidadeMTextBoxDate.LabelTitulo = dtMenorValidadeLabel;
            this.dtMenorValidadeMTextBoxDate.Location = new System.Drawing.Point(90, 73);
            this.dtMenorValidadeMTextBoxDate.Mask = "00/00/0000";
            this.dtMenorValidadeMTextBoxDate.SELRANEX.AtributoSomenteLeitura = false;
            this.dtMenorValidadeMTextBoxDate.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtMenorValidadeMTextBoxDate.SELRANEX.DesabilitarFocoAutomatico = false;
            this.dtMenorValidadeMTextBoxDate.SELRANEX.DisplayFormat = "###,##0.00";
            this.dtMenorValidadeMTextBoxDate.SELRANEX.Hint = "";
            this.dtMenorValidadeMTextBoxDate.SELRANEX.LabelTitulo = dtMenorValidadeLabel;
            this.dtMenorValidadeMTextBoxDate.SELRANEX.MaxTextLength = 0;
            this.dtMenorValidadeMTextBoxDate.SELRANEX.Obrigatorio = false;
            this.dtMenorValidadeMTextBoxDate.SELRANEX.PKey = false;
            this.dtMenorValidadeMTextBoxDate.SELRANEX.ProximoControleFocoAutomatico = null;
            this.dtMenorValidadeMTextBoxDate.SELRANEX.SomenteLeitura = false;
            this.dtMenorValidadeMTextBoxDate.SELRANEX.SomenteNumeros = false;
            this.dtMenorValidadeMTextBoxDate.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.dtMenorValidadeMTextBoxDate.SELRANEX.Titulo = "Menor validade";
            this.dtMenorValidadeMTextBoxDate.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dtMenorValidadeMTextBoxDate.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dtMenorValidadeMTextBoxDate.Name = "dtMenorValidadeMTextBoxDate";
            this.dtMenorValidadeMTextBoxDate.PromptChar = ' ';
            this.dtMenorValidadeMTextBoxDate.Size = new System.Drawing.Size(112, 20);
            this.dtMenorValidadeMTextBoxDate.TabIndex = 0;
            // 
            // qtEmbalagemLabel
            // 
            this.qtEmbalagemLabel.AutoSize = true;
            this.qtEmbalagemLabel.Location = new System.Drawing.Point(46, 102);
            this.qtEmbalagemLabel.Name = "qtEmbalagemLabel";
            this.qtEmbalagemLabel.Size = new System.Drawing.Size(41, 13);
            this.qtEmbalagemLabel.TabIndex = 82;
            this.qtEmbalagemLabel.Tag = this.qtEmbalagemMTextBox;
            this.qtEmbalagemLabel.Text = "Qtd.CX";
            this.qtEmbalagemLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // qtEmbalagemMTextBox
            // 
            this.qtEmbalagemMTextBox.BackColor = System.Drawing.Color.PapayaWhip;
            this.qtEmbalagemMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "QtEmbalagem", true));
            this.qtEmbalagemMTextBox.LabelTitulo = this.qtEmbalagemLabel;
            this.qtEmbalagemMTextBox.Location = new System.Drawing.Point(90, 99);
            this.qtEmbalagemMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.qtEmbalagemMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.qtEmbalagemMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.qtEmbalagemMTextBox.SELRANEX.DisplayFormat = "###,##0.00";
            this.qtEmbalagemMTextBox.SELRANEX.Hint = "";
            this.qtEmbalagemMTextBox.SELRANEX.LabelTitulo = this.qtEmbalagemLabel;
            this.qtEmbalagemMTextBox.SELRANEX.MaxTextLength = 0;
            this.qtEmbalagemMTextBox.SELRANEX.Obrigatorio = true;
            this.qtEmbalagemMTextBox.SELRANEX.PKey = false;
            this.qtEmbalagemMTextBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.qtEmbalagemMTextBox.SELRANEX.SomenteLeitura = false;
            this.qtEmbalagemMTextBox.SELRANEX.SomenteNumeros = false;
            this.qtEmbalagemMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.qtEmbalagemMTextBox.SELRANEX.Titulo = "Qtd.CX";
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
            this.qtEmbalagemMTextBox.TabIndex = 1;
            // 
            // nomeMTextBox
            // 
            this.nomeMTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.nomeMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "Nome", true));
            this.nomeMTextBox.LabelTitulo = null;
            this.nomeMTextBox.Location = new System.Drawing.Point(100, 10);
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
            // frmConferenciaCegaCadastroProduto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 318);
            this.Name = "frmConferenciaCegaCadastroProduto";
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
