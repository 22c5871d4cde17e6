namespace Market.Base.Forms.View.Acesso
{
    partial class frmCadastroUsuario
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
            System.Windows.Forms.Label label3;
            System.Windows.Forms.Label label4;
            System.Windows.Forms.Label label5;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCadastroUsuario));
            this.lojaMTextBoxLookup = new Market.Base.Forms.Componentes.SELRANEXLookup.MTextBoxLookup();
            this.loginMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.dataDesativacaoMTextBoxDate = new Market.Base.Forms.Componentes.SELRANEXDate.MTextBoxDate();
            this.codigoMTextBoxSearch = new Market.Base.Forms.Componentes.SELRANEXSearch.MTextBoxSearch();
            this.label1 = new System.Windows.Forms.Label();
            this.nomeMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPagePermissoes = new System.Windows.Forms.TabPage();
            this.ucPermissaoSistema = new Market.Base.Forms.View.UserControls.Detalhe.ucPermissaoSistema();
            this.tabPageAreas = new System.Windows.Forms.TabPage();
            this.ucDetalheCadastroAreas = new Market.Base.Forms.View.UserControls.Detalhe.ucDetalheCadastro();
            this.ucDetalheCadastroGrupos = new Market.Base.Forms.View.UserControls.Detalhe.ucDetalheCadastro();
            this.tabPageDeposito = new System.Windows.Forms.TabPage();
            this.ucDetalheCadastroDeposito = new Market.Base.Forms.View.UserControls.Detalhe.ucDetalheCadastro();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            this.tbcDetalhe.SuspendLayout();
            this.tbpDetalheInicial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPrincipal)).BeginInit();
            this.pnlOpcoes.SuspendLayout();
            this.tabPagePermissoes.SuspendLayout();
            this.tabPageAreas.SuspendLayout();
            this.tabPageDeposito.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbcDetalhe
            // 
            this.tbcDetalhe.Controls.Add(this.tabPageDeposito);
            this.tbcDetalhe.Controls.Add(this.tabPageAreas);
            this.tbcDetalhe.Controls.Add(this.tabPagePermissoes);
            this.tbcDetalhe.Location = new System.Drawing.Point(0, 115);
            this.tbcDetalhe.Size = new System.Drawing.Size(575, 223);
            this.tbcDetalhe.TabIndex = 7;
            this.tbcDetalhe.Controls.SetChildIndex(this.tabPagePermissoes, 0);
            this.tbcDetalhe.Controls.SetChildIndex(this.tabPageAreas, 0);
            this.tbcDetalhe.Controls.SetChildIndex(this.tabPageDeposito, 0);
            this.tbcDetalhe.Controls.SetChildIndex(this.tbpDetalheInicial, 0);
            // 
            // tbpDetalheInicial
            // 
            this.tbpDetalheInicial.Controls.Add(this.ucDetalheCadastroGrupos);
            this.tbpDetalheInicial.Size = new System.Drawing.Size(567, 197);
            this.tbpDetalheInicial.Text = "Grupos do usuário";
            // 
            // btnExcluir
            // 
            this.btnExcluir.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnExcluir.SELRANEXButton.ModoReduzido = false;
            this.btnExcluir.SELRANEXButton.Selecionado = false;
            this.btnExcluir.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Excluir;
            this.btnExcluir.TabIndex = 2;
            // 
            // btnAjuda
            // 
            this.btnAjuda.SELRANEXButton.DesabilitaAutomatico = false;
            this.btnAjuda.SELRANEXButton.ModoReduzido = true;
            this.btnAjuda.SELRANEXButton.Selecionado = false;
            this.btnAjuda.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Ajuda;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(467, 7);
            this.btnCancelar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnCancelar.SELRANEXButton.ModoReduzido = false;
            this.btnCancelar.SELRANEXButton.Selecionado = false;
            this.btnCancelar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Cancelar;
            this.btnCancelar.TabIndex = 1;
            // 
            // btnGravar
            // 
            this.btnGravar.Location = new System.Drawing.Point(363, 7);
            this.btnGravar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnGravar.SELRANEXButton.ModoReduzido = false;
            this.btnGravar.SELRANEXButton.Selecionado = false;
            this.btnGravar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Gravar;
            this.btnGravar.TabIndex = 0;
            // 
            // pnlOpcoes
            // 
            this.pnlOpcoes.Location = new System.Drawing.Point(0, 338);
            this.pnlOpcoes.Size = new System.Drawing.Size(575, 41);
            this.pnlOpcoes.TabIndex = 8;
            // 
            // btnClonar
            // 
            this.btnClonar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnClonar.SELRANEXButton.ModoReduzido = false;
            this.btnClonar.SELRANEXButton.Selecionado = false;
            this.btnClonar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Copiar;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(48, 41);
            label3.Name = "lojaLabel";
            label3.Size = new System.Drawing.Size(27, 13);
            label3.TabIndex = 7;
            label3.Tag = this.lojaMTextBoxLookup;
            label3.Text = "Loja";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lojaMTextBoxLookup
            // 
            this.lojaMTextBoxLookup.BackColor = System.Drawing.Color.White;
            this.lojaMTextBoxLookup.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "Loja", true));
            this.lojaMTextBoxLookup.LabelTitulo = label3;
            this.lojaMTextBoxLookup.Location = new System.Drawing.Point(78, 38);
            this.lojaMTextBoxLookup.SELRANEX.AtributoSomenteLeitura = false;
            this.lojaMTextBoxLookup.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.lojaMTextBoxLookup.SELRANEX.DesabilitarFocoAutomatico = false;
            this.lojaMTextBoxLookup.SELRANEX.DisplayFormat = "###,##0.00";
            this.lojaMTextBoxLookup.SELRANEX.Hint = "";
            this.lojaMTextBoxLookup.SELRANEX.LabelTitulo = label3;
            this.lojaMTextBoxLookup.SELRANEX.MaxTextLength = 32767;
            this.lojaMTextBoxLookup.SELRANEX.Obrigatorio = false;
            this.lojaMTextBoxLookup.SELRANEX.PKey = false;
            this.lojaMTextBoxLookup.SELRANEX.ProximoControleFocoAutomatico = null;
            this.lojaMTextBoxLookup.SELRANEX.SomenteLeitura = false;
            this.lojaMTextBoxLookup.SELRANEX.SomenteNumeros = false;
            this.lojaMTextBoxLookup.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.lojaMTextBoxLookup.SELRANEX.Titulo = "Loja";
            this.lojaMTextBoxLookup.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.lojaMTextBoxLookup.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.lojaMTextBoxLookup.SELRANEXCons.CampoRetorno = "";
            this.lojaMTextBoxLookup.SELRANEXCons.ConsultarAutomaticamente = false;
            this.lojaMTextBoxLookup.SELRANEXCons.TypeFrmConsulta = null;
            this.lojaMTextBoxLookup.SELRANEXLookup.LookupTexto = "";
            this.lojaMTextBoxLookup.SELRANEXLookup.WidthLookup = 200;
            this.lojaMTextBoxLookup.Name = "lojaMTextBoxLookup";
            this.lojaMTextBoxLookup.Size = new System.Drawing.Size(278, 20);
            this.lojaMTextBoxLookup.TabIndex = 1;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(42, 92);
            label4.Name = "loginLabel";
            label4.Size = new System.Drawing.Size(33, 13);
            label4.TabIndex = 9;
            label4.Tag = this.loginMTextBox;
            label4.Text = "Login";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // loginMTextBox
            // 
            this.loginMTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.loginMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "Login", true));
            this.loginMTextBox.LabelTitulo = label4;
            this.loginMTextBox.Location = new System.Drawing.Point(78, 89);
            this.loginMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.loginMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.loginMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.loginMTextBox.SELRANEX.DisplayFormat = "###,##0.00";
            this.loginMTextBox.SELRANEX.Hint = "";
            this.loginMTextBox.SELRANEX.LabelTitulo = label4;
            this.loginMTextBox.SELRANEX.MaxTextLength = 32767;
            this.loginMTextBox.SELRANEX.Obrigatorio = false;
            this.loginMTextBox.SELRANEX.PKey = false;
            this.loginMTextBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.loginMTextBox.SELRANEX.SomenteLeitura = true;
            this.loginMTextBox.SELRANEX.SomenteNumeros = false;
            this.loginMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.loginMTextBox.SELRANEX.Titulo = "Login";
            this.loginMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.loginMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.loginMTextBox.Name = "loginMTextBox";
            this.loginMTextBox.ReadOnly = true;
            this.loginMTextBox.Size = new System.Drawing.Size(100, 20);
            this.loginMTextBox.TabIndex = 3;
            this.loginMTextBox.TabStop = false;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(368, 18);
            label5.Name = "dataDesativacaoLabel";
            label5.Size = new System.Drawing.Size(81, 13);
            label5.TabIndex = 13;
            label5.Tag = this.dataDesativacaoMTextBoxDate;
            label5.Text = "Dt.Desativação";
            label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dataDesativacaoMTextBoxDate
            // 
            this.dataDesativacaoMTextBoxDate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.dataDesativacaoMTextBoxDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "DataDesativacao", true));
            this.dataDesativacaoMTextBoxDate.LabelTitulo = label5;
            this.dataDesativacaoMTextBoxDate.Location = new System.Drawing.Point(452, 15);
            this.dataDesativacaoMTextBoxDate.Mask = "00/00/0000";
            this.dataDesativacaoMTextBoxDate.SELRANEX.AtributoSomenteLeitura = false;
            this.dataDesativacaoMTextBoxDate.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dataDesativacaoMTextBoxDate.SELRANEX.DesabilitarFocoAutomatico = false;
            this.dataDesativacaoMTextBoxDate.SELRANEX.DisplayFormat = "###,##0.00";
            this.dataDesativacaoMTextBoxDate.SELRANEX.Hint = "";
            this.dataDesativacaoMTextBoxDate.SELRANEX.LabelTitulo = label5;
            this.dataDesativacaoMTextBoxDate.SELRANEX.MaxTextLength = 32767;
            this.dataDesativacaoMTextBoxDate.SELRANEX.Obrigatorio = false;
            this.dataDesativacaoMTextBoxDate.SELRANEX.PKey = false;
            this.dataDesativacaoMTextBoxDate.SELRANEX.ProximoControleFocoAutomatico = null;
            this.dataDesativacaoMTextBoxDate.SELRANEX.SomenteLeitura = true;
            this.dataDesativacaoMTextBoxDate.SELRANEX.SomenteNumeros = false;
            this.dataDesativacaoMTextBoxDate.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.dataDesativacaoMTextBoxDate.SELRANEX.Titulo = "Dt.Desativação";
            this.dataDesativacaoMTextBoxDate.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dataDesativacaoMTextBoxDate.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dataDesativacaoMTextBoxDate.Name = "dataDesativacaoMTextBoxDate";
            this.dataDesativacaoMTextBoxDate.PromptChar = ' ';
            this.dataDesativacaoMTextBoxDate.ReadOnly = true;
            this.dataDesativacaoMTextBoxDate.Size = new System.Drawing.Size(112, 20);
            this.dataDesativacaoMTextBoxDate.TabIndex = 5;
            this.dataDesativacaoMTextBoxDate.TabStop = false;
            // 
            // codigoMTextBoxSearch
            // 
            this.codigoMTextBoxSearch.BackColor = System.Drawing.Color.White;
            this.codigoMTextBoxSearch.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "Codigo", true));
            this.codigoMTextBoxSearch.LabelTitulo = null;
            this.codigoMTextBoxSearch.Location = new System.Drawing.Point(78, 12);
            this.codigoMTextBoxSearch.SELRANEX.AtributoSomenteLeitura = false;
            this.codigoMTextBoxSearch.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.codigoMTextBoxSearch.SELRANEX.DesabilitarFocoAutomatico = false;
            this.codigoMTextBoxSearch.SELRANEX.DisplayFormat = "###,##0.00";
            this.codigoMTextBoxSearch.SELRANEX.Hint = "";
            this.codigoMTextBoxSearch.SELRANEX.LabelTitulo = null;
            this.codigoMTextBoxSearch.SELRANEX.MaxTextLength = 32767;
            this.codigoMTextBoxSearch.SELRANEX.Obrigatorio = false;
            this.codigoMTextBoxSearch.SELRANEX.PKey = false;
            this.codigoMTextBoxSearch.SELRANEX.ProximoControleFocoAutomatico = null;
            this.codigoMTextBoxSearch.SELRANEX.SomenteLeitura = false;
            this.codigoMTextBoxSearch.SELRANEX.SomenteNumeros = false;
            this.codigoMTextBoxSearch.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.codigoMTextBoxSearch.SELRANEX.Titulo = "";
            this.codigoMTextBoxSearch.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.codigoMTextBoxSearch.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.codigoMTextBoxSearch.SELRANEXCons.CampoRetorno = "";
            this.codigoMTextBoxSearch.SELRANEXCons.ConsultarAutomaticamente = false;
            this.codigoMTextBoxSearch.SELRANEXCons.TypeFrmConsulta = null;
            this.codigoMTextBoxSearch.Name = "codigoMTextBoxSearch";
            this.codigoMTextBoxSearch.Size = new System.Drawing.Size(80, 20);
            this.codigoMTextBoxSearch.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(35, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 16;
            this.label1.Tag = this.codigoMTextBoxSearch;
            this.label1.Text = "Código";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nomeMTextBox
            // 
            this.nomeMTextBox.BackColor = System.Drawing.Color.White;
            this.nomeMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "Nome", true));
            this.nomeMTextBox.LabelTitulo = null;
            this.nomeMTextBox.Location = new System.Drawing.Point(78, 63);
            this.nomeMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.nomeMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.nomeMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.nomeMTextBox.SELRANEX.DisplayFormat = "###,##0.00";
            this.nomeMTextBox.SELRANEX.Hint = "";
            this.nomeMTextBox.SELRANEX.LabelTitulo = null;
            this.nomeMTextBox.SELRANEX.MaxTextLength = 32767;
            this.nomeMTextBox.SELRANEX.Obrigatorio = false;
            this.nomeMTextBox.SELRANEX.PKey = false;
            this.nomeMTextBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.nomeMTextBox.SELRANEX.SomenteLeitura = false;
            this.nomeMTextBox.SELRANEX.SomenteNumeros = false;
            this.nomeMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Numerico;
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
            this.nomeMTextBox.Size = new System.Drawing.Size(278, 20);
            this.nomeMTextBox.TabIndex = 2;
            this.nomeMTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(40, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 17;
            this.label2.Tag = this.nomeMTextBox;
            this.label2.Text = "Nome";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPagePermissoes
            // 
            this.tabPagePermissoes.Controls.Add(this.ucPermissaoSistema);
            this.tabPagePermissoes.Location = new System.Drawing.Point(4, 22);
            this.tabPagePermissoes.Name = "tabPagePermissoes";
            this.tabPagePermissoes.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePermissoes.Size = new System.Drawing.Size(567, 197);
            this.tabPagePermissoes.TabIndex = 4;
            this.tabPagePermissoes.Text = "Permissões dos seus grupos";
            this.tabPagePermissoes.UseVisualStyleBackColor = true;
            // 
            // ucPermissaoSistema
            // 
            this.ucPermissaoSistema.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPermissaoSistema.Location = new System.Drawing.Point(3, 3);
            this.ucPermissaoSistema.Name = "ucPermissaoSistema";
            this.ucPermissaoSistema.Size = new System.Drawing.Size(561, 191);
            this.ucPermissaoSistema.TabIndex = 0;
            // 
            // tabPageAreas
            // 
            this.tabPageAreas.Controls.Add(this.ucDetalheCadastroAreas);
            this.tabPageAreas.Location = new System.Drawing.Point(4, 22);
            this.tabPageAreas.Name = "tabPageAreas";
            this.tabPageAreas.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAreas.Size = new System.Drawing.Size(567, 197);
            this.tabPageAreas.TabIndex = 3;
            this.tabPageAreas.Text = "Áreas de armazenamento";
            this.tabPageAreas.UseVisualStyleBackColor = true;
            // 
            // ucDetalheCadastroAreas
            // 
            this.ucDetalheCadastroAreas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDetalheCadastroAreas.HabilitarAlterar = false;
            this.ucDetalheCadastroAreas.HabilitarExcluir = false;
            this.ucDetalheCadastroAreas.HabilitarInserir = false;
            this.ucDetalheCadastroAreas.Location = new System.Drawing.Point(3, 3);
            this.ucDetalheCadastroAreas.Name = "ucDetalheCadastroAreas";
            this.ucDetalheCadastroAreas.Size = new System.Drawing.Size(561, 191);
            this.ucDetalheCadastroAreas.SomenteLeitura = false;
            this.ucDetalheCadastroAreas.TabIndex = 0;
            this.ucDetalheCadastroAreas.TypeFrmCadastroDetalhe = null;
            // 
            // ucDetalheCadastroGrupos
            // 
            this.ucDetalheCadastroGrupos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDetalheCadastroGrupos.HabilitarAlterar = false;
            this.ucDetalheCadastroGrupos.HabilitarExcluir = false;
            this.ucDetalheCadastroGrupos.HabilitarInserir = false;
            this.ucDetalheCadastroGrupos.Location = new System.Drawing.Point(0, 0);
            this.ucDetalheCadastroGrupos.Name = "ucDetalheCadastroGrupos";
            this.ucDetalheCadastroGrupos.Size = new System.Drawing.Size(567, 197);
            this.ucDetalheCadastroGrupos.SomenteLeitura = false;
            this.ucDetalheCadastroGrupos.TabIndex = 0;
            this.ucDetalheCadastroGrupos.TypeFrmCadastroDetalhe = null;
            this.ucDetalheCadastroGrupos.AfterInsertDetail += new Market.Base.Forms.View.UserControls.Detalhe.AfterInsertDetailEvent(ucDetalheCadastroGrupos_AfterInsertDetail);
            this.ucDetalheCadastroGrupos.AfterUpdateDetail += new Market.Base.Forms.View.UserControls.Detalhe.AfterUpdateDetailEvent(ucDetalheCadastroGrupos_AfterUpdateDetail);
            this.ucDetalheCadastroGrupos.AfterDeleteDetail += new Market.Base.Forms.View.UserControls.Detalhe.AfterDeleteDetailEvent(ucDetalheCadastroGrupos_AfterDeleteDetail);
            // 
            // tabPageDeposito
            // 
            this.tabPageDeposito.Controls.Add(this.ucDetalheCadastroDeposito);
            this.tabPageDeposito.Location = new System.Drawing.Point(4, 22);
            this.tabPageDeposito.Name = "tabPageDeposito";
            this.tabPageDeposito.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDeposito.Size = new System.Drawing.Size(567, 197);
            this.tabPageDeposito.TabIndex = 1;
            this.tabPageDeposito.Text = "Depósito";
            this.tabPageDeposito.UseVisualStyleBackColor = true;
            // 
            // ucDetalheCadastroDeposito
            // 
            this.ucDetalheCadastroDeposito.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDetalheCadastroDeposito.HabilitarAlterar = false;
            this.ucDetalheCadastroDeposito.HabilitarExcluir = false;
            this.ucDetalheCadastroDeposito.HabilitarInserir = false;
            this.ucDetalheCadastroDeposito.Location = new System.Drawing.Point(3, 3);
            this.ucDetalheCadastroDeposito.Name = "ucDetalheCadastroDeposito";
            this.ucDetalheCadastroDeposito.Size = new System.Drawing.Size(561, 191);
            this.ucDetalheCadastroDeposito.SomenteLeitura = false;
            this.ucDetalheCadastroDeposito.TabIndex = 1;
            this.ucDetalheCadastroDeposito.TypeFrmCadastroDetalhe = null;
            // 
            // frmCadastroUsuario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(575, 401);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(label5);
            this.Controls.Add(this.dataDesativacaoMTextBoxDate);
            this.Controls.Add(label4);
            this.Controls.Add(this.loginMTextBox);
            this.Controls.Add(label3);
            this.Controls.Add(this.lojaMTextBoxLookup);
            this.Controls.Add(this.nomeMTextBox);
            this.Controls.Add(this.codigoMTextBoxSearch);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCadastroUsuario";
            this.Text = "frmCadastroUsuario";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCadastroUsuario_FormClosing);
            this.Controls.SetChildIndex(this.pnlOpcoes, 0);
            this.Controls.SetChildIndex(this.tbcDetalhe, 0);
            this.Controls.SetChildIndex(this.codigoMTextBoxSearch, 0);
            this.Controls.SetChildIndex(this.nomeMTextBox, 0);
            this.Controls.SetChildIndex(this.lojaMTextBoxLookup, 0);
            this.Controls.SetChildIndex(label3, 0);
            this.Controls.SetChildIndex(this.loginMTextBox, 0);
            this.Controls.SetChildIndex(label4, 0);
            this.Controls.SetChildIndex(this.dataDesativacaoMTextBoxDate, 0);
            this.Controls.SetChildIndex(label5, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.tbcDetalhe.ResumeLayout(false);
            this.tbpDetalheInicial.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bdsPrincipal)).EndInit();
            this.pnlOpcoes.ResumeLayout(false);
            this.tabPagePermissoes.ResumeLayout(false);
            this.tabPageAreas.ResumeLayout(false);
            this.tabPageDeposito.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected Market.Base.Forms.Componentes.SELRANEXSearch.MTextBoxSearch codigoMTextBoxSearch;
        protected Market.Base.Forms.Componentes.SELRANEX.MTextBox nomeMTextBox;
        protected Market.Base.Forms.Componentes.SELRANEXLookup.MTextBoxLookup lojaMTextBoxLookup;
        protected Market.Base.Forms.Componentes.SELRANEX.MTextBox loginMTextBox;
        protected Market.Base.Forms.Componentes.SELRANEXDate.MTextBoxDate dataDesativacaoMTextBoxDate;
        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tabPagePermissoes;
        private System.Windows.Forms.TabPage tabPageAreas;
        private UserControls.Detalhe.ucDetalheCadastro ucDetalheCadastroGrupos;
        private UserControls.Detalhe.ucPermissaoSistema ucPermissaoSistema;
        private UserControls.Detalhe.ucDetalheCadastro ucDetalheCadastroAreas;
        private System.Windows.Forms.TabPage tabPageDeposito;
        private UserControls.Detalhe.ucDetalheCadastro ucDetalheCadastroDeposito;
    }
}
