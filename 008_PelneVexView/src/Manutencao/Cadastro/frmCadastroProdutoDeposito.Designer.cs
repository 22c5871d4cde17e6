namespace PelneVex.View.Manutencao.Cadastro
{
    partial class frmCadastroProdutoDeposito
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCadastroProdutoDeposito));
            System.Windows.Forms.Label nivelControleVencimentoLabel;
            System.Windows.Forms.Label manuseioLabel;
            System.Windows.Forms.Label dsSetorLabel;
            System.Windows.Forms.Label dsTipoArmazenamentoLabel;
            System.Windows.Forms.Label qPLabel;
            System.Windows.Forms.Label qDLabel;
            System.Windows.Forms.Label qELabel;
            System.Windows.Forms.Label tELabel;
            System.Windows.Forms.Label nomeLabel;
            System.Windows.Forms.Label pesoLiquidoUnidadeLabel;
            System.Windows.Forms.Label pesoBrutoEmbalagemLabel;
            System.Windows.Forms.Label profundidadeUnidadeLabel;
            System.Windows.Forms.Label larguraUnidadeLabel;
            System.Windows.Forms.Label alturaUnidadeLabel;
            System.Windows.Forms.Label profundidadeEmbalagemLabel;
            System.Windows.Forms.Label larguraEmbalagemLabel;
            System.Windows.Forms.Label alturaEmbalagemLabel;
            System.Windows.Forms.Label profundidadeDisplayLabel;
            System.Windows.Forms.Label larguraDisplayLabel;
            System.Windows.Forms.Label alturaDisplayLabel;
            this.nivelControleVencimentoMComboBox = new Market.Base.Forms.Componentes.SELRANEXCombo.MComboBox();
            this.manuseioMComboBox = new Market.Base.Forms.Componentes.SELRANEXCombo.MComboBox();
            this.dsSetorMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.dsTipoArmazenamentoMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.qPMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.qDMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.qEMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.txtTE = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.nomeMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.pesoLiquidoUnidadeMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.pesoBrutoEmbalagemMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.profundidadeUnidadeMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.larguraUnidadeMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.alturaUnidadeMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.profundidadeEmbalagemMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.larguraEmbalagemMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.alturaEmbalagemMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.profundidadeDisplayMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.larguraDisplayMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.alturaDisplayMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.qtdEmbalagensLastroMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.tabPageProduto = new System.Windows.Forms.TabPage();
            this.tabControlProduto = new System.Windows.Forms.TabControl();
            this.tabPageGeral = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnLimparTE = new Market.Base.Forms.Componentes.Button.MButton();
            this.btnConsTE = new Market.Base.Forms.Componentes.Button.MButton();
            this.numerolabel = new System.Windows.Forms.Label();
            this.numeroMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.tabPagePeso = new System.Windows.Forms.TabPage();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tabPageDimensoes = new System.Windows.Forms.TabPage();
            this.tabControlDimensoes = new System.Windows.Forms.TabControl();
            this.tabPageUn = new System.Windows.Forms.TabPage();
            this.label7 = new System.Windows.Forms.Label();
            this.tabPageEB = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tabPageDP = new System.Windows.Forms.TabPage();
            this.label9 = new System.Windows.Forms.Label();
            this.tabPageAreas = new System.Windows.Forms.TabPage();
            this.ucDetalheAreas = new Market.Base.Forms.ViewCollector.UserControls.ucCollectorDetalheCadastro();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.titulodepositoLabel = new System.Windows.Forms.Label();
            this.txtDsDeposito = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.tbpCdBarras = new System.Windows.Forms.TabPage();
            this.ucCollectorDetalheCdBarras = new Market.Base.Forms.ViewCollector.UserControls.ucCollectorDetalheCadastro();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.btnLimparSetor = new Market.Base.Forms.Componentes.Button.MButton();
            this.btnConsSetor = new Market.Base.Forms.Componentes.Button.MButton();
            this.btnLimparArmto = new Market.Base.Forms.Componentes.Button.MButton();
            this.btnConsArmto = new Market.Base.Forms.Componentes.Button.MButton();
            this.label13 = new System.Windows.Forms.Label();
            this.nrDiasMinimoValidadeAceitaMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            System.Windows.Forms.Label nrDiasMinimoValidadeAceitaLabel;
            this.nrDiasValidadeCriticaMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            System.Windows.Forms.Label nrDiasValidadeCriticaLabel;
            this.label14 = new System.Windows.Forms.Label();
            nivelControleVencimentoLabel = new System.Windows.Forms.Label();
            manuseioLabel = new System.Windows.Forms.Label();
            dsSetorLabel = new System.Windows.Forms.Label();
            dsTipoArmazenamentoLabel = new System.Windows.Forms.Label();
            qPLabel = new System.Windows.Forms.Label();
            qDLabel = new System.Windows.Forms.Label();
            qELabel = new System.Windows.Forms.Label();
            tELabel = new System.Windows.Forms.Label();
            nomeLabel = new System.Windows.Forms.Label();
            pesoLiquidoUnidadeLabel = new System.Windows.Forms.Label();
            pesoBrutoEmbalagemLabel = new System.Windows.Forms.Label();
            profundidadeUnidadeLabel = new System.Windows.Forms.Label();
            larguraUnidadeLabel = new System.Windows.Forms.Label();
            alturaUnidadeLabel = new System.Windows.Forms.Label();
            profundidadeEmbalagemLabel = new System.Windows.Forms.Label();
            larguraEmbalagemLabel = new System.Windows.Forms.Label();
            alturaEmbalagemLabel = new System.Windows.Forms.Label();
            profundidadeDisplayLabel = new System.Windows.Forms.Label();
            larguraDisplayLabel = new System.Windows.Forms.Label();
            alturaDisplayLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label qtdEmbalagensLastroLabel = new System.Windows.Forms.Label();
            nrDiasMinimoValidadeAceitaLabel = new System.Windows.Forms.Label();
            nrDiasValidadeCriticaLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPrincipal)).BeginInit();
            this.pnlRodape.SuspendLayout();
            this.pnlTopo.SuspendLayout();
            this.pnlCabecalho.SuspendLayout();
            this.tabControlCentral.SuspendLayout();
            this.tabPagePrincipal.SuspendLayout();
            this.tabPageProduto.SuspendLayout();
            this.tabControlProduto.SuspendLayout();
            this.tabPageGeral.SuspendLayout();
            this.tabPagePeso.SuspendLayout();
            this.tabPageDimensoes.SuspendLayout();
            this.tabControlDimensoes.SuspendLayout();
            this.tabPageUn.SuspendLayout();
            this.tabPageEB.SuspendLayout();
            this.tabPageDP.SuspendLayout();
            this.tabPageAreas.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tbpCdBarras.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRodape
            // 
            this.pnlRodape.Location = new System.Drawing.Point(0, 287);
            this.pnlRodape.TabIndex = 0;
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
            // pnlCabecalho
            // 
            this.pnlCabecalho.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabControlCentral.Controls.Add(this.tabPageProduto);
            this.tabControlCentral.Controls.Add(this.tabPageAreas);
            this.tabControlCentral.Controls.Add(this.tbpCdBarras);
            this.tabControlCentral.Size = new System.Drawing.Size(239, 265);
            this.tabControlCentral.Controls.SetChildIndex(this.tbpCdBarras, 0);
            this.tabControlCentral.Controls.SetChildIndex(this.tabPageAreas, 0);
            this.tabControlCentral.Controls.SetChildIndex(this.tabPageProduto, 0);
            this.tabControlCentral.Controls.SetChildIndex(this.tabPagePrincipal, 0);
            // 
            // tabPagePrincipal
            // 
            this.tabPagePrincipal.AutoScroll = true;
            this.tabPagePrincipal.Controls.Add(this.label14);
            this.tabPagePrincipal.Controls.Add(nrDiasValidadeCriticaLabel);
            this.tabPagePrincipal.Controls.Add(this.nrDiasValidadeCriticaMTextBox);
            this.tabPagePrincipal.Controls.Add(this.label13);
            this.tabPagePrincipal.Controls.Add(this.nrDiasMinimoValidadeAceitaMTextBox);
            this.tabPagePrincipal.Controls.Add(nrDiasMinimoValidadeAceitaLabel);
            this.tabPagePrincipal.Controls.Add(this.txtDsDeposito);
            this.tabPagePrincipal.Controls.Add(this.btnLimparArmto);
            this.tabPagePrincipal.Controls.Add(this.btnConsArmto);
            this.tabPagePrincipal.Controls.Add(dsTipoArmazenamentoLabel);
            this.tabPagePrincipal.Controls.Add(this.dsTipoArmazenamentoMTextBox);
            this.tabPagePrincipal.Controls.Add(dsSetorLabel);
            this.tabPagePrincipal.Controls.Add(this.dsSetorMTextBox);
            this.tabPagePrincipal.Controls.Add(this.btnLimparSetor);
            this.tabPagePrincipal.Controls.Add(this.btnConsSetor);
            this.tabPagePrincipal.Controls.Add(this.titulodepositoLabel);
            this.tabPagePrincipal.Controls.Add(nivelControleVencimentoLabel);
            this.tabPagePrincipal.Controls.Add(this.nivelControleVencimentoMComboBox);
            this.tabPagePrincipal.Controls.Add(manuseioLabel);
            this.tabPagePrincipal.Controls.Add(this.manuseioMComboBox);
            this.tabPagePrincipal.Size = new System.Drawing.Size(212, 257);
            this.tabPagePrincipal.Text = "Depósito";
            // 
            // nivelControleVencimentoLabel
            // 
            nivelControleVencimentoLabel.AutoSize = true;
            nivelControleVencimentoLabel.Location = new System.Drawing.Point(-1, 127);
            nivelControleVencimentoLabel.Name = "nivelControleVencimentoLabel";
            nivelControleVencimentoLabel.Size = new System.Drawing.Size(57, 13);
            nivelControleVencimentoLabel.TabIndex = 54;
            nivelControleVencimentoLabel.Tag = this.nivelControleVencimentoMComboBox;
            nivelControleVencimentoLabel.Text = "N.Controle";
            nivelControleVencimentoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nivelControleVencimentoMComboBox
            // 
            this.nivelControleVencimentoMComboBox.BackColor = System.Drawing.Color.White;
            this.nivelControleVencimentoMComboBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "NivelControleValidade", true));
            this.nivelControleVencimentoMComboBox.FieldBindingSource = null;
            this.nivelControleVencimentoMComboBox.FormattingEnabled = true;
            this.nivelControleVencimentoMComboBox.LabelTitulo = nivelControleVencimentoLabel;
            this.nivelControleVencimentoMComboBox.Location = new System.Drawing.Point(59, 124);
            this.nivelControleVencimentoMComboBox.SELRANEX.AtributoSomenteLeitura = false;
            this.nivelControleVencimentoMComboBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.nivelControleVencimentoMComboBox.SELRANEX.Date = null;
            this.nivelControleVencimentoMComboBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.nivelControleVencimentoMComboBox.SELRANEX.DisplayFormat = "";
            this.nivelControleVencimentoMComboBox.SELRANEX.Hint = "";
            this.nivelControleVencimentoMComboBox.SELRANEX.LabelTitulo = nivelControleVencimentoLabel;
            this.nivelControleVencimentoMComboBox.SELRANEX.MaxTextLength = 0;
            this.nivelControleVencimentoMComboBox.SELRANEX.Obrigatorio = false;
            this.nivelControleVencimentoMComboBox.SELRANEX.PKey = false;
            this.nivelControleVencimentoMComboBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.nivelControleVencimentoMComboBox.SELRANEX.SomenteLeitura = false;
            this.nivelControleVencimentoMComboBox.SELRANEX.SomenteNumeros = false;
            this.nivelControleVencimentoMComboBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.nivelControleVencimentoMComboBox.SELRANEX.Titulo = "N.Controle";
            this.nivelControleVencimentoMComboBox.SELRANEX.Valor = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.nivelControleVencimentoMComboBox.SELRANEX.ValorMaximo = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.nivelControleVencimentoMComboBox.SELRANEX.ValorMinimo = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.nivelControleVencimentoMComboBox.Name = "nivelControleVencimentoMComboBox";
            this.nivelControleVencimentoMComboBox.Size = new System.Drawing.Size(145, 21);
            this.nivelControleVencimentoMComboBox.TabIndex = 4;
            // 
            // manuseioLabel
            // 
            manuseioLabel.AutoSize = true;
            manuseioLabel.Location = new System.Drawing.Point(3, 99);
            manuseioLabel.Name = "manuseioLabel";
            manuseioLabel.Size = new System.Drawing.Size(53, 13);
            manuseioLabel.TabIndex = 53;
            manuseioLabel.Tag = this.manuseioMComboBox;
            manuseioLabel.Text = "Manuseio";
            manuseioLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // manuseioMComboBox
            // 
            this.manuseioMComboBox.BackColor = System.Drawing.Color.White;
            this.manuseioMComboBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "Manuseio", true));
            this.manuseioMComboBox.FieldBindingSource = null;
            this.manuseioMComboBox.FormattingEnabled = true;
            this.manuseioMComboBox.LabelTitulo = manuseioLabel;
            this.manuseioMComboBox.Location = new System.Drawing.Point(59, 96);
            this.manuseioMComboBox.SELRANEX.AtributoSomenteLeitura = false;
            this.manuseioMComboBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.manuseioMComboBox.SELRANEX.Date = null;
            this.manuseioMComboBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.manuseioMComboBox.SELRANEX.DisplayFormat = "";
            this.manuseioMComboBox.SELRANEX.Hint = "";
            this.manuseioMComboBox.SELRANEX.LabelTitulo = manuseioLabel;
            this.manuseioMComboBox.SELRANEX.MaxTextLength = 0;
            this.manuseioMComboBox.SELRANEX.Obrigatorio = false;
            this.manuseioMComboBox.SELRANEX.PKey = false;
            this.manuseioMComboBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.manuseioMComboBox.SELRANEX.SomenteLeitura = false;
            this.manuseioMComboBox.SELRANEX.SomenteNumeros = false;
            this.manuseioMComboBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.manuseioMComboBox.SELRANEX.Titulo = "Manuseio";
            this.manuseioMComboBox.SELRANEX.Valor = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.manuseioMComboBox.SELRANEX.ValorMaximo = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.manuseioMComboBox.SELRANEX.ValorMinimo = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.manuseioMComboBox.Name = "manuseioMComboBox";
            this.manuseioMComboBox.Size = new System.Drawing.Size(145, 21);
            this.manuseioMComboBox.TabIndex = 3;
            // 
            // dsSetorLabel
            // 
            dsSetorLabel.AutoSize = true;
            dsSetorLabel.Location = new System.Drawing.Point(24, 36);
            dsSetorLabel.Name = "dsSetorLabel";
            dsSetorLabel.Size = new System.Drawing.Size(32, 13);
            dsSetorLabel.TabIndex = 65;
            dsSetorLabel.Tag = this.dsSetorMTextBox;
            dsSetorLabel.Text = "Setor";
            dsSetorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dsSetorMTextBox
            // 
            this.dsSetorMTextBox.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.dsSetorMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "DsSetor", true));
            this.dsSetorMTextBox.LabelTitulo = dsSetorLabel;
            this.dsSetorMTextBox.Location = new System.Drawing.Point(59, 33);
            this.dsSetorMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.dsSetorMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dsSetorMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.dsSetorMTextBox.SELRANEX.DisplayFormat = "###,##0.00";
            this.dsSetorMTextBox.SELRANEX.Hint = "";
            this.dsSetorMTextBox.SELRANEX.LabelTitulo = dsSetorLabel;
            this.dsSetorMTextBox.SELRANEX.MaxTextLength = 0;
            this.dsSetorMTextBox.SELRANEX.Obrigatorio = false;
            this.dsSetorMTextBox.SELRANEX.PKey = false;
            this.dsSetorMTextBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.dsSetorMTextBox.SELRANEX.SomenteLeitura = true;
            this.dsSetorMTextBox.SELRANEX.SomenteNumeros = false;
            this.dsSetorMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.dsSetorMTextBox.SELRANEX.Titulo = "Setor";
            this.dsSetorMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.dsSetorMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.dsSetorMTextBox.Name = "dsSetorMTextBox";
            this.dsSetorMTextBox.ReadOnly = true;
            this.dsSetorMTextBox.Size = new System.Drawing.Size(72, 20);
            this.dsSetorMTextBox.TabIndex = 1;
            this.dsSetorMTextBox.TabStop = false;
            // 
            // dsTipoArmazenamentoLabel
            // 
            dsTipoArmazenamentoLabel.AutoSize = true;
            dsTipoArmazenamentoLabel.Location = new System.Drawing.Point(17, 67);
            dsTipoArmazenamentoLabel.Name = "dsTipoArmazenamentoLabel";
            dsTipoArmazenamentoLabel.Size = new System.Drawing.Size(39, 13);
            dsTipoArmazenamentoLabel.TabIndex = 66;
            dsTipoArmazenamentoLabel.Tag = this.dsTipoArmazenamentoMTextBox;
            dsTipoArmazenamentoLabel.Text = "Armzto";
            dsTipoArmazenamentoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dsTipoArmazenamentoMTextBox
            // 
            this.dsTipoArmazenamentoMTextBox.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.dsTipoArmazenamentoMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "DsTipoArmazenamento", true));
            this.dsTipoArmazenamentoMTextBox.LabelTitulo = dsTipoArmazenamentoLabel;
            this.dsTipoArmazenamentoMTextBox.Location = new System.Drawing.Point(59, 64);
            this.dsTipoArmazenamentoMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.dsTipoArmazenamentoMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dsTipoArmazenamentoMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.dsTipoArmazenamentoMTextBox.SELRANEX.DisplayFormat = "###,##0.00";
            this.dsTipoArmazenamentoMTextBox.SELRANEX.Hint = "";
            this.dsTipoArmazenamentoMTextBox.SELRANEX.LabelTitulo = dsTipoArmazenamentoLabel;
            this.dsTipoArmazenamentoMTextBox.SELRANEX.MaxTextLength = 0;
            this.dsTipoArmazenamentoMTextBox.SELRANEX.Obrigatorio = false;
            this.dsTipoArmazenamentoMTextBox.SELRANEX.PKey = false;
            this.dsTipoArmazenamentoMTextBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.dsTipoArmazenamentoMTextBox.SELRANEX.SomenteLeitura = true;
            this.dsTipoArmazenamentoMTextBox.SELRANEX.SomenteNumeros = false;
            this.dsTipoArmazenamentoMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.dsTipoArmazenamentoMTextBox.SELRANEX.Titulo = "Armzto";
            this.dsTipoArmazenamentoMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.dsTipoArmazenamentoMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.dsTipoArmazenamentoMTextBox.Name = "dsTipoArmazenamentoMTextBox";
            this.dsTipoArmazenamentoMTextBox.ReadOnly = true;
            this.dsTipoArmazenamentoMTextBox.Size = new System.Drawing.Size(72, 20);
            this.dsTipoArmazenamentoMTextBox.TabIndex = 2;
            this.dsTipoArmazenamentoMTextBox.TabStop = false;
            // 
            // qPLabel
            // 
            qPLabel.AutoSize = true;
            qPLabel.Location = new System.Drawing.Point(24, 128);
            qPLabel.Name = "qPLabel";
            qPLabel.Size = new System.Drawing.Size(22, 13);
            qPLabel.TabIndex = 81;
            qPLabel.Tag = this.qPMTextBox;
            qPLabel.Text = "QP";
            qPLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // qPMTextBox
            // 
            this.qPMTextBox.BackColor = System.Drawing.Color.White;
            this.qPMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "QP", true));
            this.qPMTextBox.LabelTitulo = qPLabel;
            this.qPMTextBox.Location = new System.Drawing.Point(49, 125);
            this.qPMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.qPMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.qPMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.qPMTextBox.SELRANEX.DisplayFormat = "###,##0.00";
            this.qPMTextBox.SELRANEX.Hint = "";
            this.qPMTextBox.SELRANEX.LabelTitulo = qPLabel;
            this.qPMTextBox.SELRANEX.MaxTextLength = 0;
            this.qPMTextBox.SELRANEX.Obrigatorio = false;
            this.qPMTextBox.SELRANEX.PKey = false;
            this.qPMTextBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.qPMTextBox.SELRANEX.SomenteLeitura = false;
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
            this.qPMTextBox.Size = new System.Drawing.Size(32, 20);
            this.qPMTextBox.TabIndex = 82;
            // 
            // qDLabel
            // 
            qDLabel.AutoSize = true;
            qDLabel.Location = new System.Drawing.Point(23, 105);
            qDLabel.Name = "qDLabel";
            qDLabel.Size = new System.Drawing.Size(23, 13);
            qDLabel.TabIndex = 79;
            qDLabel.Tag = this.qDMTextBox;
            qDLabel.Text = "QD";
            qDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // qDMTextBox
            // 
            this.qDMTextBox.BackColor = System.Drawing.Color.White;
            this.qDMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "QD", true));
            this.qDMTextBox.LabelTitulo = qDLabel;
            this.qDMTextBox.Location = new System.Drawing.Point(49, 102);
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
            this.qDMTextBox.SELRANEX.SomenteLeitura = false;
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
            this.qDMTextBox.Size = new System.Drawing.Size(32, 20);
            this.qDMTextBox.TabIndex = 80;
            // 
            // qELabel
            // 
            qELabel.AutoSize = true;
            qELabel.Location = new System.Drawing.Point(24, 81);
            qELabel.Name = "qELabel";
            qELabel.Size = new System.Drawing.Size(22, 13);
            qELabel.TabIndex = 77;
            qELabel.Tag = this.qEMTextBox;
            qELabel.Text = "QE";
            qELabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // qEMTextBox
            // 
            this.qEMTextBox.BackColor = System.Drawing.Color.White;
            this.qEMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "QE", true));
            this.qEMTextBox.LabelTitulo = qELabel;
            this.qEMTextBox.Location = new System.Drawing.Point(49, 78);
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
            this.qEMTextBox.SELRANEX.SomenteLeitura = false;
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
            this.qEMTextBox.Size = new System.Drawing.Size(32, 20);
            this.qEMTextBox.TabIndex = 78;
            // 
            // tELabel
            // 
            tELabel.AutoSize = true;
            tELabel.Location = new System.Drawing.Point(25, 56);
            tELabel.Name = "tELabel";
            tELabel.Size = new System.Drawing.Size(21, 13);
            tELabel.TabIndex = 75;
            tELabel.Tag = this.txtTE;
            tELabel.Text = "TE";
            tELabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTE
            // 
            this.txtTE.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.txtTE.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "DsTE", true));
            this.txtTE.LabelTitulo = tELabel;
            this.txtTE.Location = new System.Drawing.Point(49, 53);
            this.txtTE.SELRANEX.AtributoSomenteLeitura = false;
            this.txtTE.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTE.SELRANEX.DesabilitarFocoAutomatico = false;
            this.txtTE.SELRANEX.DisplayFormat = "###,##0.00";
            this.txtTE.SELRANEX.Hint = "";
            this.txtTE.SELRANEX.LabelTitulo = tELabel;
            this.txtTE.SELRANEX.MaxTextLength = 0;
            this.txtTE.SELRANEX.Obrigatorio = false;
            this.txtTE.SELRANEX.PKey = false;
            this.txtTE.SELRANEX.ProximoControleFocoAutomatico = null;
            this.txtTE.SELRANEX.SomenteLeitura = true;
            this.txtTE.SELRANEX.SomenteNumeros = false;
            this.txtTE.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.txtTE.SELRANEX.Titulo = "TE";
            this.txtTE.SELRANEX.ValorMaximo = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.txtTE.SELRANEX.ValorMinimo = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.txtTE.Name = "txtTE";
            this.txtTE.ReadOnly = true;
            this.txtTE.Size = new System.Drawing.Size(33, 20);
            this.txtTE.TabIndex = 76;
            this.txtTE.TabStop = false;
            // 
            // nomeLabel
            // 
            nomeLabel.AutoSize = true;
            nomeLabel.Location = new System.Drawing.Point(2, 32);
            nomeLabel.Name = "nomeLabel";
            nomeLabel.Size = new System.Drawing.Size(44, 13);
            nomeLabel.TabIndex = 83;
            nomeLabel.Tag = this.nomeMTextBox;
            nomeLabel.Text = "Produto";
            nomeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nomeMTextBox
            // 
            this.nomeMTextBox.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.nomeMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "Nome", true));
            this.nomeMTextBox.LabelTitulo = nomeLabel;
            this.nomeMTextBox.Location = new System.Drawing.Point(49, 29);
            this.nomeMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.nomeMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.nomeMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.nomeMTextBox.SELRANEX.DisplayFormat = "###,##0.00";
            this.nomeMTextBox.SELRANEX.Hint = "";
            this.nomeMTextBox.SELRANEX.LabelTitulo = nomeLabel;
            this.nomeMTextBox.SELRANEX.MaxTextLength = 0;
            this.nomeMTextBox.SELRANEX.Obrigatorio = false;
            this.nomeMTextBox.SELRANEX.PKey = false;
            this.nomeMTextBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.nomeMTextBox.SELRANEX.SomenteLeitura = true;
            this.nomeMTextBox.SELRANEX.SomenteNumeros = false;
            this.nomeMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.nomeMTextBox.SELRANEX.Titulo = "Produto";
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
            this.nomeMTextBox.Size = new System.Drawing.Size(130, 20);
            this.nomeMTextBox.TabIndex = 74;
            this.nomeMTextBox.TabStop = false;
            // 
            // pesoLiquidoUnidadeLabel
            // 
            pesoLiquidoUnidadeLabel.AutoSize = true;
            pesoLiquidoUnidadeLabel.Location = new System.Drawing.Point(6, 30);
            pesoLiquidoUnidadeLabel.Name = "pesoLiquidoUnidadeLabel";
            pesoLiquidoUnidadeLabel.Size = new System.Drawing.Size(62, 13);
            pesoLiquidoUnidadeLabel.TabIndex = 0;
            pesoLiquidoUnidadeLabel.Tag = this.pesoLiquidoUnidadeMTextBox;
            pesoLiquidoUnidadeLabel.Text = "Líquido UN";
            pesoLiquidoUnidadeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pesoLiquidoUnidadeMTextBox
            // 
            this.pesoLiquidoUnidadeMTextBox.BackColor = System.Drawing.Color.White;
            this.pesoLiquidoUnidadeMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "PesoLiquidoUnidade", true));
            this.pesoLiquidoUnidadeMTextBox.LabelTitulo = pesoLiquidoUnidadeLabel;
            this.pesoLiquidoUnidadeMTextBox.Location = new System.Drawing.Point(71, 27);
            this.pesoLiquidoUnidadeMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.pesoLiquidoUnidadeMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pesoLiquidoUnidadeMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.pesoLiquidoUnidadeMTextBox.SELRANEX.DisplayFormat = "###,##0.000";
            this.pesoLiquidoUnidadeMTextBox.SELRANEX.Hint = "";
            this.pesoLiquidoUnidadeMTextBox.SELRANEX.LabelTitulo = pesoLiquidoUnidadeLabel;
            this.pesoLiquidoUnidadeMTextBox.SELRANEX.MaxTextLength = 0;
            this.pesoLiquidoUnidadeMTextBox.SELRANEX.Obrigatorio = false;
            this.pesoLiquidoUnidadeMTextBox.SELRANEX.PKey = false;
            this.pesoLiquidoUnidadeMTextBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.pesoLiquidoUnidadeMTextBox.SELRANEX.SomenteLeitura = false;
            this.pesoLiquidoUnidadeMTextBox.SELRANEX.SomenteNumeros = false;
            this.pesoLiquidoUnidadeMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Decimal;
            this.pesoLiquidoUnidadeMTextBox.SELRANEX.Titulo = "Líquido UN";
            this.pesoLiquidoUnidadeMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.pesoLiquidoUnidadeMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.pesoLiquidoUnidadeMTextBox.Name = "pesoLiquidoUnidadeMTextBox";
            this.pesoLiquidoUnidadeMTextBox.Size = new System.Drawing.Size(100, 20);
            this.pesoLiquidoUnidadeMTextBox.TabIndex = 0;
            this.pesoLiquidoUnidadeMTextBox.Text = "0,000";
            this.pesoLiquidoUnidadeMTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pesoBrutoEmbalagemLabel
            // 
            pesoBrutoEmbalagemLabel.AutoSize = true;
            pesoBrutoEmbalagemLabel.Location = new System.Drawing.Point(19, 84);
            pesoBrutoEmbalagemLabel.Name = "pesoBrutoEmbalagemLabel";
            pesoBrutoEmbalagemLabel.Size = new System.Drawing.Size(49, 13);
            pesoBrutoEmbalagemLabel.TabIndex = 2;
            pesoBrutoEmbalagemLabel.Tag = this.pesoBrutoEmbalagemMTextBox;
            pesoBrutoEmbalagemLabel.Text = "Bruto CX";
            pesoBrutoEmbalagemLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pesoBrutoEmbalagemMTextBox
            // 
            this.pesoBrutoEmbalagemMTextBox.BackColor = System.Drawing.Color.White;
            this.pesoBrutoEmbalagemMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "PesoBrutoEmbalagem", true));
            this.pesoBrutoEmbalagemMTextBox.LabelTitulo = pesoBrutoEmbalagemLabel;
            this.pesoBrutoEmbalagemMTextBox.Location = new System.Drawing.Point(71, 81);
            this.pesoBrutoEmbalagemMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.pesoBrutoEmbalagemMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pesoBrutoEmbalagemMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.pesoBrutoEmbalagemMTextBox.SELRANEX.DisplayFormat = "###,##0.000";
            this.pesoBrutoEmbalagemMTextBox.SELRANEX.Hint = "";
            this.pesoBrutoEmbalagemMTextBox.SELRANEX.LabelTitulo = pesoBrutoEmbalagemLabel;
            this.pesoBrutoEmbalagemMTextBox.SELRANEX.MaxTextLength = 0;
            this.pesoBrutoEmbalagemMTextBox.SELRANEX.Obrigatorio = false;
            this.pesoBrutoEmbalagemMTextBox.SELRANEX.PKey = false;
            this.pesoBrutoEmbalagemMTextBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.pesoBrutoEmbalagemMTextBox.SELRANEX.SomenteLeitura = false;
            this.pesoBrutoEmbalagemMTextBox.SELRANEX.SomenteNumeros = false;
            this.pesoBrutoEmbalagemMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Decimal;
            this.pesoBrutoEmbalagemMTextBox.SELRANEX.Titulo = "Bruto CX";
            this.pesoBrutoEmbalagemMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.pesoBrutoEmbalagemMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.pesoBrutoEmbalagemMTextBox.Name = "pesoBrutoEmbalagemMTextBox";
            this.pesoBrutoEmbalagemMTextBox.Size = new System.Drawing.Size(100, 20);
            this.pesoBrutoEmbalagemMTextBox.TabIndex = 1;
            this.pesoBrutoEmbalagemMTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // profundidadeUnidadeLabel
            // 
            profundidadeUnidadeLabel.AutoSize = true;
            profundidadeUnidadeLabel.Location = new System.Drawing.Point(8, 80);
            profundidadeUnidadeLabel.Name = "profundidadeUnidadeLabel";
            profundidadeUnidadeLabel.Size = new System.Drawing.Size(70, 13);
            profundidadeUnidadeLabel.TabIndex = 22;
            profundidadeUnidadeLabel.Tag = this.profundidadeUnidadeMTextBox;
            profundidadeUnidadeLabel.Text = "Profundidade";
            profundidadeUnidadeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // profundidadeUnidadeMTextBox
            // 
            this.profundidadeUnidadeMTextBox.BackColor = System.Drawing.Color.White;
            this.profundidadeUnidadeMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "ProfundidadeUnidade", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "###,##0.000"));
            this.profundidadeUnidadeMTextBox.LabelTitulo = profundidadeUnidadeLabel;
            this.profundidadeUnidadeMTextBox.Location = new System.Drawing.Point(81, 77);
            this.profundidadeUnidadeMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.profundidadeUnidadeMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.profundidadeUnidadeMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.profundidadeUnidadeMTextBox.SELRANEX.DisplayFormat = "###,##0.000";
            this.profundidadeUnidadeMTextBox.SELRANEX.Hint = "";
            this.profundidadeUnidadeMTextBox.SELRANEX.LabelTitulo = profundidadeUnidadeLabel;
            this.profundidadeUnidadeMTextBox.SELRANEX.MaxTextLength = 0;
            this.profundidadeUnidadeMTextBox.SELRANEX.Obrigatorio = false;
            this.profundidadeUnidadeMTextBox.SELRANEX.PKey = false;
            this.profundidadeUnidadeMTextBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.profundidadeUnidadeMTextBox.SELRANEX.SomenteLeitura = false;
            this.profundidadeUnidadeMTextBox.SELRANEX.SomenteNumeros = false;
            this.profundidadeUnidadeMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Decimal;
            this.profundidadeUnidadeMTextBox.SELRANEX.Titulo = "Profundidade";
            this.profundidadeUnidadeMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.profundidadeUnidadeMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.profundidadeUnidadeMTextBox.Name = "profundidadeUnidadeMTextBox";
            this.profundidadeUnidadeMTextBox.Size = new System.Drawing.Size(85, 20);
            this.profundidadeUnidadeMTextBox.TabIndex = 2;
            this.profundidadeUnidadeMTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // larguraUnidadeLabel
            // 
            larguraUnidadeLabel.AutoSize = true;
            larguraUnidadeLabel.Location = new System.Drawing.Point(35, 55);
            larguraUnidadeLabel.Name = "larguraUnidadeLabel";
            larguraUnidadeLabel.Size = new System.Drawing.Size(43, 13);
            larguraUnidadeLabel.TabIndex = 20;
            larguraUnidadeLabel.Tag = this.larguraUnidadeMTextBox;
            larguraUnidadeLabel.Text = "Largura";
            larguraUnidadeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // larguraUnidadeMTextBox
            // 
            this.larguraUnidadeMTextBox.BackColor = System.Drawing.Color.White;
            this.larguraUnidadeMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "LarguraUnidade", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "###,##0.000"));
            this.larguraUnidadeMTextBox.LabelTitulo = larguraUnidadeLabel;
            this.larguraUnidadeMTextBox.Location = new System.Drawing.Point(81, 52);
            this.larguraUnidadeMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.larguraUnidadeMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.larguraUnidadeMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.larguraUnidadeMTextBox.SELRANEX.DisplayFormat = "###,##0.000";
            this.larguraUnidadeMTextBox.SELRANEX.Hint = "";
            this.larguraUnidadeMTextBox.SELRANEX.LabelTitulo = larguraUnidadeLabel;
            this.larguraUnidadeMTextBox.SELRANEX.MaxTextLength = 0;
            this.larguraUnidadeMTextBox.SELRANEX.Obrigatorio = false;
            this.larguraUnidadeMTextBox.SELRANEX.PKey = false;
            this.larguraUnidadeMTextBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.larguraUnidadeMTextBox.SELRANEX.SomenteLeitura = false;
            this.larguraUnidadeMTextBox.SELRANEX.SomenteNumeros = false;
            this.larguraUnidadeMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Decimal;
            this.larguraUnidadeMTextBox.SELRANEX.Titulo = "Largura";
            this.larguraUnidadeMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.larguraUnidadeMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.larguraUnidadeMTextBox.Name = "larguraUnidadeMTextBox";
            this.larguraUnidadeMTextBox.Size = new System.Drawing.Size(85, 20);
            this.larguraUnidadeMTextBox.TabIndex = 1;
            this.larguraUnidadeMTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // alturaUnidadeLabel
            // 
            alturaUnidadeLabel.AutoSize = true;
            alturaUnidadeLabel.Location = new System.Drawing.Point(44, 29);
            alturaUnidadeLabel.Name = "alturaUnidadeLabel";
            alturaUnidadeLabel.Size = new System.Drawing.Size(34, 13);
            alturaUnidadeLabel.TabIndex = 0;
            alturaUnidadeLabel.Tag = this.alturaUnidadeMTextBox;
            alturaUnidadeLabel.Text = "Altura";
            alturaUnidadeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // alturaUnidadeMTextBox
            // 
            this.alturaUnidadeMTextBox.BackColor = System.Drawing.Color.White;
            this.alturaUnidadeMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "AlturaUnidade", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "###,##0.000"));
            this.alturaUnidadeMTextBox.LabelTitulo = alturaUnidadeLabel;
            this.alturaUnidadeMTextBox.Location = new System.Drawing.Point(81, 26);
            this.alturaUnidadeMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.alturaUnidadeMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.alturaUnidadeMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.alturaUnidadeMTextBox.SELRANEX.DisplayFormat = "###,##0.000";
            this.alturaUnidadeMTextBox.SELRANEX.Hint = "";
            this.alturaUnidadeMTextBox.SELRANEX.LabelTitulo = alturaUnidadeLabel;
            this.alturaUnidadeMTextBox.SELRANEX.MaxTextLength = 0;
            this.alturaUnidadeMTextBox.SELRANEX.Obrigatorio = false;
            this.alturaUnidadeMTextBox.SELRANEX.PKey = false;
            this.alturaUnidadeMTextBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.alturaUnidadeMTextBox.SELRANEX.SomenteLeitura = false;
            this.alturaUnidadeMTextBox.SELRANEX.SomenteNumeros = false;
            this.alturaUnidadeMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Decimal;
            this.alturaUnidadeMTextBox.SELRANEX.Titulo = "Altura";
            this.alturaUnidadeMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.alturaUnidadeMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.alturaUnidadeMTextBox.Name = "alturaUnidadeMTextBox";
            this.alturaUnidadeMTextBox.Size = new System.Drawing.Size(85, 20);
            this.alturaUnidadeMTextBox.TabIndex = 0;
            this.alturaUnidadeMTextBox.Text = "0,000";
            this.alturaUnidadeMTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // profundidadeEmbalagemLabel
            // 
            profundidadeEmbalagemLabel.AutoSize = true;
            profundidadeEmbalagemLabel.Location = new System.Drawing.Point(4, 78);
            profundidadeEmbalagemLabel.Name = "profundidadeEmbalagemLabel";
            profundidadeEmbalagemLabel.Size = new System.Drawing.Size(70, 13);
            profundidadeEmbalagemLabel.TabIndex = 20;
            profundidadeEmbalagemLabel.Tag = this.profundidadeEmbalagemMTextBox;
            profundidadeEmbalagemLabel.Text = "Profundidade";
            profundidadeEmbalagemLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // profundidadeEmbalagemMTextBox
            // 
            this.profundidadeEmbalagemMTextBox.BackColor = System.Drawing.Color.White;
            this.profundidadeEmbalagemMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "ProfundidadeEmbalagem", true));
            this.profundidadeEmbalagemMTextBox.LabelTitulo = profundidadeEmbalagemLabel;
            this.profundidadeEmbalagemMTextBox.Location = new System.Drawing.Point(77, 75);
            this.profundidadeEmbalagemMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.profundidadeEmbalagemMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.profundidadeEmbalagemMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.profundidadeEmbalagemMTextBox.SELRANEX.DisplayFormat = "###,##0.000";
            this.profundidadeEmbalagemMTextBox.SELRANEX.Hint = "";
            this.profundidadeEmbalagemMTextBox.SELRANEX.LabelTitulo = profundidadeEmbalagemLabel;
            this.profundidadeEmbalagemMTextBox.SELRANEX.MaxTextLength = 0;
            this.profundidadeEmbalagemMTextBox.SELRANEX.Obrigatorio = false;
            this.profundidadeEmbalagemMTextBox.SELRANEX.PKey = false;
            this.profundidadeEmbalagemMTextBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.profundidadeEmbalagemMTextBox.SELRANEX.SomenteLeitura = false;
            this.profundidadeEmbalagemMTextBox.SELRANEX.SomenteNumeros = false;
            this.profundidadeEmbalagemMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Decimal;
            this.profundidadeEmbalagemMTextBox.SELRANEX.Titulo = "Profundidade";
            this.profundidadeEmbalagemMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.profundidadeEmbalagemMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.profundidadeEmbalagemMTextBox.Name = "profundidadeEmbalagemMTextBox";
            this.profundidadeEmbalagemMTextBox.Size = new System.Drawing.Size(85, 20);
            this.profundidadeEmbalagemMTextBox.TabIndex = 2;
            this.profundidadeEmbalagemMTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // larguraEmbalagemLabel
            // 
            larguraEmbalagemLabel.AutoSize = true;
            larguraEmbalagemLabel.Location = new System.Drawing.Point(31, 52);
            larguraEmbalagemLabel.Name = "larguraEmbalagemLabel";
            larguraEmbalagemLabel.Size = new System.Drawing.Size(43, 13);
            larguraEmbalagemLabel.TabIndex = 18;
            larguraEmbalagemLabel.Tag = this.larguraEmbalagemMTextBox;
            larguraEmbalagemLabel.Text = "Largura";
            larguraEmbalagemLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // larguraEmbalagemMTextBox
            // 
            this.larguraEmbalagemMTextBox.BackColor = System.Drawing.Color.White;
            this.larguraEmbalagemMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "LarguraEmbalagem", true));
            this.larguraEmbalagemMTextBox.LabelTitulo = larguraEmbalagemLabel;
            this.larguraEmbalagemMTextBox.Location = new System.Drawing.Point(77, 49);
            this.larguraEmbalagemMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.larguraEmbalagemMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.larguraEmbalagemMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.larguraEmbalagemMTextBox.SELRANEX.DisplayFormat = "###,##0.000";
            this.larguraEmbalagemMTextBox.SELRANEX.Hint = "";
            this.larguraEmbalagemMTextBox.SELRANEX.LabelTitulo = larguraEmbalagemLabel;
            this.larguraEmbalagemMTextBox.SELRANEX.MaxTextLength = 0;
            this.larguraEmbalagemMTextBox.SELRANEX.Obrigatorio = false;
            this.larguraEmbalagemMTextBox.SELRANEX.PKey = false;
            this.larguraEmbalagemMTextBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.larguraEmbalagemMTextBox.SELRANEX.SomenteLeitura = false;
            this.larguraEmbalagemMTextBox.SELRANEX.SomenteNumeros = false;
            this.larguraEmbalagemMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Decimal;
            this.larguraEmbalagemMTextBox.SELRANEX.Titulo = "Largura";
            this.larguraEmbalagemMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.larguraEmbalagemMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.larguraEmbalagemMTextBox.Name = "larguraEmbalagemMTextBox";
            this.larguraEmbalagemMTextBox.Size = new System.Drawing.Size(85, 20);
            this.larguraEmbalagemMTextBox.TabIndex = 1;
            this.larguraEmbalagemMTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // alturaEmbalagemLabel
            // 
            alturaEmbalagemLabel.AutoSize = true;
            alturaEmbalagemLabel.Location = new System.Drawing.Point(40, 26);
            alturaEmbalagemLabel.Name = "alturaEmbalagemLabel";
            alturaEmbalagemLabel.Size = new System.Drawing.Size(34, 13);
            alturaEmbalagemLabel.TabIndex = 16;
            alturaEmbalagemLabel.Tag = this.alturaEmbalagemMTextBox;
            alturaEmbalagemLabel.Text = "Altura";
            alturaEmbalagemLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // alturaEmbalagemMTextBox
            // 
            this.alturaEmbalagemMTextBox.BackColor = System.Drawing.Color.White;
            this.alturaEmbalagemMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "AlturaEmbalagem", true));
            this.alturaEmbalagemMTextBox.LabelTitulo = alturaEmbalagemLabel;
            this.alturaEmbalagemMTextBox.Location = new System.Drawing.Point(77, 23);
            this.alturaEmbalagemMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.alturaEmbalagemMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.alturaEmbalagemMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.alturaEmbalagemMTextBox.SELRANEX.DisplayFormat = "###,##0.000";
            this.alturaEmbalagemMTextBox.SELRANEX.Hint = "";
            this.alturaEmbalagemMTextBox.SELRANEX.LabelTitulo = alturaEmbalagemLabel;
            this.alturaEmbalagemMTextBox.SELRANEX.MaxTextLength = 0;
            this.alturaEmbalagemMTextBox.SELRANEX.Obrigatorio = false;
            this.alturaEmbalagemMTextBox.SELRANEX.PKey = false;
            this.alturaEmbalagemMTextBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.alturaEmbalagemMTextBox.SELRANEX.SomenteLeitura = false;
            this.alturaEmbalagemMTextBox.SELRANEX.SomenteNumeros = false;
            this.alturaEmbalagemMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Decimal;
            this.alturaEmbalagemMTextBox.SELRANEX.Titulo = "Altura";
            this.alturaEmbalagemMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.alturaEmbalagemMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.alturaEmbalagemMTextBox.Name = "alturaEmbalagemMTextBox";
            this.alturaEmbalagemMTextBox.Size = new System.Drawing.Size(85, 20);
            this.alturaEmbalagemMTextBox.TabIndex = 0;
            this.alturaEmbalagemMTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // profundidadeDisplayLabel
            // 
            profundidadeDisplayLabel.AutoSize = true;
            profundidadeDisplayLabel.Location = new System.Drawing.Point(7, 81);
            profundidadeDisplayLabel.Name = "profundidadeDisplayLabel";
            profundidadeDisplayLabel.Size = new System.Drawing.Size(70, 13);
            profundidadeDisplayLabel.TabIndex = 18;
            profundidadeDisplayLabel.Tag = this.profundidadeDisplayMTextBox;
            profundidadeDisplayLabel.Text = "Profundidade";
            profundidadeDisplayLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // profundidadeDisplayMTextBox
            // 
            this.profundidadeDisplayMTextBox.BackColor = System.Drawing.Color.White;
            this.profundidadeDisplayMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "ProfundidadeDisplay", true));
            this.profundidadeDisplayMTextBox.LabelTitulo = profundidadeDisplayLabel;
            this.profundidadeDisplayMTextBox.Location = new System.Drawing.Point(80, 78);
            this.profundidadeDisplayMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.profundidadeDisplayMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.profundidadeDisplayMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.profundidadeDisplayMTextBox.SELRANEX.DisplayFormat = "###,##0.000";
            this.profundidadeDisplayMTextBox.SELRANEX.Hint = "";
            this.profundidadeDisplayMTextBox.SELRANEX.LabelTitulo = profundidadeDisplayLabel;
            this.profundidadeDisplayMTextBox.SELRANEX.MaxTextLength = 0;
            this.profundidadeDisplayMTextBox.SELRANEX.Obrigatorio = false;
            this.profundidadeDisplayMTextBox.SELRANEX.PKey = false;
            this.profundidadeDisplayMTextBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.profundidadeDisplayMTextBox.SELRANEX.SomenteLeitura = false;
            this.profundidadeDisplayMTextBox.SELRANEX.SomenteNumeros = false;
            this.profundidadeDisplayMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Decimal;
            this.profundidadeDisplayMTextBox.SELRANEX.Titulo = "Profundidade";
            this.profundidadeDisplayMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.profundidadeDisplayMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.profundidadeDisplayMTextBox.Name = "profundidadeDisplayMTextBox";
            this.profundidadeDisplayMTextBox.Size = new System.Drawing.Size(85, 20);
            this.profundidadeDisplayMTextBox.TabIndex = 2;
            this.profundidadeDisplayMTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // larguraDisplayLabel
            // 
            larguraDisplayLabel.AutoSize = true;
            larguraDisplayLabel.Location = new System.Drawing.Point(34, 55);
            larguraDisplayLabel.Name = "larguraDisplayLabel";
            larguraDisplayLabel.Size = new System.Drawing.Size(43, 13);
            larguraDisplayLabel.TabIndex = 16;
            larguraDisplayLabel.Tag = this.larguraDisplayMTextBox;
            larguraDisplayLabel.Text = "Largura";
            larguraDisplayLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // larguraDisplayMTextBox
            // 
            this.larguraDisplayMTextBox.BackColor = System.Drawing.Color.White;
            this.larguraDisplayMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "LarguraDisplay", true));
            this.larguraDisplayMTextBox.LabelTitulo = larguraDisplayLabel;
            this.larguraDisplayMTextBox.Location = new System.Drawing.Point(80, 52);
            this.larguraDisplayMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.larguraDisplayMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.larguraDisplayMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.larguraDisplayMTextBox.SELRANEX.DisplayFormat = "###,##0.000";
            this.larguraDisplayMTextBox.SELRANEX.Hint = "";
            this.larguraDisplayMTextBox.SELRANEX.LabelTitulo = larguraDisplayLabel;
            this.larguraDisplayMTextBox.SELRANEX.MaxTextLength = 0;
            this.larguraDisplayMTextBox.SELRANEX.Obrigatorio = false;
            this.larguraDisplayMTextBox.SELRANEX.PKey = false;
            this.larguraDisplayMTextBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.larguraDisplayMTextBox.SELRANEX.SomenteLeitura = false;
            this.larguraDisplayMTextBox.SELRANEX.SomenteNumeros = false;
            this.larguraDisplayMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Decimal;
            this.larguraDisplayMTextBox.SELRANEX.Titulo = "Largura";
            this.larguraDisplayMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.larguraDisplayMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.larguraDisplayMTextBox.Name = "larguraDisplayMTextBox";
            this.larguraDisplayMTextBox.Size = new System.Drawing.Size(85, 20);
            this.larguraDisplayMTextBox.TabIndex = 1;
            this.larguraDisplayMTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // alturaDisplayLabel
            // 
            alturaDisplayLabel.AutoSize = true;
            alturaDisplayLabel.Location = new System.Drawing.Point(43, 29);
            alturaDisplayLabel.Name = "alturaDisplayLabel";
            alturaDisplayLabel.Size = new System.Drawing.Size(34, 13);
            alturaDisplayLabel.TabIndex = 14;
            alturaDisplayLabel.Tag = this.alturaDisplayMTextBox;
            alturaDisplayLabel.Text = "Altura";
            alturaDisplayLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // alturaDisplayMTextBox
            // 
            this.alturaDisplayMTextBox.BackColor = System.Drawing.Color.White;
            this.alturaDisplayMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "AlturaDisplay", true));
            this.alturaDisplayMTextBox.LabelTitulo = alturaDisplayLabel;
            this.alturaDisplayMTextBox.Location = new System.Drawing.Point(80, 26);
            this.alturaDisplayMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.alturaDisplayMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.alturaDisplayMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.alturaDisplayMTextBox.SELRANEX.DisplayFormat = "###,##0.000";
            this.alturaDisplayMTextBox.SELRANEX.Hint = "";
            this.alturaDisplayMTextBox.SELRANEX.LabelTitulo = alturaDisplayLabel;
            this.alturaDisplayMTextBox.SELRANEX.MaxTextLength = 0;
            this.alturaDisplayMTextBox.SELRANEX.Obrigatorio = false;
            this.alturaDisplayMTextBox.SELRANEX.PKey = false;
            this.alturaDisplayMTextBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.alturaDisplayMTextBox.SELRANEX.SomenteLeitura = false;
            this.alturaDisplayMTextBox.SELRANEX.SomenteNumeros = false;
            this.alturaDisplayMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Decimal;
            this.alturaDisplayMTextBox.SELRANEX.Titulo = "Altura";
            this.alturaDisplayMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.alturaDisplayMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.alturaDisplayMTextBox.Name = "alturaDisplayMTextBox";
            this.alturaDisplayMTextBox.Size = new System.Drawing.Size(85, 20);
            this.alturaDisplayMTextBox.TabIndex = 0;
            this.alturaDisplayMTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // qtdEmbalagensLastroLabel
            // 
            qtdEmbalagensLastroLabel.AutoSize = true;
            qtdEmbalagensLastroLabel.Location = new System.Drawing.Point(9, 115);
            qtdEmbalagensLastroLabel.Name = "qtdEmbalagensLastroLabel";
            qtdEmbalagensLastroLabel.Size = new System.Drawing.Size(65, 13);
            qtdEmbalagensLastroLabel.TabIndex = 91;
            qtdEmbalagensLastroLabel.Tag = this.qtdEmbalagensLastroMTextBox;
            qtdEmbalagensLastroLabel.Text = "Qt.Cx.Lastro";
            qtdEmbalagensLastroLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // qtdEmbalagensLastroMTextBox
            // 
            this.qtdEmbalagensLastroMTextBox.BackColor = System.Drawing.Color.White;
            this.qtdEmbalagensLastroMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "QtdEmbalagensLastro", true));
            this.qtdEmbalagensLastroMTextBox.LabelTitulo = qtdEmbalagensLastroLabel;
            this.qtdEmbalagensLastroMTextBox.Location = new System.Drawing.Point(77, 112);
            this.qtdEmbalagensLastroMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.qtdEmbalagensLastroMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.qtdEmbalagensLastroMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.qtdEmbalagensLastroMTextBox.SELRANEX.DisplayFormat = "###,###";
            this.qtdEmbalagensLastroMTextBox.SELRANEX.Hint = "";
            this.qtdEmbalagensLastroMTextBox.SELRANEX.LabelTitulo = qtdEmbalagensLastroLabel;
            this.qtdEmbalagensLastroMTextBox.SELRANEX.MaxTextLength = 0;
            this.qtdEmbalagensLastroMTextBox.SELRANEX.Obrigatorio = false;
            this.qtdEmbalagensLastroMTextBox.SELRANEX.PKey = false;
            this.qtdEmbalagensLastroMTextBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.qtdEmbalagensLastroMTextBox.SELRANEX.SomenteLeitura = false;
            this.qtdEmbalagensLastroMTextBox.SELRANEX.SomenteNumeros = false;
            this.qtdEmbalagensLastroMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Numerico;
            this.qtdEmbalagensLastroMTextBox.SELRANEX.Titulo = "Qt.Cx.Lastro";
            this.qtdEmbalagensLastroMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.qtdEmbalagensLastroMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.qtdEmbalagensLastroMTextBox.Name = "qtdEmbalagensLastroMTextBox";
            this.qtdEmbalagensLastroMTextBox.Size = new System.Drawing.Size(85, 20);
            this.qtdEmbalagensLastroMTextBox.TabIndex = 3;
            this.qtdEmbalagensLastroMTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tabPageProduto
            // 
            this.tabPageProduto.Controls.Add(this.tabControlProduto);
            this.tabPageProduto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPageProduto.Location = new System.Drawing.Point(4, 4);
            this.tabPageProduto.Name = "tabPageProduto";
            this.tabPageProduto.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageProduto.Size = new System.Drawing.Size(212, 219);
            this.tabPageProduto.TabIndex = 1;
            this.tabPageProduto.Text = "Produto";
            this.tabPageProduto.UseVisualStyleBackColor = true;
            // 
            // tabControlProduto
            // 
            this.tabControlProduto.Controls.Add(this.tabPageGeral);
            this.tabControlProduto.Controls.Add(this.tabPagePeso);
            this.tabControlProduto.Controls.Add(this.tabPageDimensoes);
            this.tabControlProduto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlProduto.Location = new System.Drawing.Point(3, 3);
            this.tabControlProduto.Name = "tabControlProduto";
            this.tabControlProduto.SelectedIndex = 0;
            this.tabControlProduto.Size = new System.Drawing.Size(206, 213);
            this.tabControlProduto.TabIndex = 73;
            // 
            // tabPageGeral
            // 
            this.tabPageGeral.AutoScroll = true;
            this.tabPageGeral.Controls.Add(this.label3);
            this.tabPageGeral.Controls.Add(this.label2);
            this.tabPageGeral.Controls.Add(this.label1);
            this.tabPageGeral.Controls.Add(this.btnLimparTE);
            this.tabPageGeral.Controls.Add(this.btnConsTE);
            this.tabPageGeral.Controls.Add(this.numerolabel);
            this.tabPageGeral.Controls.Add(this.numeroMTextBox);
            this.tabPageGeral.Controls.Add(qPLabel);
            this.tabPageGeral.Controls.Add(this.qPMTextBox);
            this.tabPageGeral.Controls.Add(qDLabel);
            this.tabPageGeral.Controls.Add(this.qDMTextBox);
            this.tabPageGeral.Controls.Add(qELabel);
            this.tabPageGeral.Controls.Add(this.qEMTextBox);
            this.tabPageGeral.Controls.Add(tELabel);
            this.tabPageGeral.Controls.Add(this.txtTE);
            this.tabPageGeral.Controls.Add(nomeLabel);
            this.tabPageGeral.Controls.Add(this.nomeMTextBox);
            this.tabPageGeral.Location = new System.Drawing.Point(4, 22);
            this.tabPageGeral.Name = "tabPageGeral";
            this.tabPageGeral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeral.Size = new System.Drawing.Size(198, 187);
            this.tabPageGeral.TabIndex = 0;
            this.tabPageGeral.Text = "Geral";
            this.tabPageGeral.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(84, 134);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 12);
            this.label3.TabIndex = 89;
            this.label3.Text = "(Embalagens no palete)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(84, 110);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(109, 12);
            this.label2.TabIndex = 88;
            this.label2.Text = "(Displays na embalagem)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(84, 85);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 12);
            this.label1.TabIndex = 87;
            this.label1.Text = "(Unidades na embalagem)";
            // 
            // btnLimparTE
            // 
            this.btnLimparTE.Image = ((System.Drawing.Image)(resources.GetObject("btnLimparTE.Image")));
            this.btnLimparTE.Location = new System.Drawing.Point(120, 50);
            this.btnLimparTE.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnLimparTE.SELRANEXButton.ModoReduzido = true;
            this.btnLimparTE.SELRANEXButton.Selecionado = false;
            this.btnLimparTE.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.X;
            this.btnLimparTE.Name = "btnLimparTE";
            this.btnLimparTE.Size = new System.Drawing.Size(32, 27);
            this.btnLimparTE.TabIndex = 86;
            this.btnLimparTE.UseVisualStyleBackColor = true;
            this.btnLimparTE.Click += new System.EventHandler(this.btnLimparTE_Click);
            // 
            // btnConsTE
            // 
            this.btnConsTE.Image = ((System.Drawing.Image)(resources.GetObject("btnConsTE.Image")));
            this.btnConsTE.Location = new System.Drawing.Point(85, 50);
            this.btnConsTE.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnConsTE.SELRANEXButton.ModoReduzido = true;
            this.btnConsTE.SELRANEXButton.Selecionado = false;
            this.btnConsTE.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Consultar;
            this.btnConsTE.Name = "btnConsTE";
            this.btnConsTE.Size = new System.Drawing.Size(32, 27);
            this.btnConsTE.TabIndex = 85;
            this.btnConsTE.UseVisualStyleBackColor = true;
            this.btnConsTE.Click += new System.EventHandler(this.btnConsTE_Click);
            // 
            // numerolabel
            // 
            this.numerolabel.AutoSize = true;
            this.numerolabel.Location = new System.Drawing.Point(6, 9);
            this.numerolabel.Name = "numerolabel";
            this.numerolabel.Size = new System.Drawing.Size(40, 13);
            this.numerolabel.TabIndex = 84;
            this.numerolabel.Tag = this.numeroMTextBox;
            this.numerolabel.Text = "Código";
            this.numerolabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numeroMTextBox
            // 
            this.numeroMTextBox.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.numeroMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "CdProdutoDeposito", true));
            this.numeroMTextBox.LabelTitulo = this.numerolabel;
            this.numeroMTextBox.Location = new System.Drawing.Point(49, 6);
            this.numeroMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.numeroMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.numeroMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.numeroMTextBox.SELRANEX.DisplayFormat = "###,##0.00";
            this.numeroMTextBox.SELRANEX.Hint = "";
            this.numeroMTextBox.SELRANEX.LabelTitulo = this.numerolabel;
            this.numeroMTextBox.SELRANEX.MaxTextLength = 0;
            this.numeroMTextBox.SELRANEX.Obrigatorio = false;
            this.numeroMTextBox.SELRANEX.PKey = false;
            this.numeroMTextBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.numeroMTextBox.SELRANEX.SomenteLeitura = true;
            this.numeroMTextBox.SELRANEX.SomenteNumeros = false;
            this.numeroMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.numeroMTextBox.SELRANEX.Titulo = "Código";
            this.numeroMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.numeroMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.numeroMTextBox.Name = "numeroMTextBox";
            this.numeroMTextBox.ReadOnly = true;
            this.numeroMTextBox.Size = new System.Drawing.Size(68, 20);
            this.numeroMTextBox.TabIndex = 73;
            this.numeroMTextBox.TabStop = false;
            // 
            // tabPagePeso
            // 
            this.tabPagePeso.AutoScroll = true;
            this.tabPagePeso.Controls.Add(this.label12);
            this.tabPagePeso.Controls.Add(this.label11);
            this.tabPagePeso.Controls.Add(this.label10);
            this.tabPagePeso.Controls.Add(pesoBrutoEmbalagemLabel);
            this.tabPagePeso.Controls.Add(this.pesoBrutoEmbalagemMTextBox);
            this.tabPagePeso.Controls.Add(pesoLiquidoUnidadeLabel);
            this.tabPagePeso.Controls.Add(this.pesoLiquidoUnidadeMTextBox);
            this.tabPagePeso.Location = new System.Drawing.Point(4, 22);
            this.tabPagePeso.Name = "tabPagePeso";
            this.tabPagePeso.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePeso.Size = new System.Drawing.Size(198, 187);
            this.tabPagePeso.TabIndex = 1;
            this.tabPagePeso.Text = "Peso";
            this.tabPagePeso.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.Dock = System.Windows.Forms.DockStyle.Top;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(3, 3);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(192, 12);
            this.label12.TabIndex = 90;
            this.label12.Text = "PESO em quilogramas";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(75, 107);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(116, 60);
            this.label11.TabIndex = 89;
            this.label11.Text = "(Peso bruto de uma \r\ncaixa. Não é necessário \r\npreencher esta informação \r\nse o pr" +
                "oduto não for \r\narmazenado em caixa.)";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(71, 50);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(71, 24);
            this.label10.TabIndex = 88;
            this.label10.Text = "(Peso líquido de \r\numa unidade)";
            // 
            // tabPageDimensoes
            // 
            this.tabPageDimensoes.Controls.Add(this.tabControlDimensoes);
            this.tabPageDimensoes.Location = new System.Drawing.Point(4, 22);
            this.tabPageDimensoes.Name = "tabPageDimensoes";
            this.tabPageDimensoes.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDimensoes.Size = new System.Drawing.Size(198, 187);
            this.tabPageDimensoes.TabIndex = 2;
            this.tabPageDimensoes.Text = "Dimensões";
            this.tabPageDimensoes.UseVisualStyleBackColor = true;
            // 
            // tabControlDimensoes
            // 
            this.tabControlDimensoes.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabControlDimensoes.Controls.Add(this.tabPageUn);
            this.tabControlDimensoes.Controls.Add(this.tabPageEB);
            this.tabControlDimensoes.Controls.Add(this.tabPageDP);
            this.tabControlDimensoes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlDimensoes.Location = new System.Drawing.Point(3, 3);
            this.tabControlDimensoes.Name = "tabControlDimensoes";
            this.tabControlDimensoes.SelectedIndex = 0;
            this.tabControlDimensoes.Size = new System.Drawing.Size(192, 181);
            this.tabControlDimensoes.TabIndex = 20;
            // 
            // tabPageUn
            // 
            this.tabPageUn.Controls.Add(this.label7);
            this.tabPageUn.Controls.Add(profundidadeUnidadeLabel);
            this.tabPageUn.Controls.Add(this.profundidadeUnidadeMTextBox);
            this.tabPageUn.Controls.Add(larguraUnidadeLabel);
            this.tabPageUn.Controls.Add(this.larguraUnidadeMTextBox);
            this.tabPageUn.Controls.Add(alturaUnidadeLabel);
            this.tabPageUn.Controls.Add(this.alturaUnidadeMTextBox);
            this.tabPageUn.Location = new System.Drawing.Point(4, 25);
            this.tabPageUn.Name = "tabPageUn";
            this.tabPageUn.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageUn.Size = new System.Drawing.Size(184, 152);
            this.tabPageUn.TabIndex = 0;
            this.tabPageUn.Text = "Unidade";
            this.tabPageUn.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.Dock = System.Windows.Forms.DockStyle.Top;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(3, 3);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(178, 12);
            this.label7.TabIndex = 89;
            this.label7.Text = "UNIDADE em centímetros";
            // 
            // tabPageEB
            // 
            this.tabPageEB.Controls.Add(this.label5);
            this.tabPageEB.Controls.Add(qtdEmbalagensLastroLabel);
            this.tabPageEB.Controls.Add(this.qtdEmbalagensLastroMTextBox);
            this.tabPageEB.Controls.Add(this.label8);
            this.tabPageEB.Controls.Add(profundidadeEmbalagemLabel);
            this.tabPageEB.Controls.Add(this.profundidadeEmbalagemMTextBox);
            this.tabPageEB.Controls.Add(larguraEmbalagemLabel);
            this.tabPageEB.Controls.Add(this.larguraEmbalagemMTextBox);
            this.tabPageEB.Controls.Add(alturaEmbalagemLabel);
            this.tabPageEB.Controls.Add(this.alturaEmbalagemMTextBox);
            this.tabPageEB.Location = new System.Drawing.Point(4, 25);
            this.tabPageEB.Name = "tabPageEB";
            this.tabPageEB.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEB.Size = new System.Drawing.Size(184, 152);
            this.tabPageEB.TabIndex = 1;
            this.tabPageEB.Text = "Caixa";
            this.tabPageEB.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(5, 97);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(176, 12);
            this.label5.TabIndex = 93;
            this.label5.Text = "LASTRO do palete";
            // 
            // label8
            // 
            this.label8.Dock = System.Windows.Forms.DockStyle.Top;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(3, 3);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(178, 12);
            this.label8.TabIndex = 90;
            this.label8.Text = "CAIXA em centímetros";
            // 
            // tabPageDP
            // 
            this.tabPageDP.Controls.Add(this.label9);
            this.tabPageDP.Controls.Add(profundidadeDisplayLabel);
            this.tabPageDP.Controls.Add(this.profundidadeDisplayMTextBox);
            this.tabPageDP.Controls.Add(larguraDisplayLabel);
            this.tabPageDP.Controls.Add(this.larguraDisplayMTextBox);
            this.tabPageDP.Controls.Add(alturaDisplayLabel);
            this.tabPageDP.Controls.Add(this.alturaDisplayMTextBox);
            this.tabPageDP.Location = new System.Drawing.Point(4, 25);
            this.tabPageDP.Name = "tabPageDP";
            this.tabPageDP.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDP.Size = new System.Drawing.Size(184, 152);
            this.tabPageDP.TabIndex = 2;
            this.tabPageDP.Text = "Display";
            this.tabPageDP.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.Dock = System.Windows.Forms.DockStyle.Top;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(3, 3);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(178, 12);
            this.label9.TabIndex = 90;
            this.label9.Text = "DISPLAY em centímetros";
            // 
            // tabPageAreas
            // 
            this.tabPageAreas.Controls.Add(this.ucDetalheAreas);
            this.tabPageAreas.Controls.Add(this.panel1);
            this.tabPageAreas.Location = new System.Drawing.Point(4, 4);
            this.tabPageAreas.Name = "tabPageAreas";
            this.tabPageAreas.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAreas.Size = new System.Drawing.Size(212, 219);
            this.tabPageAreas.TabIndex = 2;
            this.tabPageAreas.Text = "Áreas";
            this.tabPageAreas.UseVisualStyleBackColor = true;
            // 
            // ucDetalheAreas
            // 
            this.ucDetalheAreas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDetalheAreas.Location = new System.Drawing.Point(3, 24);
            this.ucDetalheAreas.Name = "ucDetalheAreas";
            this.ucDetalheAreas.Size = new System.Drawing.Size(206, 192);
            this.ucDetalheAreas.TabIndex = 3;
            this.ucDetalheAreas.SELRANEX_InserindoDetalhe += new Market.Base.Forms.ViewCollector.UserControls.Base.SELRANEX_InserindoDetalheEvent(this.ucDetalheAreas_SELRANEX_InserindoDetalhe);
            this.ucDetalheAreas.SELRANEX_ExcluindoDetalhe += new Market.Base.Forms.ViewCollector.UserControls.Base.SELRANEX_ExcluindoDetalheEvent(this.ucDetalheAreas_SELRANEX_ExcluindoDetalhe);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(206, 21);
            this.panel1.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(206, 18);
            this.label4.TabIndex = 0;
            this.label4.Text = "Áreas de armazenamento";
            // 
            // titulodepositoLabel
            // 
            this.titulodepositoLabel.AutoSize = true;
            this.titulodepositoLabel.Location = new System.Drawing.Point(7, 9);
            this.titulodepositoLabel.Name = "titulodepositoLabel";
            this.titulodepositoLabel.Size = new System.Drawing.Size(49, 13);
            this.titulodepositoLabel.TabIndex = 62;
            this.titulodepositoLabel.Tag = this.txtDsDeposito;
            this.titulodepositoLabel.Text = "Depósito";
            this.titulodepositoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDsDeposito
            // 
            this.txtDsDeposito.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.txtDsDeposito.ForeColor = System.Drawing.Color.Black;
            this.txtDsDeposito.LabelTitulo = this.titulodepositoLabel;
            this.txtDsDeposito.Location = new System.Drawing.Point(59, 6);
            this.txtDsDeposito.SELRANEX.AtributoSomenteLeitura = false;
            this.txtDsDeposito.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDsDeposito.SELRANEX.DesabilitarFocoAutomatico = false;
            this.txtDsDeposito.SELRANEX.DisplayFormat = "###,##0.00";
            this.txtDsDeposito.SELRANEX.Hint = "";
            this.txtDsDeposito.SELRANEX.LabelTitulo = this.titulodepositoLabel;
            this.txtDsDeposito.SELRANEX.MaxTextLength = 0;
            this.txtDsDeposito.SELRANEX.Obrigatorio = false;
            this.txtDsDeposito.SELRANEX.PKey = false;
            this.txtDsDeposito.SELRANEX.ProximoControleFocoAutomatico = null;
            this.txtDsDeposito.SELRANEX.SomenteLeitura = true;
            this.txtDsDeposito.SELRANEX.SomenteNumeros = false;
            this.txtDsDeposito.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.txtDsDeposito.SELRANEX.Titulo = "Depósito";
            this.txtDsDeposito.SELRANEX.ValorMaximo = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.txtDsDeposito.SELRANEX.ValorMinimo = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.txtDsDeposito.Name = "txtDsDeposito";
            this.txtDsDeposito.ReadOnly = true;
            this.txtDsDeposito.Size = new System.Drawing.Size(145, 20);
            this.txtDsDeposito.TabIndex = 0;
            this.txtDsDeposito.TabStop = false;
            // 
            // tbpCdBarras
            // 
            this.tbpCdBarras.Controls.Add(this.ucCollectorDetalheCdBarras);
            this.tbpCdBarras.Controls.Add(this.panel2);
            this.tbpCdBarras.Location = new System.Drawing.Point(4, 4);
            this.tbpCdBarras.Name = "tbpCdBarras";
            this.tbpCdBarras.Padding = new System.Windows.Forms.Padding(3);
            this.tbpCdBarras.Size = new System.Drawing.Size(212, 219);
            this.tbpCdBarras.TabIndex = 3;
            this.tbpCdBarras.Text = "C.Barras";
            this.tbpCdBarras.UseVisualStyleBackColor = true;
            // 
            // ucCollectorDetalheCdBarras
            // 
            this.ucCollectorDetalheCdBarras.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCollectorDetalheCdBarras.Location = new System.Drawing.Point(3, 23);
            this.ucCollectorDetalheCdBarras.Name = "ucCollectorDetalheCdBarras";
            this.ucCollectorDetalheCdBarras.Size = new System.Drawing.Size(206, 193);
            this.ucCollectorDetalheCdBarras.TabIndex = 4;
            this.ucCollectorDetalheCdBarras.SELRANEX_InserindoDetalhe += new Market.Base.Forms.ViewCollector.UserControls.Base.SELRANEX_InserindoDetalheEvent(this.ucCollectorDetalheCdBarras_SELRANEX_InserindoDetalhe);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label6);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(206, 20);
            this.panel2.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.label6.Dock = System.Windows.Forms.DockStyle.Top;
            this.label6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(206, 18);
            this.label6.TabIndex = 1;
            this.label6.Text = "Códigos de barras";
            // 
            // btnLimparSetor
            // 
            this.btnLimparSetor.Image = ((System.Drawing.Image)(resources.GetObject("btnLimparSetor.Image")));
            this.btnLimparSetor.Location = new System.Drawing.Point(172, 30);
            this.btnLimparSetor.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnLimparSetor.SELRANEXButton.ModoReduzido = true;
            this.btnLimparSetor.SELRANEXButton.Selecionado = false;
            this.btnLimparSetor.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.X;
            this.btnLimparSetor.Name = "btnLimparSetor";
            this.btnLimparSetor.Size = new System.Drawing.Size(32, 27);
            this.btnLimparSetor.TabIndex = 65;
            this.btnLimparSetor.UseVisualStyleBackColor = true;
            this.btnLimparSetor.Click += new System.EventHandler(this.btnLimparSetor_Click);
            // 
            // btnConsSetor
            // 
            this.btnConsSetor.Image = ((System.Drawing.Image)(resources.GetObject("btnConsSetor.Image")));
            this.btnConsSetor.Location = new System.Drawing.Point(137, 30);
            this.btnConsSetor.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnConsSetor.SELRANEXButton.ModoReduzido = true;
            this.btnConsSetor.SELRANEXButton.Selecionado = false;
            this.btnConsSetor.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Consultar;
            this.btnConsSetor.Name = "btnConsSetor";
            this.btnConsSetor.Size = new System.Drawing.Size(32, 27);
            this.btnConsSetor.TabIndex = 64;
            this.btnConsSetor.UseVisualStyleBackColor = true;
            this.btnConsSetor.Click += new System.EventHandler(this.btnConsSetor_Click);
            // 
            // btnLimparArmto
            // 
            this.btnLimparArmto.Image = ((System.Drawing.Image)(resources.GetObject("btnLimparArmto.Image")));
            this.btnLimparArmto.Location = new System.Drawing.Point(172, 61);
            this.btnLimparArmto.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnLimparArmto.SELRANEXButton.ModoReduzido = true;
            this.btnLimparArmto.SELRANEXButton.Selecionado = false;
            this.btnLimparArmto.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.X;
            this.btnLimparArmto.Name = "btnLimparArmto";
            this.btnLimparArmto.Size = new System.Drawing.Size(32, 27);
            this.btnLimparArmto.TabIndex = 69;
            this.btnLimparArmto.UseVisualStyleBackColor = true;
            this.btnLimparArmto.Click += new System.EventHandler(this.btnLimparArmto_Click);
            // 
            // btnConsArmto
            // 
            this.btnConsArmto.Image = ((System.Drawing.Image)(resources.GetObject("btnConsArmto.Image")));
            this.btnConsArmto.Location = new System.Drawing.Point(137, 61);
            this.btnConsArmto.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnConsArmto.SELRANEXButton.ModoReduzido = true;
            this.btnConsArmto.SELRANEXButton.Selecionado = false;
            this.btnConsArmto.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Consultar;
            this.btnConsArmto.Name = "btnConsArmto";
            this.btnConsArmto.Size = new System.Drawing.Size(32, 27);
            this.btnConsArmto.TabIndex = 68;
            this.btnConsArmto.UseVisualStyleBackColor = true;
            this.btnConsArmto.Click += new System.EventHandler(this.btnConsArmto_Click);
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(94, 156);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(110, 15);
            this.label13.TabIndex = 94;
            this.label13.Text = "(val.aceita na entrada)";
            // 
            // nrDiasMinimoValidadeAceitaLabel
            // 
            nrDiasMinimoValidadeAceitaLabel.AutoSize = true;
            nrDiasMinimoValidadeAceitaLabel.Location = new System.Drawing.Point(7, 154);
            nrDiasMinimoValidadeAceitaLabel.Name = "nrDiasMinimoValidadeAceitaLabel";
            nrDiasMinimoValidadeAceitaLabel.Size = new System.Drawing.Size(49, 13);
            nrDiasMinimoValidadeAceitaLabel.TabIndex = 92;
            nrDiasMinimoValidadeAceitaLabel.Tag = this.nrDiasMinimoValidadeAceitaMTextBox;
            nrDiasMinimoValidadeAceitaLabel.Text = "Dias Val.";
            nrDiasMinimoValidadeAceitaLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nrDiasMinimoValidadeAceitaMTextBox
            // 
            this.nrDiasMinimoValidadeAceitaMTextBox.BackColor = System.Drawing.Color.White;
            this.nrDiasMinimoValidadeAceitaMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "NrDiasMinimoValidadeAceita", true));
            this.nrDiasMinimoValidadeAceitaMTextBox.LabelTitulo = nrDiasMinimoValidadeAceitaLabel;
            this.nrDiasMinimoValidadeAceitaMTextBox.Location = new System.Drawing.Point(59, 151);
            this.nrDiasMinimoValidadeAceitaMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.nrDiasMinimoValidadeAceitaMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.nrDiasMinimoValidadeAceitaMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.nrDiasMinimoValidadeAceitaMTextBox.SELRANEX.DisplayFormat = "###,##0.00";
            this.nrDiasMinimoValidadeAceitaMTextBox.SELRANEX.Hint = "";
            this.nrDiasMinimoValidadeAceitaMTextBox.SELRANEX.LabelTitulo = nrDiasMinimoValidadeAceitaLabel;
            this.nrDiasMinimoValidadeAceitaMTextBox.SELRANEX.MaxTextLength = 0;
            this.nrDiasMinimoValidadeAceitaMTextBox.SELRANEX.Obrigatorio = false;
            this.nrDiasMinimoValidadeAceitaMTextBox.SELRANEX.PKey = false;
            this.nrDiasMinimoValidadeAceitaMTextBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.nrDiasMinimoValidadeAceitaMTextBox.SELRANEX.SomenteLeitura = false;
            this.nrDiasMinimoValidadeAceitaMTextBox.SELRANEX.SomenteNumeros = false;
            this.nrDiasMinimoValidadeAceitaMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.nrDiasMinimoValidadeAceitaMTextBox.SELRANEX.Titulo = "Dias Val.";
            this.nrDiasMinimoValidadeAceitaMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.nrDiasMinimoValidadeAceitaMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.nrDiasMinimoValidadeAceitaMTextBox.Name = "nrDiasMinimoValidadeAceitaMTextBox";
            this.nrDiasMinimoValidadeAceitaMTextBox.Size = new System.Drawing.Size(32, 20);
            this.nrDiasMinimoValidadeAceitaMTextBox.TabIndex = 5;
            // 
            // nrDiasValidadeCriticaLabel
            // 
            nrDiasValidadeCriticaLabel.AutoSize = true;
            nrDiasValidadeCriticaLabel.Location = new System.Drawing.Point(5, 180);
            nrDiasValidadeCriticaLabel.Name = "nrDiasValidadeCriticaLabel";
            nrDiasValidadeCriticaLabel.Size = new System.Drawing.Size(51, 13);
            nrDiasValidadeCriticaLabel.TabIndex = 94;
            nrDiasValidadeCriticaLabel.Tag = this.nrDiasValidadeCriticaMTextBox;
            nrDiasValidadeCriticaLabel.Text = "Dias Crít.";
            nrDiasValidadeCriticaLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nrDiasValidadeCriticaMTextBox
            // 
            this.nrDiasValidadeCriticaMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "NrDiasValidadeCritica", true));
            this.nrDiasValidadeCriticaMTextBox.LabelTitulo = nrDiasValidadeCriticaLabel;
            this.nrDiasValidadeCriticaMTextBox.Location = new System.Drawing.Point(59, 177);
            this.nrDiasValidadeCriticaMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.nrDiasValidadeCriticaMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.nrDiasValidadeCriticaMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.nrDiasValidadeCriticaMTextBox.SELRANEX.DisplayFormat = "###,##0.00";
            this.nrDiasValidadeCriticaMTextBox.SELRANEX.Hint = "";
            this.nrDiasValidadeCriticaMTextBox.SELRANEX.LabelTitulo = nrDiasValidadeCriticaLabel;
            this.nrDiasValidadeCriticaMTextBox.SELRANEX.MaxTextLength = 0;
            this.nrDiasValidadeCriticaMTextBox.SELRANEX.Obrigatorio = false;
            this.nrDiasValidadeCriticaMTextBox.SELRANEX.PKey = false;
            this.nrDiasValidadeCriticaMTextBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.nrDiasValidadeCriticaMTextBox.SELRANEX.SomenteLeitura = false;
            this.nrDiasValidadeCriticaMTextBox.SELRANEX.SomenteNumeros = false;
            this.nrDiasValidadeCriticaMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.nrDiasValidadeCriticaMTextBox.SELRANEX.Titulo = "Dias Crít.";
            this.nrDiasValidadeCriticaMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.nrDiasValidadeCriticaMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.nrDiasValidadeCriticaMTextBox.Name = "nrDiasValidadeCriticaMTextBox";
            this.nrDiasValidadeCriticaMTextBox.Size = new System.Drawing.Size(33, 20);
            this.nrDiasValidadeCriticaMTextBox.TabIndex = 6;
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(94, 179);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(110, 15);
            this.label14.TabIndex = 96;
            this.label14.Text = "(validade crítica)";
            // 
            // frmCadastroProdutoDeposito
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 318);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCadastroProdutoDeposito";
            this.Text = "Produto";
            ((System.ComponentModel.ISupportInitialize)(this.bdsPrincipal)).EndInit();
            this.pnlRodape.ResumeLayout(false);
            this.pnlTopo.ResumeLayout(false);
            this.pnlCabecalho.ResumeLayout(false);
            this.pnlCabecalho.PerformLayout();
            this.tabControlCentral.ResumeLayout(false);
            this.tabPagePrincipal.ResumeLayout(false);
            this.tabPagePrincipal.PerformLayout();
            this.tabPageProduto.ResumeLayout(false);
            this.tabControlProduto.ResumeLayout(false);
            this.tabPageGeral.ResumeLayout(false);
            this.tabPageGeral.PerformLayout();
            this.tabPagePeso.ResumeLayout(false);
            this.tabPagePeso.PerformLayout();
            this.tabPageDimensoes.ResumeLayout(false);
            this.tabControlDimensoes.ResumeLayout(false);
            this.tabPageUn.ResumeLayout(false);
            this.tabPageUn.PerformLayout();
            this.tabPageEB.ResumeLayout(false);
            this.tabPageEB.PerformLayout();
            this.tabPageDP.ResumeLayout(false);
            this.tabPageDP.PerformLayout();
            this.tabPageAreas.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tbpCdBarras.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Market.Base.Forms.Componentes.SELRANEXCombo.MComboBox nivelControleVencimentoMComboBox;
        private Market.Base.Forms.Componentes.SELRANEXCombo.MComboBox manuseioMComboBox;
        private System.Windows.Forms.TabPage tabPageProduto;
        private System.Windows.Forms.TabPage tabPageAreas;
        private System.Windows.Forms.Label titulodepositoLabel;
        private System.Windows.Forms.TabPage tbpCdBarras;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox txtDsDeposito;
        private Market.Base.Forms.Componentes.Button.MButton btnLimparArmto;
        private Market.Base.Forms.Componentes.Button.MButton btnConsArmto;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox dsTipoArmazenamentoMTextBox;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox dsSetorMTextBox;
        private Market.Base.Forms.Componentes.Button.MButton btnLimparSetor;
        private Market.Base.Forms.Componentes.Button.MButton btnConsSetor;
        private Market.Base.Forms.ViewCollector.UserControls.ucCollectorDetalheCadastro ucDetalheAreas;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label4;
        private Market.Base.Forms.ViewCollector.UserControls.ucCollectorDetalheCadastro ucCollectorDetalheCdBarras;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TabControl tabControlProduto;
        private System.Windows.Forms.TabPage tabPageGeral;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Market.Base.Forms.Componentes.Button.MButton btnLimparTE;
        private Market.Base.Forms.Componentes.Button.MButton btnConsTE;
        private System.Windows.Forms.Label numerolabel;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox numeroMTextBox;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox qPMTextBox;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox qDMTextBox;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox qEMTextBox;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox txtTE;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox nomeMTextBox;
        private System.Windows.Forms.TabPage tabPagePeso;
        private System.Windows.Forms.TabPage tabPageDimensoes;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox pesoBrutoEmbalagemMTextBox;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox pesoLiquidoUnidadeMTextBox;
        private System.Windows.Forms.TabControl tabControlDimensoes;
        private System.Windows.Forms.TabPage tabPageUn;
        private System.Windows.Forms.Label label7;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox profundidadeUnidadeMTextBox;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox larguraUnidadeMTextBox;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox alturaUnidadeMTextBox;
        private System.Windows.Forms.TabPage tabPageEB;
        private System.Windows.Forms.Label label8;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox profundidadeEmbalagemMTextBox;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox larguraEmbalagemMTextBox;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox alturaEmbalagemMTextBox;
        private System.Windows.Forms.TabPage tabPageDP;
        private System.Windows.Forms.Label label9;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox profundidadeDisplayMTextBox;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox larguraDisplayMTextBox;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox alturaDisplayMTextBox;
        private System.Windows.Forms.Label label5;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox qtdEmbalagensLastroMTextBox;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label14;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox nrDiasValidadeCriticaMTextBox;
        private System.Windows.Forms.Label label13;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox nrDiasMinimoValidadeAceitaMTextBox;
    }
}
