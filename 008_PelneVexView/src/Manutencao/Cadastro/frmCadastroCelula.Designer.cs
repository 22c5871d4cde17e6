namespace PelneVex.View.Manutencao.Cadastro
{
    partial class frmCadastroCelula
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
            System.Windows.Forms.Label dsTipoArmazenamentoLabel;
            System.Windows.Forms.Label dsSetorLabel;
            System.Windows.Forms.Label classificacaoGiroEstoqueLabel;
            System.Windows.Forms.Label profundidadeUnidadeLabel;
            System.Windows.Forms.Label larguraUnidadeLabel;
            System.Windows.Forms.Label alturaUnidadeLabel;
            System.Windows.Forms.Label codigoBarraLabel;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCadastroCelula));
            this.dsTipoArmazenamentoMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.dsSetorMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.classificacaoGiroEstoqueMComboBox = new Market.Base.Forms.Componentes.SELRANEXCombo.MComboBox();
            this.profundidadeUnidadeMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.larguraUnidadeMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.alturaUnidadeMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.codigoBarraMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.tabPageAreas = new System.Windows.Forms.TabPage();
            this.ucDetalheAreas = new Market.Base.Forms.ViewCollector.UserControls.ucCollectorDetalheCadastro();
            this.btnLimparArmto = new Market.Base.Forms.Componentes.Button.MButton();
            this.btnConsArmto = new Market.Base.Forms.Componentes.Button.MButton();
            this.btnLimparSetor = new Market.Base.Forms.Componentes.Button.MButton();
            this.btnConsSetor = new Market.Base.Forms.Componentes.Button.MButton();
            this.tabPageDimensões = new System.Windows.Forms.TabPage();
            this.label12 = new System.Windows.Forms.Label();
            this.aoAlcanceDasMaosMCheckBox = new Market.Base.Forms.Componentes.SELRANEXCheck.MCheckBox();
            this.ucEnderecoCelula = new PelneVex.View.UserControls.ucEnderecoCelula();
            this.maximoPaletesMNumericUpDown = new Market.Base.Forms.Componentes.SELRANEXNumericUpDown.MNumericUpDown();
            dsTipoArmazenamentoLabel = new System.Windows.Forms.Label();
            dsSetorLabel = new System.Windows.Forms.Label();
            classificacaoGiroEstoqueLabel = new System.Windows.Forms.Label();
            profundidadeUnidadeLabel = new System.Windows.Forms.Label();
            larguraUnidadeLabel = new System.Windows.Forms.Label();
            alturaUnidadeLabel = new System.Windows.Forms.Label();
            codigoBarraLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label maximoPaletesLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPrincipal)).BeginInit();
            this.pnlRodape.SuspendLayout();
            this.pnlTopo.SuspendLayout();
            this.pnlCabecalho.SuspendLayout();
            this.tabControlCentral.SuspendLayout();
            this.tabPagePrincipal.SuspendLayout();
            this.tabPageAreas.SuspendLayout();
            this.tabPageDimensões.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maximoPaletesMNumericUpDown)).BeginInit();
            this.SuspendLayout();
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
            this.tabControlCentral.Controls.Add(this.tabPageDimensões);
            this.tabControlCentral.Controls.Add(this.tabPageAreas);
            this.tabControlCentral.Controls.SetChildIndex(this.tabPageAreas, 0);
            this.tabControlCentral.Controls.SetChildIndex(this.tabPageDimensões, 0);
            this.tabControlCentral.Controls.SetChildIndex(this.tabPagePrincipal, 0);
            // 
            // tabPagePrincipal
            // 
            this.tabPagePrincipal.AutoScroll = true;
            this.tabPagePrincipal.Controls.Add(maximoPaletesLabel);
            this.tabPagePrincipal.Controls.Add(this.maximoPaletesMNumericUpDown);
            this.tabPagePrincipal.Controls.Add(codigoBarraLabel);
            this.tabPagePrincipal.Controls.Add(this.codigoBarraMTextBox);
            this.tabPagePrincipal.Controls.Add(this.aoAlcanceDasMaosMCheckBox);
            this.tabPagePrincipal.Controls.Add(classificacaoGiroEstoqueLabel);
            this.tabPagePrincipal.Controls.Add(this.classificacaoGiroEstoqueMComboBox);
            this.tabPagePrincipal.Controls.Add(this.ucEnderecoCelula);
            this.tabPagePrincipal.Controls.Add(this.btnLimparArmto);
            this.tabPagePrincipal.Controls.Add(this.btnConsArmto);
            this.tabPagePrincipal.Controls.Add(dsTipoArmazenamentoLabel);
            this.tabPagePrincipal.Controls.Add(this.dsTipoArmazenamentoMTextBox);
            this.tabPagePrincipal.Controls.Add(dsSetorLabel);
            this.tabPagePrincipal.Controls.Add(this.dsSetorMTextBox);
            this.tabPagePrincipal.Controls.Add(this.btnLimparSetor);
            this.tabPagePrincipal.Controls.Add(this.btnConsSetor);
            // 
            // dsTipoArmazenamentoLabel
            // 
            dsTipoArmazenamentoLabel.AutoSize = true;
            dsTipoArmazenamentoLabel.Location = new System.Drawing.Point(4, 121);
            dsTipoArmazenamentoLabel.Name = "dsTipoArmazenamentoLabel";
            dsTipoArmazenamentoLabel.Size = new System.Drawing.Size(39, 13);
            dsTipoArmazenamentoLabel.TabIndex = 73;
            dsTipoArmazenamentoLabel.Tag = this.dsTipoArmazenamentoMTextBox;
            dsTipoArmazenamentoLabel.Text = "Armzto";
            dsTipoArmazenamentoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dsTipoArmazenamentoMTextBox
            // 
            this.dsTipoArmazenamentoMTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.dsTipoArmazenamentoMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "DsTipoArmazenamento", true));
            this.dsTipoArmazenamentoMTextBox.LabelTitulo = dsTipoArmazenamentoLabel;
            this.dsTipoArmazenamentoMTextBox.Location = new System.Drawing.Point(46, 118);
            // 
            // 
            // 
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
            this.dsTipoArmazenamentoMTextBox.Size = new System.Drawing.Size(83, 20);
            this.dsTipoArmazenamentoMTextBox.TabIndex = 2;
            this.dsTipoArmazenamentoMTextBox.TabStop = false;
            // 
            // dsSetorLabel
            // 
            dsSetorLabel.AutoSize = true;
            dsSetorLabel.Location = new System.Drawing.Point(11, 94);
            dsSetorLabel.Name = "dsSetorLabel";
            dsSetorLabel.Size = new System.Drawing.Size(32, 13);
            dsSetorLabel.TabIndex = 71;
            dsSetorLabel.Tag = this.dsSetorMTextBox;
            dsSetorLabel.Text = "Setor";
            dsSetorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dsSetorMTextBox
            // 
            this.dsSetorMTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.dsSetorMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "DsSetor", true));
            this.dsSetorMTextBox.LabelTitulo = dsSetorLabel;
            this.dsSetorMTextBox.Location = new System.Drawing.Point(46, 91);
            // 
            // 
            // 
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
            this.dsSetorMTextBox.Size = new System.Drawing.Size(83, 20);
            this.dsSetorMTextBox.TabIndex = 1;
            this.dsSetorMTextBox.TabStop = false;
            // 
            // classificacaoGiroEstoqueLabel
            // 
            classificacaoGiroEstoqueLabel.AutoSize = true;
            classificacaoGiroEstoqueLabel.Location = new System.Drawing.Point(17, 172);
            classificacaoGiroEstoqueLabel.Name = "classificacaoGiroEstoqueLabel";
            classificacaoGiroEstoqueLabel.Size = new System.Drawing.Size(26, 13);
            classificacaoGiroEstoqueLabel.TabIndex = 78;
            classificacaoGiroEstoqueLabel.Tag = this.classificacaoGiroEstoqueMComboBox;
            classificacaoGiroEstoqueLabel.Text = "Giro";
            classificacaoGiroEstoqueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // classificacaoGiroEstoqueMComboBox
            // 
            this.classificacaoGiroEstoqueMComboBox.BackColor = System.Drawing.Color.White;
            this.classificacaoGiroEstoqueMComboBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "ClassificacaoGiroEstoque", true));
            this.classificacaoGiroEstoqueMComboBox.FieldBindingSource = null;
            this.classificacaoGiroEstoqueMComboBox.FormattingEnabled = true;
            this.classificacaoGiroEstoqueMComboBox.LabelTitulo = classificacaoGiroEstoqueLabel;
            this.classificacaoGiroEstoqueMComboBox.Location = new System.Drawing.Point(46, 169);
            // 
            // 
            // 
            this.classificacaoGiroEstoqueMComboBox.SELRANEX.AtributoSomenteLeitura = false;
            this.classificacaoGiroEstoqueMComboBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.classificacaoGiroEstoqueMComboBox.SELRANEX.Date = null;
            this.classificacaoGiroEstoqueMComboBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.classificacaoGiroEstoqueMComboBox.SELRANEX.DisplayFormat = "";
            this.classificacaoGiroEstoqueMComboBox.SELRANEX.Hint = "";
            this.classificacaoGiroEstoqueMComboBox.SELRANEX.LabelTitulo = classificacaoGiroEstoqueLabel;
            this.classificacaoGiroEstoqueMComboBox.SELRANEX.MaxTextLength = 0;
            this.classificacaoGiroEstoqueMComboBox.SELRANEX.Obrigatorio = false;
            this.classificacaoGiroEstoqueMComboBox.SELRANEX.PKey = false;
            this.classificacaoGiroEstoqueMComboBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.classificacaoGiroEstoqueMComboBox.SELRANEX.SomenteLeitura = false;
            this.classificacaoGiroEstoqueMComboBox.SELRANEX.SomenteNumeros = false;
            this.classificacaoGiroEstoqueMComboBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.classificacaoGiroEstoqueMComboBox.SELRANEX.Titulo = "Giro";
            this.classificacaoGiroEstoqueMComboBox.SELRANEX.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.classificacaoGiroEstoqueMComboBox.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.classificacaoGiroEstoqueMComboBox.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.classificacaoGiroEstoqueMComboBox.Name = "classificacaoGiroEstoqueMComboBox";
            this.classificacaoGiroEstoqueMComboBox.Size = new System.Drawing.Size(156, 21);
            this.classificacaoGiroEstoqueMComboBox.TabIndex = 4;
            // 
            // profundidadeUnidadeLabel
            // 
            profundidadeUnidadeLabel.AutoSize = true;
            profundidadeUnidadeLabel.Location = new System.Drawing.Point(6, 82);
            profundidadeUnidadeLabel.Name = "profundidadeUnidadeLabel";
            profundidadeUnidadeLabel.Size = new System.Drawing.Size(70, 13);
            profundidadeUnidadeLabel.TabIndex = 97;
            profundidadeUnidadeLabel.Tag = this.profundidadeUnidadeMTextBox;
            profundidadeUnidadeLabel.Text = "Profundidade";
            profundidadeUnidadeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // profundidadeUnidadeMTextBox
            // 
            this.profundidadeUnidadeMTextBox.BackColor = System.Drawing.Color.White;
            this.profundidadeUnidadeMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "Profundidade", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "###,##0.000"));
            this.profundidadeUnidadeMTextBox.LabelTitulo = profundidadeUnidadeLabel;
            this.profundidadeUnidadeMTextBox.Location = new System.Drawing.Point(79, 79);
            // 
            // 
            // 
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
            this.profundidadeUnidadeMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Numerico;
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
            larguraUnidadeLabel.Location = new System.Drawing.Point(33, 57);
            larguraUnidadeLabel.Name = "larguraUnidadeLabel";
            larguraUnidadeLabel.Size = new System.Drawing.Size(43, 13);
            larguraUnidadeLabel.TabIndex = 96;
            larguraUnidadeLabel.Tag = this.larguraUnidadeMTextBox;
            larguraUnidadeLabel.Text = "Largura";
            larguraUnidadeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // larguraUnidadeMTextBox
            // 
            this.larguraUnidadeMTextBox.BackColor = System.Drawing.Color.White;
            this.larguraUnidadeMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "Largura", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "###,##0.000"));
            this.larguraUnidadeMTextBox.LabelTitulo = larguraUnidadeLabel;
            this.larguraUnidadeMTextBox.Location = new System.Drawing.Point(79, 54);
            // 
            // 
            // 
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
            this.larguraUnidadeMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Numerico;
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
            alturaUnidadeLabel.Location = new System.Drawing.Point(42, 31);
            alturaUnidadeLabel.Name = "alturaUnidadeLabel";
            alturaUnidadeLabel.Size = new System.Drawing.Size(34, 13);
            alturaUnidadeLabel.TabIndex = 92;
            alturaUnidadeLabel.Tag = this.alturaUnidadeMTextBox;
            alturaUnidadeLabel.Text = "Altura";
            alturaUnidadeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // alturaUnidadeMTextBox
            // 
            this.alturaUnidadeMTextBox.BackColor = System.Drawing.Color.White;
            this.alturaUnidadeMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "Altura", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "###,##0.000"));
            this.alturaUnidadeMTextBox.LabelTitulo = alturaUnidadeLabel;
            this.alturaUnidadeMTextBox.Location = new System.Drawing.Point(79, 28);
            // 
            // 
            // 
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
            this.alturaUnidadeMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Numerico;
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
            // codigoBarraLabel
            // 
            codigoBarraLabel.AutoSize = true;
            codigoBarraLabel.Location = new System.Drawing.Point(1, 68);
            codigoBarraLabel.Name = "codigoBarraLabel";
            codigoBarraLabel.Size = new System.Drawing.Size(42, 13);
            codigoBarraLabel.TabIndex = 79;
            codigoBarraLabel.Tag = this.codigoBarraMTextBox;
            codigoBarraLabel.Text = "C.Barra";
            codigoBarraLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // codigoBarraMTextBox
            // 
            this.codigoBarraMTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.codigoBarraMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "CodigoBarra", true));
            this.codigoBarraMTextBox.LabelTitulo = codigoBarraLabel;
            this.codigoBarraMTextBox.Location = new System.Drawing.Point(46, 65);
            // 
            // 
            // 
            this.codigoBarraMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.codigoBarraMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.codigoBarraMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.codigoBarraMTextBox.SELRANEX.DisplayFormat = "###,##0.00";
            this.codigoBarraMTextBox.SELRANEX.Hint = "";
            this.codigoBarraMTextBox.SELRANEX.LabelTitulo = codigoBarraLabel;
            this.codigoBarraMTextBox.SELRANEX.MaxTextLength = 0;
            this.codigoBarraMTextBox.SELRANEX.Obrigatorio = false;
            this.codigoBarraMTextBox.SELRANEX.PKey = false;
            this.codigoBarraMTextBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.codigoBarraMTextBox.SELRANEX.SomenteLeitura = true;
            this.codigoBarraMTextBox.SELRANEX.SomenteNumeros = false;
            this.codigoBarraMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.codigoBarraMTextBox.SELRANEX.Titulo = "C.Barra";
            this.codigoBarraMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.codigoBarraMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.codigoBarraMTextBox.Name = "codigoBarraMTextBox";
            this.codigoBarraMTextBox.ReadOnly = true;
            this.codigoBarraMTextBox.Size = new System.Drawing.Size(156, 20);
            this.codigoBarraMTextBox.TabIndex = 0;
            this.codigoBarraMTextBox.TabStop = false;
            // 
            // tabPageAreas
            // 
            this.tabPageAreas.Controls.Add(this.ucDetalheAreas);
            this.tabPageAreas.Location = new System.Drawing.Point(4, 4);
            this.tabPageAreas.Name = "tabPageAreas";
            this.tabPageAreas.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAreas.Size = new System.Drawing.Size(212, 219);
            this.tabPageAreas.TabIndex = 1;
            this.tabPageAreas.Text = "Áreas";
            this.tabPageAreas.UseVisualStyleBackColor = true;
            // 
            // ucDetalheAreas
            // 
            this.ucDetalheAreas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDetalheAreas.Location = new System.Drawing.Point(3, 3);
            this.ucDetalheAreas.Name = "ucDetalheAreas";
            this.ucDetalheAreas.Size = new System.Drawing.Size(206, 213);
            this.ucDetalheAreas.TabIndex = 2;
            this.ucDetalheAreas.SELRANEX_InserindoDetalhe += new Market.Base.Forms.ViewCollector.UserControls.Base.SELRANEX_InserindoDetalheEvent(this.ucDetalheAreas_SELRANEX_InserindoDetalhe);
            this.ucDetalheAreas.SELRANEX_ExcluindoDetalhe += new Market.Base.Forms.ViewCollector.UserControls.Base.SELRANEX_ExcluindoDetalheEvent(this.ucDetalheAreas_SELRANEX_ExcluindoDetalhe);
            // 
            // btnLimparArmto
            // 
            this.btnLimparArmto.Image = ((System.Drawing.Image)(resources.GetObject("btnLimparArmto.Image")));
            this.btnLimparArmto.Location = new System.Drawing.Point(169, 115);
            this.btnLimparArmto.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnLimparArmto.SELRANEXButton.ModoReduzido = true;
            this.btnLimparArmto.SELRANEXButton.Selecionado = false;
            this.btnLimparArmto.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.X;
            this.btnLimparArmto.Name = "btnLimparArmto";
            this.btnLimparArmto.Size = new System.Drawing.Size(32, 27);
            this.btnLimparArmto.TabIndex = 5;
            this.btnLimparArmto.UseVisualStyleBackColor = true;
            this.btnLimparArmto.Click += new System.EventHandler(this.btnLimparArmto_Click);
            // 
            // btnConsArmto
            // 
            this.btnConsArmto.Image = ((System.Drawing.Image)(resources.GetObject("btnConsArmto.Image")));
            this.btnConsArmto.Location = new System.Drawing.Point(134, 115);
            this.btnConsArmto.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnConsArmto.SELRANEXButton.ModoReduzido = true;
            this.btnConsArmto.SELRANEXButton.Selecionado = false;
            this.btnConsArmto.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Consultar;
            this.btnConsArmto.Name = "btnConsArmto";
            this.btnConsArmto.Size = new System.Drawing.Size(32, 27);
            this.btnConsArmto.TabIndex = 4;
            this.btnConsArmto.UseVisualStyleBackColor = true;
            this.btnConsArmto.Click += new System.EventHandler(this.btnConsArmto_Click);
            // 
            // btnLimparSetor
            // 
            this.btnLimparSetor.Image = ((System.Drawing.Image)(resources.GetObject("btnLimparSetor.Image")));
            this.btnLimparSetor.Location = new System.Drawing.Point(169, 88);
            this.btnLimparSetor.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnLimparSetor.SELRANEXButton.ModoReduzido = true;
            this.btnLimparSetor.SELRANEXButton.Selecionado = false;
            this.btnLimparSetor.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.X;
            this.btnLimparSetor.Name = "btnLimparSetor";
            this.btnLimparSetor.Size = new System.Drawing.Size(32, 27);
            this.btnLimparSetor.TabIndex = 2;
            this.btnLimparSetor.UseVisualStyleBackColor = true;
            this.btnLimparSetor.Click += new System.EventHandler(this.btnLimparSetor_Click);
            // 
            // btnConsSetor
            // 
            this.btnConsSetor.Image = ((System.Drawing.Image)(resources.GetObject("btnConsSetor.Image")));
            this.btnConsSetor.Location = new System.Drawing.Point(134, 88);
            this.btnConsSetor.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnConsSetor.SELRANEXButton.ModoReduzido = true;
            this.btnConsSetor.SELRANEXButton.Selecionado = false;
            this.btnConsSetor.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Consultar;
            this.btnConsSetor.Name = "btnConsSetor";
            this.btnConsSetor.Size = new System.Drawing.Size(32, 27);
            this.btnConsSetor.TabIndex = 1;
            this.btnConsSetor.UseVisualStyleBackColor = true;
            this.btnConsSetor.Click += new System.EventHandler(this.btnConsSetor_Click);
            // 
            // tabPageDimensões
            // 
            this.tabPageDimensões.Controls.Add(profundidadeUnidadeLabel);
            this.tabPageDimensões.Controls.Add(this.profundidadeUnidadeMTextBox);
            this.tabPageDimensões.Controls.Add(larguraUnidadeLabel);
            this.tabPageDimensões.Controls.Add(this.larguraUnidadeMTextBox);
            this.tabPageDimensões.Controls.Add(alturaUnidadeLabel);
            this.tabPageDimensões.Controls.Add(this.alturaUnidadeMTextBox);
            this.tabPageDimensões.Controls.Add(this.label12);
            this.tabPageDimensões.Location = new System.Drawing.Point(4, 4);
            this.tabPageDimensões.Name = "tabPageDimensões";
            this.tabPageDimensões.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDimensões.Size = new System.Drawing.Size(212, 219);
            this.tabPageDimensões.TabIndex = 2;
            this.tabPageDimensões.Text = "Dimensões";
            this.tabPageDimensões.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.Dock = System.Windows.Forms.DockStyle.Top;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(3, 3);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(206, 12);
            this.label12.TabIndex = 91;
            this.label12.Text = "DIMENSÕES  em centímetros";
            // 
            // aoAlcanceDasMaosMCheckBox
            // 
            this.aoAlcanceDasMaosMCheckBox.AutoSize = true;
            this.aoAlcanceDasMaosMCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bdsPrincipal, "AoAlcanceDasMaos", true));
            this.aoAlcanceDasMaosMCheckBox.Location = new System.Drawing.Point(46, 195);
            // 
            // 
            // 
            this.aoAlcanceDasMaosMCheckBox.SELRANEX.AtributoSomenteLeitura = false;
            this.aoAlcanceDasMaosMCheckBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.aoAlcanceDasMaosMCheckBox.SELRANEX.Date = null;
            this.aoAlcanceDasMaosMCheckBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.aoAlcanceDasMaosMCheckBox.SELRANEX.DisplayFormat = "";
            this.aoAlcanceDasMaosMCheckBox.SELRANEX.Hint = "";
            this.aoAlcanceDasMaosMCheckBox.SELRANEX.LabelTitulo = null;
            this.aoAlcanceDasMaosMCheckBox.SELRANEX.MaxTextLength = 0;
            this.aoAlcanceDasMaosMCheckBox.SELRANEX.Obrigatorio = false;
            this.aoAlcanceDasMaosMCheckBox.SELRANEX.PKey = false;
            this.aoAlcanceDasMaosMCheckBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.aoAlcanceDasMaosMCheckBox.SELRANEX.SomenteLeitura = false;
            this.aoAlcanceDasMaosMCheckBox.SELRANEX.SomenteNumeros = false;
            this.aoAlcanceDasMaosMCheckBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.aoAlcanceDasMaosMCheckBox.SELRANEX.Titulo = "Nível ao alcance das mãos";
            this.aoAlcanceDasMaosMCheckBox.SELRANEX.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.aoAlcanceDasMaosMCheckBox.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.aoAlcanceDasMaosMCheckBox.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.aoAlcanceDasMaosMCheckBox.Name = "aoAlcanceDasMaosMCheckBox";
            this.aoAlcanceDasMaosMCheckBox.Size = new System.Drawing.Size(156, 17);
            this.aoAlcanceDasMaosMCheckBox.TabIndex = 5;
            this.aoAlcanceDasMaosMCheckBox.Text = "Nível ao alcance das mãos";
            this.aoAlcanceDasMaosMCheckBox.UseVisualStyleBackColor = true;
            // 
            // ucEnderecoCelula
            // 
            this.ucEnderecoCelula.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ucEnderecoCelula.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucEnderecoCelula.Location = new System.Drawing.Point(3, 3);
            this.ucEnderecoCelula.Name = "ucEnderecoCelula";
            this.ucEnderecoCelula.Size = new System.Drawing.Size(206, 57);
            this.ucEnderecoCelula.TabIndex = 78;
            // 
            // maximoPaletesLabel
            // 
            maximoPaletesLabel.AutoSize = true;
            maximoPaletesLabel.Location = new System.Drawing.Point(0, 146);
            maximoPaletesLabel.Name = "maximoPaletesLabel";
            maximoPaletesLabel.Size = new System.Drawing.Size(43, 13);
            maximoPaletesLabel.TabIndex = 80;
            maximoPaletesLabel.Tag = this.maximoPaletesMNumericUpDown;
            maximoPaletesLabel.Text = "Máx.PL";
            maximoPaletesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // maximoPaletesMNumericUpDown
            // 
            this.maximoPaletesMNumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bdsPrincipal, "MaximoPaletes", true));
            this.maximoPaletesMNumericUpDown.InterceptArrowKeys = false;
            this.maximoPaletesMNumericUpDown.LabelTitulo = maximoPaletesLabel;
            this.maximoPaletesMNumericUpDown.Location = new System.Drawing.Point(46, 143);
            // 
            // 
            // 
            this.maximoPaletesMNumericUpDown.SELRANEX.AtributoSomenteLeitura = false;
            this.maximoPaletesMNumericUpDown.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.maximoPaletesMNumericUpDown.SELRANEX.DesabilitarFocoAutomatico = false;
            this.maximoPaletesMNumericUpDown.SELRANEX.DisplayFormat = "";
            this.maximoPaletesMNumericUpDown.SELRANEX.Hint = "";
            this.maximoPaletesMNumericUpDown.SELRANEX.LabelTitulo = maximoPaletesLabel;
            this.maximoPaletesMNumericUpDown.SELRANEX.MaxTextLength = 0;
            this.maximoPaletesMNumericUpDown.SELRANEX.Obrigatorio = false;
            this.maximoPaletesMNumericUpDown.SELRANEX.PKey = false;
            this.maximoPaletesMNumericUpDown.SELRANEX.ProximoControleFocoAutomatico = null;
            this.maximoPaletesMNumericUpDown.SELRANEX.SomenteLeitura = false;
            this.maximoPaletesMNumericUpDown.SELRANEX.SomenteNumeros = false;
            this.maximoPaletesMNumericUpDown.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Numerico;
            this.maximoPaletesMNumericUpDown.SELRANEX.Titulo = "Máx.PL";
            this.maximoPaletesMNumericUpDown.SELRANEX.ValorMaximo = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.maximoPaletesMNumericUpDown.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.maximoPaletesMNumericUpDown.Name = "maximoPaletesMNumericUpDown";
            this.maximoPaletesMNumericUpDown.Size = new System.Drawing.Size(68, 20);
            this.maximoPaletesMNumericUpDown.TabIndex = 3;
            this.maximoPaletesMNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // frmCadastroCelula
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCadastroCelula";
            this.Text = "frmCadastroCelula";
            ((System.ComponentModel.ISupportInitialize)(this.bdsPrincipal)).EndInit();
            this.pnlRodape.ResumeLayout(false);
            this.pnlTopo.ResumeLayout(false);
            this.pnlCabecalho.ResumeLayout(false);
            this.pnlCabecalho.PerformLayout();
            this.tabControlCentral.ResumeLayout(false);
            this.tabPagePrincipal.ResumeLayout(false);
            this.tabPagePrincipal.PerformLayout();
            this.tabPageAreas.ResumeLayout(false);
            this.tabPageDimensões.ResumeLayout(false);
            this.tabPageDimensões.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maximoPaletesMNumericUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabPage tabPageAreas;
        private Market.Base.Forms.ViewCollector.UserControls.ucCollectorDetalheCadastro ucDetalheAreas;
        private Market.Base.Forms.Componentes.Button.MButton btnLimparArmto;
        private Market.Base.Forms.Componentes.Button.MButton btnConsArmto;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox dsTipoArmazenamentoMTextBox;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox dsSetorMTextBox;
        private Market.Base.Forms.Componentes.Button.MButton btnLimparSetor;
        private Market.Base.Forms.Componentes.Button.MButton btnConsSetor;
        private UserControls.ucEnderecoCelula ucEnderecoCelula;
        private Market.Base.Forms.Componentes.SELRANEXCombo.MComboBox classificacaoGiroEstoqueMComboBox;
        private System.Windows.Forms.TabPage tabPageDimensões;
        private System.Windows.Forms.Label label12;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox profundidadeUnidadeMTextBox;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox larguraUnidadeMTextBox;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox alturaUnidadeMTextBox;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox codigoBarraMTextBox;
        private Market.Base.Forms.Componentes.SELRANEXCheck.MCheckBox aoAlcanceDasMaosMCheckBox;
        private Market.Base.Forms.Componentes.SELRANEXNumericUpDown.MNumericUpDown maximoPaletesMNumericUpDown;
    }
}
