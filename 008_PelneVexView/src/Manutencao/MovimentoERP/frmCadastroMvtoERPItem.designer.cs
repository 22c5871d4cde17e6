using SELRANEX = Market.Base.Forms.Componentes.SELRANEX.MTextBox;
using SELRANEX_ = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository;

namespace PelneVex.View.Manutencao.MovimentoERP
{
    partial class frmCadastroMvtoERPItem
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.BindingSource bdsProdutoDepositoInfo;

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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label qDLabel;
            System.Windows.Forms.Label qELabel;
            System.Windows.Forms.Label tELabel;
            System.Windows.Forms.Label cdProdutoDepositoLabel;
            System.Windows.Forms.Label qtUnitarioLabel;
            System.Windows.Forms.Label dtValidadeLabel;
            System.Windows.Forms.Label loteFornecedorLabel;
            this.qDMTextBox = new SELRANEX();
            this.bdsProdutoDepositoInfo = new System.Windows.Forms.BindingSource(this.components);
            this.qEMTextBox = new SELRANEX();
            this.tEMTextBox = new SELRANEX();
            this.cdProdutoDepositoMTextBox = new SELRANEX();
            this.qtUnitarioMTextBox = new SELRANEX();
            this.dtValidadeMTextBoxDate = new Market.Base.Forms.Componentes.SELRANEXDate.MTextBoxDate();
            this.loteFornecedorMTextBox = new SELRANEX();
            this.qtEmbalagemLabel = new System.Windows.Forms.Label();
            this.qtEmbalagemMTextBox = new SELRANEX();
            this.nomeMTextBox = new SELRANEX();
            this.tabPageDeposito = new System.Windows.Forms.TabPage();
            this.lblSetor = new System.Windows.Forms.Label();
            this.txtNmSetor = new SELRANEX();
            this.lblArmazto = new System.Windows.Forms.Label();
            this.txtNomeArmazenamento = new SELRANEX();
            qDLabel = new System.Windows.Forms.Label();
            qELabel = new System.Windows.Forms.Label();
            tELabel = new System.Windows.Forms.Label();
            cdProdutoDepositoLabel = new System.Windows.Forms.Label();
            qtUnitarioLabel = new System.Windows.Forms.Label();
            dtValidadeLabel = new System.Windows.Forms.Label();
            loteFornecedorLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPrincipal)).BeginInit();
            this.pnlRodape.SuspendLayout();
            this.pnlTopo.SuspendLayout();
            this.pnlCabecalho.SuspendLayout();
            this.tabControlCentral.SuspendLayout();
            this.tabPagePrincipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsProdutoDepositoInfo)).BeginInit();
            this.tabPageDeposito.SuspendLayout();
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
            this.tabControlCentral.Controls.Add(this.tabPageDeposito);
            this.tabControlCentral.Size = new System.Drawing.Size(239, 243);
            this.tabControlCentral.Controls.SetChildIndex(this.tabPageDeposito, 0);
            this.tabControlCentral.Controls.SetChildIndex(this.tabPagePrincipal, 0);
            // 
            // tabPagePrincipal
            // 
            this.tabPagePrincipal.AutoScroll = true;
            this.tabPagePrincipal.Controls.Add(loteFornecedorLabel);
            this.tabPagePrincipal.Controls.Add(this.loteFornecedorMTextBox);
            this.tabPagePrincipal.Controls.Add(dtValidadeLabel);
            this.tabPagePrincipal.Controls.Add(this.dtValidadeMTextBoxDate);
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
            this.tabPagePrincipal.Size = new System.Drawing.Size(212, 235);
            // 
            // qDLabel
            // 
            qDLabel.AutoSize = true;
            qDLabel.Location = new System.Drawing.Point(146, 38);
            qDLabel.Name = "qDLabel";
            qDLabel.Size = new System.Drawing.Size(23, 13);
            qDLabel.TabIndex = 62;
            qDLabel.Tag = this.qDMTextBox;
            qDLabel.Text = "QD";
            qDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // qDMTextBox
            // 
            this.qDMTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.qDMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsProdutoDepositoInfo, "QD", true));
            this.qDMTextBox.LabelTitulo = qDLabel;
            this.qDMTextBox.Location = new System.Drawing.Point(172, 35);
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
            this.qDMTextBox.SELRANEX.Tipo = SELRANEX_.TipoDado.Texto;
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
            // bdsProdutoDepositoInfo
            // 
            this.bdsProdutoDepositoInfo.DataSource = typeof(Market.Model.Entity.WMS.Cadastro.ProdutoDeposito);
            // 
            // qELabel
            // 
            qELabel.AutoSize = true;
            qELabel.Location = new System.Drawing.Point(86, 37);
            qELabel.Name = "qELabel";
            qELabel.Size = new System.Drawing.Size(22, 13);
            qELabel.TabIndex = 60;
            qELabel.Tag = this.qEMTextBox;
            qELabel.Text = "QE";
            qELabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // qEMTextBox
            // 
            this.qEMTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.qEMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsProdutoDepositoInfo, "QE", true));
            this.qEMTextBox.LabelTitulo = qELabel;
            this.qEMTextBox.Location = new System.Drawing.Point(111, 34);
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
            this.qEMTextBox.SELRANEX.Tipo = SELRANEX_.TipoDado.Texto;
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
            tELabel.Location = new System.Drawing.Point(27, 37);
            tELabel.Name = "tELabel";
            tELabel.Size = new System.Drawing.Size(21, 13);
            tELabel.TabIndex = 57;
            tELabel.Tag = this.tEMTextBox;
            tELabel.Text = "TE";
            tELabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tEMTextBox
            // 
            this.tEMTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.tEMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsProdutoDepositoInfo, "TE", true));
            this.tEMTextBox.LabelTitulo = tELabel;
            this.tEMTextBox.Location = new System.Drawing.Point(51, 34);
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
            this.tEMTextBox.SELRANEX.Tipo = SELRANEX_.TipoDado.Texto;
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
            cdProdutoDepositoLabel.TabIndex = 53;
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
            this.cdProdutoDepositoMTextBox.SELRANEX.Tipo = SELRANEX_.TipoDado.Texto;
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
            qtUnitarioLabel.Location = new System.Drawing.Point(17, 151);
            qtUnitarioLabel.Name = "qtUnitarioLabel";
            qtUnitarioLabel.Size = new System.Drawing.Size(66, 13);
            qtUnitarioLabel.TabIndex = 52;
            qtUnitarioLabel.Tag = this.qtUnitarioMTextBox;
            qtUnitarioLabel.Text = "Qt.Unidades";
            qtUnitarioLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // qtUnitarioMTextBox
            // 
            this.qtUnitarioMTextBox.BackColor = System.Drawing.Color.PapayaWhip;
            this.qtUnitarioMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "QtUnitario", true));
            this.qtUnitarioMTextBox.LabelTitulo = qtUnitarioLabel;
            this.qtUnitarioMTextBox.Location = new System.Drawing.Point(86, 148);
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
            this.qtUnitarioMTextBox.SELRANEX.Tipo = SELRANEX_.TipoDado.Texto;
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
            this.qtUnitarioMTextBox.TabIndex = 8;
            // 
            // dtValidadeLabel
            // 
            dtValidadeLabel.AutoSize = true;
            dtValidadeLabel.Location = new System.Drawing.Point(21, 73);
            dtValidadeLabel.Name = "dtValidadeLabel";
            dtValidadeLabel.Size = new System.Drawing.Size(62, 13);
            dtValidadeLabel.TabIndex = 63;
            dtValidadeLabel.Tag = this.dtValidadeMTextBoxDate;
            dtValidadeLabel.Text = "Dt.Validade";
            dtValidadeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtValidadeMTextBoxDate
            // 
            this.dtValidadeMTextBoxDate.BackColor = System.Drawing.Color.White;
            this.dtValidadeMTextBoxDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "DtValidade", true));
            this.dtValidadeMTextBoxDate.LabelTitulo = dtValidadeLabel;
            this.dtValidadeMTextBoxDate.Location = new System.Drawing.Point(86, 70);
            this.dtValidadeMTextBoxDate.Mask = "00/00/0000";
            this.dtValidadeMTextBoxDate.SELRANEX.AtributoSomenteLeitura = false;
            this.dtValidadeMTextBoxDate.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtValidadeMTextBoxDate.SELRANEX.DesabilitarFocoAutomatico = false;
            this.dtValidadeMTextBoxDate.SELRANEX.DisplayFormat = "###,##0.00";
            this.dtValidadeMTextBoxDate.SELRANEX.Hint = "";
            this.dtValidadeMTextBoxDate.SELRANEX.LabelTitulo = dtValidadeLabel;
            this.dtValidadeMTextBoxDate.SELRANEX.MaxTextLength = 0;
            this.dtValidadeMTextBoxDate.SELRANEX.Obrigatorio = false;
            this.dtValidadeMTextBoxDate.SELRANEX.PKey = false;
            this.dtValidadeMTextBoxDate.SELRANEX.ProximoControleFocoAutomatico = null;
            this.dtValidadeMTextBoxDate.SELRANEX.SomenteLeitura = false;
            this.dtValidadeMTextBoxDate.SELRANEX.SomenteNumeros = false;
            this.dtValidadeMTextBoxDate.SELRANEX.Tipo = SELRANEX_.TipoDado.Texto;
            this.dtValidadeMTextBoxDate.SELRANEX.Titulo = "Dt.Validade";
            this.dtValidadeMTextBoxDate.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dtValidadeMTextBoxDate.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dtValidadeMTextBoxDate.Name = "dtValidadeMTextBoxDate";
            this.dtValidadeMTextBoxDate.PromptChar = ' ';
            this.dtValidadeMTextBoxDate.Size = new System.Drawing.Size(112, 20);
            this.dtValidadeMTextBoxDate.TabIndex = 5;
            // 
            // loteFornecedorLabel
            // 
            loteFornecedorLabel.AutoSize = true;
            loteFornecedorLabel.Location = new System.Drawing.Point(55, 98);
            loteFornecedorLabel.Name = "loteFornecedorLabel";
            loteFornecedorLabel.Size = new System.Drawing.Size(28, 13);
            loteFornecedorLabel.TabIndex = 64;
            loteFornecedorLabel.Tag = this.loteFornecedorMTextBox;
            loteFornecedorLabel.Text = "Lote";
            loteFornecedorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // loteFornecedorMTextBox
            // 
            this.loteFornecedorMTextBox.BackColor = System.Drawing.Color.White;
            this.loteFornecedorMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "LoteFornecedor", true));
            this.loteFornecedorMTextBox.LabelTitulo = loteFornecedorLabel;
            this.loteFornecedorMTextBox.Location = new System.Drawing.Point(86, 95);
            this.loteFornecedorMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.loteFornecedorMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.loteFornecedorMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.loteFornecedorMTextBox.SELRANEX.DisplayFormat = "###,##0.00";
            this.loteFornecedorMTextBox.SELRANEX.Hint = "";
            this.loteFornecedorMTextBox.SELRANEX.LabelTitulo = loteFornecedorLabel;
            this.loteFornecedorMTextBox.SELRANEX.MaxTextLength = 0;
            this.loteFornecedorMTextBox.SELRANEX.Obrigatorio = false;
            this.loteFornecedorMTextBox.SELRANEX.PKey = false;
            this.loteFornecedorMTextBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.loteFornecedorMTextBox.SELRANEX.SomenteLeitura = false;
            this.loteFornecedorMTextBox.SELRANEX.SomenteNumeros = false;
            this.loteFornecedorMTextBox.SELRANEX.Tipo = SELRANEX_.TipoDado.Texto;
            this.loteFornecedorMTextBox.SELRANEX.Titulo = "Lote";
            this.loteFornecedorMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.loteFornecedorMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.loteFornecedorMTextBox.Name = "loteFornecedorMTextBox";
            this.loteFornecedorMTextBox.Size = new System.Drawing.Size(100, 20);
            this.loteFornecedorMTextBox.TabIndex = 6;
            // 
            // qtEmbalagemLabel
            // 
            this.qtEmbalagemLabel.AutoSize = true;
            this.qtEmbalagemLabel.Location = new System.Drawing.Point(4, 126);
            this.qtEmbalagemLabel.Name = "qtEmbalagemLabel";
            this.qtEmbalagemLabel.Size = new System.Drawing.Size(79, 13);
            this.qtEmbalagemLabel.TabIndex = 63;
            this.qtEmbalagemLabel.Tag = this.qtEmbalagemMTextBox;
            this.qtEmbalagemLabel.Text = "Qt.CX";
            this.qtEmbalagemLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // qtEmbalagemMTextBox
            // 
            this.qtEmbalagemMTextBox.BackColor = System.Drawing.Color.PapayaWhip;
            this.qtEmbalagemMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "QtEmbalagem", true));
            this.qtEmbalagemMTextBox.LabelTitulo = this.qtEmbalagemLabel;
            this.qtEmbalagemMTextBox.Location = new System.Drawing.Point(86, 123);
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
            this.qtEmbalagemMTextBox.SELRANEX.Tipo = SELRANEX_.TipoDado.Texto;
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
            this.qtEmbalagemMTextBox.TabIndex = 7;
            // 
            // nomeMTextBox
            // 
            this.nomeMTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.nomeMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsProdutoDepositoInfo, "Nome", true));
            this.nomeMTextBox.LabelTitulo = null;
            this.nomeMTextBox.Location = new System.Drawing.Point(99, 8);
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
            this.nomeMTextBox.SELRANEX.Tipo = SELRANEX_.TipoDado.Texto;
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
            // tabPageDeposito
            // 
            this.tabPageDeposito.Controls.Add(this.lblSetor);
            this.tabPageDeposito.Controls.Add(this.lblArmazto);
            this.tabPageDeposito.Controls.Add(this.txtNmSetor);
            this.tabPageDeposito.Controls.Add(this.txtNomeArmazenamento);
            this.tabPageDeposito.Location = new System.Drawing.Point(4, 4);
            this.tabPageDeposito.Name = "tabPageDeposito";
            this.tabPageDeposito.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDeposito.Size = new System.Drawing.Size(212, 197);
            this.tabPageDeposito.TabIndex = 1;
            this.tabPageDeposito.Text = "Depósito";
            this.tabPageDeposito.UseVisualStyleBackColor = true;
            // 
            // lblSetor
            // 
            this.lblSetor.AutoSize = true;
            this.lblSetor.Location = new System.Drawing.Point(16, 35);
            this.lblSetor.Name = "lblSetor";
            this.lblSetor.Size = new System.Drawing.Size(32, 13);
            this.lblSetor.TabIndex = 35;
            this.lblSetor.Tag = this.txtNmSetor;
            this.lblSetor.Text = "Setor";
            this.lblSetor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNmSetor
            // 
            this.txtNmSetor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.txtNmSetor.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsProdutoDepositoInfo, "DsSetor", true));
            this.txtNmSetor.LabelTitulo = this.lblSetor;
            this.txtNmSetor.Location = new System.Drawing.Point(51, 32);
            this.txtNmSetor.SELRANEX.AtributoSomenteLeitura = false;
            this.txtNmSetor.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNmSetor.SELRANEX.DesabilitarFocoAutomatico = false;
            this.txtNmSetor.SELRANEX.DisplayFormat = "###,##0.00";
            this.txtNmSetor.SELRANEX.Hint = "";
            this.txtNmSetor.SELRANEX.LabelTitulo = this.lblSetor;
            this.txtNmSetor.SELRANEX.MaxTextLength = 0;
            this.txtNmSetor.SELRANEX.Obrigatorio = false;
            this.txtNmSetor.SELRANEX.PKey = false;
            this.txtNmSetor.SELRANEX.ProximoControleFocoAutomatico = null;
            this.txtNmSetor.SELRANEX.SomenteLeitura = true;
            this.txtNmSetor.SELRANEX.SomenteNumeros = false;
            this.txtNmSetor.SELRANEX.Tipo = SELRANEX_.TipoDado.Texto;
            this.txtNmSetor.SELRANEX.Titulo = "Setor";
            this.txtNmSetor.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtNmSetor.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtNmSetor.Name = "txtNmSetor";
            this.txtNmSetor.ReadOnly = true;
            this.txtNmSetor.Size = new System.Drawing.Size(153, 20);
            this.txtNmSetor.TabIndex = 33;
            this.txtNmSetor.TabStop = false;
            // 
            // lblArmazto
            // 
            this.lblArmazto.AutoSize = true;
            this.lblArmazto.Location = new System.Drawing.Point(20, 9);
            this.lblArmazto.Name = "lblArmazto";
            this.lblArmazto.Size = new System.Drawing.Size(28, 13);
            this.lblArmazto.TabIndex = 34;
            this.lblArmazto.Tag = this.txtNomeArmazenamento;
            this.lblArmazto.Text = "Arm.";
            this.lblArmazto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNomeArmazenamento
            // 
            this.txtNomeArmazenamento.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.txtNomeArmazenamento.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsProdutoDepositoInfo, "DsTipoArmazenamento", true));
            this.txtNomeArmazenamento.LabelTitulo = this.lblArmazto;
            this.txtNomeArmazenamento.Location = new System.Drawing.Point(51, 6);
            this.txtNomeArmazenamento.SELRANEX.AtributoSomenteLeitura = false;
            this.txtNomeArmazenamento.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNomeArmazenamento.SELRANEX.DesabilitarFocoAutomatico = false;
            this.txtNomeArmazenamento.SELRANEX.DisplayFormat = "###,##0.00";
            this.txtNomeArmazenamento.SELRANEX.Hint = "";
            this.txtNomeArmazenamento.SELRANEX.LabelTitulo = this.lblArmazto;
            this.txtNomeArmazenamento.SELRANEX.MaxTextLength = 0;
            this.txtNomeArmazenamento.SELRANEX.Obrigatorio = false;
            this.txtNomeArmazenamento.SELRANEX.PKey = false;
            this.txtNomeArmazenamento.SELRANEX.ProximoControleFocoAutomatico = null;
            this.txtNomeArmazenamento.SELRANEX.SomenteLeitura = true;
            this.txtNomeArmazenamento.SELRANEX.SomenteNumeros = false;
            this.txtNomeArmazenamento.SELRANEX.Tipo = SELRANEX_.TipoDado.Texto;
            this.txtNomeArmazenamento.SELRANEX.Titulo = "Arm.";
            this.txtNomeArmazenamento.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtNomeArmazenamento.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtNomeArmazenamento.Name = "txtNomeArmazenamento";
            this.txtNomeArmazenamento.ReadOnly = true;
            this.txtNomeArmazenamento.Size = new System.Drawing.Size(153, 20);
            this.txtNomeArmazenamento.TabIndex = 32;
            this.txtNomeArmazenamento.TabStop = false;
            // 
            // frmCadastroMvtoERPItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 318);
            this.Name = "frmCadastroMvtoERPItem";
            this.Text = "Itens do movimento";
            ((System.ComponentModel.ISupportInitialize)(this.bdsPrincipal)).EndInit();
            this.pnlRodape.ResumeLayout(false);
            this.pnlTopo.ResumeLayout(false);
            this.pnlCabecalho.ResumeLayout(false);
            this.pnlCabecalho.PerformLayout();
            this.tabControlCentral.ResumeLayout(false);
            this.tabPagePrincipal.ResumeLayout(false);
            this.tabPagePrincipal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsProdutoDepositoInfo)).EndInit();
            this.tabPageDeposito.ResumeLayout(false);
            this.tabPageDeposito.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SELRANEX qDMTextBox;
        private SELRANEX qEMTextBox;
        private SELRANEX tEMTextBox;
        private SELRANEX nomeMTextBox;
        private SELRANEX cdProdutoDepositoMTextBox;
        private SELRANEX qtUnitarioMTextBox;
        private System.Windows.Forms.TabPage tabPageDeposito;
        private System.Windows.Forms.Label lblSetor;
        private SELRANEX txtNmSetor;
        private System.Windows.Forms.Label lblArmazto;
        private SELRANEX txtNomeArmazenamento;
        private System.Windows.Forms.Label qtEmbalagemLabel;
        private SELRANEX qtEmbalagemMTextBox;
        private SELRANEX loteFornecedorMTextBox;
        private Market.Base.Forms.Componentes.SELRANEXDate.MTextBoxDate dtValidadeMTextBoxDate;



    }
}
