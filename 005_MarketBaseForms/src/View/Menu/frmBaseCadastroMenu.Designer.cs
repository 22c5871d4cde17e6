namespace Market.Base.Forms.View.Menu
{
    partial class frmBaseCadastroMenu
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Market.Base.Forms.Componentes.SELRANEXCombo.MComboBox chbPermissoes;
        private System.Windows.Forms.Label label9;
        private Market.Base.Forms.Componentes.SELRANEXSearch.MTextBoxSearch codigoMTextBoxSearch;
        private Market.Base.Forms.Componentes.SELRANEXLookup.MTextBoxLookup paiMTextBoxLookup;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox nomeMTextBox;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox ordemMTextBox;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox nomeReduzidoFavoritoMTextBox;
        private Market.Base.Forms.Componentes.SELRANEXCheck.MCheckBox separadorAcimaMCheckBox;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox formMTextBox;
        private Market.Base.Forms.Componentes.SELRANEXCombo.MComboBox iconeFavoritoMComboBox;
        private Market.Base.Forms.Componentes.SELRANEXCombo.MComboBox iconeMenuMComboBox;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox linkHelpMTextBox;
        private Market.Base.Forms.Componentes.SELRANEXCheck.MCheckBox mCheckBox1;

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
        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label codigoLabel;
            System.Windows.Forms.Label paiLabel;
            System.Windows.Forms.Label nomeLabel;
            System.Windows.Forms.Label ordemLabel;
            System.Windows.Forms.Label nomeReduzidoFavoritoLabel;
            System.Windows.Forms.Label formLabel;
            System.Windows.Forms.Label iconeFavoritoLabel;
            System.Windows.Forms.Label iconeMenuLabel;
            System.Windows.Forms.Label linkHelpLabel;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBaseCadastroMenu));
            this.codigoMTextBoxSearch = new Market.Base.Forms.Componentes.SELRANEXSearch.MTextBoxSearch();
            this.paiMTextBoxLookup = new Market.Base.Forms.Componentes.SELRANEXLookup.MTextBoxLookup();
            this.nomeMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.ordemMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.nomeReduzidoFavoritoMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.formMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.iconeFavoritoMComboBox = new Market.Base.Forms.Componentes.SELRANEXCombo.MComboBox();
            this.iconeMenuMComboBox = new Market.Base.Forms.Componentes.SELRANEXCombo.MComboBox();
            this.linkHelpMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.chbPermissoes = new Market.Base.Forms.Componentes.SELRANEXCombo.MComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.separadorAcimaMCheckBox = new Market.Base.Forms.Componentes.SELRANEXCheck.MCheckBox();
            this.mCheckBox1 = new Market.Base.Forms.Componentes.SELRANEXCheck.MCheckBox();
            codigoLabel = new System.Windows.Forms.Label();
            paiLabel = new System.Windows.Forms.Label();
            nomeLabel = new System.Windows.Forms.Label();
            ordemLabel = new System.Windows.Forms.Label();
            nomeReduzidoFavoritoLabel = new System.Windows.Forms.Label();
            formLabel = new System.Windows.Forms.Label();
            iconeFavoritoLabel = new System.Windows.Forms.Label();
            iconeMenuLabel = new System.Windows.Forms.Label();
            linkHelpLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPrincipal)).BeginInit();
            this.pnlOpcoes.SuspendLayout();
            this.SuspendLayout();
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
            this.btnAjuda.TabIndex = 3;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(554, 7);
            this.btnCancelar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnCancelar.SELRANEXButton.ModoReduzido = false;
            this.btnCancelar.SELRANEXButton.Selecionado = false;
            this.btnCancelar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Cancelar;
            this.btnCancelar.TabIndex = 1;
            // 
            // btnGravar
            // 
            this.btnGravar.Location = new System.Drawing.Point(450, 7);
            this.btnGravar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnGravar.SELRANEXButton.ModoReduzido = false;
            this.btnGravar.SELRANEXButton.Selecionado = false;
            this.btnGravar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Gravar;
            this.btnGravar.TabIndex = 0;
            // 
            // pnlOpcoes
            // 
            this.pnlOpcoes.Location = new System.Drawing.Point(0, 217);
            this.pnlOpcoes.Size = new System.Drawing.Size(662, 46);
            this.pnlOpcoes.TabIndex = 12;
            // 
            // codigoLabel
            // 
            codigoLabel.AutoSize = true;
            codigoLabel.Location = new System.Drawing.Point(101, 12);
            codigoLabel.Name = "codigoLabel";
            codigoLabel.Size = new System.Drawing.Size(40, 13);
            codigoLabel.TabIndex = 32;
            codigoLabel.Tag = this.codigoMTextBoxSearch;
            codigoLabel.Text = "Código";
            codigoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // codigoMTextBoxSearch
            // 
            this.codigoMTextBoxSearch.BackColor = System.Drawing.Color.White;
            this.codigoMTextBoxSearch.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "Codigo", true));
            this.codigoMTextBoxSearch.LabelTitulo = codigoLabel;
            this.codigoMTextBoxSearch.Location = new System.Drawing.Point(144, 9);
            this.codigoMTextBoxSearch.SELRANEX.AtributoSomenteLeitura = false;
            this.codigoMTextBoxSearch.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.codigoMTextBoxSearch.SELRANEX.DesabilitarFocoAutomatico = false;
            this.codigoMTextBoxSearch.SELRANEX.DisplayFormat = "###,##0.00";
            this.codigoMTextBoxSearch.SELRANEX.Hint = "";
            this.codigoMTextBoxSearch.SELRANEX.LabelTitulo = codigoLabel;
            this.codigoMTextBoxSearch.SELRANEX.MaxTextLength = 32767;
            this.codigoMTextBoxSearch.SELRANEX.Obrigatorio = false;
            this.codigoMTextBoxSearch.SELRANEX.PKey = false;
            this.codigoMTextBoxSearch.SELRANEX.SomenteLeitura = false;
            this.codigoMTextBoxSearch.SELRANEX.SomenteNumeros = false;
            this.codigoMTextBoxSearch.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.codigoMTextBoxSearch.SELRANEX.Titulo = "Código";
            this.codigoMTextBoxSearch.SELRANEXCons.CampoRetorno = "";
            this.codigoMTextBoxSearch.SELRANEXCons.ConsultarAutomaticamente = false;
            this.codigoMTextBoxSearch.SELRANEXCons.TypeFrmConsulta = null;
            this.codigoMTextBoxSearch.Name = "codigoMTextBoxSearch";
            this.codigoMTextBoxSearch.Size = new System.Drawing.Size(100, 20);
            this.codigoMTextBoxSearch.TabIndex = 0;
            // 
            // paiLabel
            // 
            paiLabel.AutoSize = true;
            paiLabel.Location = new System.Drawing.Point(119, 36);
            paiLabel.Name = "paiLabel";
            paiLabel.Size = new System.Drawing.Size(22, 13);
            paiLabel.TabIndex = 34;
            paiLabel.Tag = this.paiMTextBoxLookup;
            paiLabel.Text = "Pai";
            paiLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // paiMTextBoxLookup
            // 
            this.paiMTextBoxLookup.BackColor = System.Drawing.Color.White;
            this.paiMTextBoxLookup.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "Pai", true));
            this.paiMTextBoxLookup.LabelTitulo = paiLabel;
            this.paiMTextBoxLookup.Location = new System.Drawing.Point(144, 33);
            this.paiMTextBoxLookup.SELRANEX.AtributoSomenteLeitura = false;
            this.paiMTextBoxLookup.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.paiMTextBoxLookup.SELRANEX.DesabilitarFocoAutomatico = false;
            this.paiMTextBoxLookup.SELRANEX.DisplayFormat = "###,##0.00";
            this.paiMTextBoxLookup.SELRANEX.Hint = "";
            this.paiMTextBoxLookup.SELRANEX.LabelTitulo = paiLabel;
            this.paiMTextBoxLookup.SELRANEX.MaxTextLength = 32767;
            this.paiMTextBoxLookup.SELRANEX.Obrigatorio = false;
            this.paiMTextBoxLookup.SELRANEX.PKey = false;
            this.paiMTextBoxLookup.SELRANEX.SomenteLeitura = false;
            this.paiMTextBoxLookup.SELRANEX.SomenteNumeros = false;
            this.paiMTextBoxLookup.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.paiMTextBoxLookup.SELRANEX.Titulo = "Pai";
            this.paiMTextBoxLookup.SELRANEXCons.CampoRetorno = "";
            this.paiMTextBoxLookup.SELRANEXCons.ConsultarAutomaticamente = false;
            this.paiMTextBoxLookup.SELRANEXCons.TypeFrmConsulta = null;
            this.paiMTextBoxLookup.SELRANEXLookup.LookupTexto = "";
            this.paiMTextBoxLookup.SELRANEXLookup.WidthLookup = 300;
            this.paiMTextBoxLookup.Name = "paiMTextBoxLookup";
            this.paiMTextBoxLookup.Size = new System.Drawing.Size(400, 20);
            this.paiMTextBoxLookup.TabIndex = 1;
            // 
            // nomeLabel
            // 
            nomeLabel.AutoSize = true;
            nomeLabel.Location = new System.Drawing.Point(106, 61);
            nomeLabel.Name = "nomeLabel";
            nomeLabel.Size = new System.Drawing.Size(35, 13);
            nomeLabel.TabIndex = 36;
            nomeLabel.Tag = this.nomeMTextBox;
            nomeLabel.Text = "Nome";
            nomeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nomeMTextBox
            // 
            this.nomeMTextBox.BackColor = System.Drawing.Color.White;
            this.nomeMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "Nome", true));
            this.nomeMTextBox.LabelTitulo = nomeLabel;
            this.nomeMTextBox.Location = new System.Drawing.Point(144, 58);
            this.nomeMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.nomeMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.nomeMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.nomeMTextBox.SELRANEX.DisplayFormat = "###,##0.00";
            this.nomeMTextBox.SELRANEX.Hint = "";
            this.nomeMTextBox.SELRANEX.LabelTitulo = nomeLabel;
            this.nomeMTextBox.SELRANEX.MaxTextLength = 32767;
            this.nomeMTextBox.SELRANEX.Obrigatorio = false;
            this.nomeMTextBox.SELRANEX.PKey = false;
            this.nomeMTextBox.SELRANEX.SomenteLeitura = false;
            this.nomeMTextBox.SELRANEX.SomenteNumeros = false;
            this.nomeMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.nomeMTextBox.SELRANEX.Titulo = "Nome";
            this.nomeMTextBox.Name = "nomeMTextBox";
            this.nomeMTextBox.Size = new System.Drawing.Size(274, 20);
            this.nomeMTextBox.TabIndex = 3;
            // 
            // ordemLabel
            // 
            ordemLabel.AutoSize = true;
            ordemLabel.Location = new System.Drawing.Point(554, 39);
            ordemLabel.Name = "ordemLabel";
            ordemLabel.Size = new System.Drawing.Size(38, 13);
            ordemLabel.TabIndex = 38;
            ordemLabel.Tag = this.ordemMTextBox;
            ordemLabel.Text = "Ordem";
            ordemLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ordemMTextBox
            // 
            this.ordemMTextBox.BackColor = System.Drawing.Color.White;
            this.ordemMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "Ordem", true));
            this.ordemMTextBox.LabelTitulo = ordemLabel;
            this.ordemMTextBox.Location = new System.Drawing.Point(595, 36);
            this.ordemMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.ordemMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ordemMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.ordemMTextBox.SELRANEX.DisplayFormat = "###,##0.00";
            this.ordemMTextBox.SELRANEX.Hint = "";
            this.ordemMTextBox.SELRANEX.LabelTitulo = ordemLabel;
            this.ordemMTextBox.SELRANEX.MaxTextLength = 32767;
            this.ordemMTextBox.SELRANEX.Obrigatorio = false;
            this.ordemMTextBox.SELRANEX.PKey = false;
            this.ordemMTextBox.SELRANEX.SomenteLeitura = false;
            this.ordemMTextBox.SELRANEX.SomenteNumeros = false;
            this.ordemMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.ordemMTextBox.SELRANEX.Titulo = "Ordem";
            this.ordemMTextBox.Name = "ordemMTextBox";
            this.ordemMTextBox.Size = new System.Drawing.Size(54, 20);
            this.ordemMTextBox.TabIndex = 2;
            // 
            // nomeReduzidoFavoritoLabel
            // 
            nomeReduzidoFavoritoLabel.AutoSize = true;
            nomeReduzidoFavoritoLabel.Location = new System.Drawing.Point(25, 85);
            nomeReduzidoFavoritoLabel.Name = "nomeReduzidoFavoritoLabel";
            nomeReduzidoFavoritoLabel.Size = new System.Drawing.Size(116, 13);
            nomeReduzidoFavoritoLabel.TabIndex = 40;
            nomeReduzidoFavoritoLabel.Tag = this.nomeReduzidoFavoritoMTextBox;
            nomeReduzidoFavoritoLabel.Text = "Nome reduzido favorito";
            nomeReduzidoFavoritoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nomeReduzidoFavoritoMTextBox
            // 
            this.nomeReduzidoFavoritoMTextBox.BackColor = System.Drawing.Color.White;
            this.nomeReduzidoFavoritoMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "NomeReduzidoFavorito", true));
            this.nomeReduzidoFavoritoMTextBox.LabelTitulo = nomeReduzidoFavoritoLabel;
            this.nomeReduzidoFavoritoMTextBox.Location = new System.Drawing.Point(144, 82);
            this.nomeReduzidoFavoritoMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.nomeReduzidoFavoritoMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.nomeReduzidoFavoritoMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.nomeReduzidoFavoritoMTextBox.SELRANEX.DisplayFormat = "###,##0.00";
            this.nomeReduzidoFavoritoMTextBox.SELRANEX.Hint = "";
            this.nomeReduzidoFavoritoMTextBox.SELRANEX.LabelTitulo = nomeReduzidoFavoritoLabel;
            this.nomeReduzidoFavoritoMTextBox.SELRANEX.MaxTextLength = 32767;
            this.nomeReduzidoFavoritoMTextBox.SELRANEX.Obrigatorio = false;
            this.nomeReduzidoFavoritoMTextBox.SELRANEX.PKey = false;
            this.nomeReduzidoFavoritoMTextBox.SELRANEX.SomenteLeitura = false;
            this.nomeReduzidoFavoritoMTextBox.SELRANEX.SomenteNumeros = false;
            this.nomeReduzidoFavoritoMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.nomeReduzidoFavoritoMTextBox.SELRANEX.Titulo = "Nome reduzido favorito";
            this.nomeReduzidoFavoritoMTextBox.Name = "nomeReduzidoFavoritoMTextBox";
            this.nomeReduzidoFavoritoMTextBox.Size = new System.Drawing.Size(161, 20);
            this.nomeReduzidoFavoritoMTextBox.TabIndex = 4;
            // 
            // formLabel
            // 
            formLabel.AutoSize = true;
            formLabel.Location = new System.Drawing.Point(111, 111);
            formLabel.Name = "formLabel";
            formLabel.Size = new System.Drawing.Size(30, 13);
            formLabel.TabIndex = 43;
            formLabel.Tag = this.formMTextBox;
            formLabel.Text = "Form";
            formLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // formMTextBox
            // 
            this.formMTextBox.BackColor = System.Drawing.Color.White;
            this.formMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "Form", true));
            this.formMTextBox.LabelTitulo = formLabel;
            this.formMTextBox.Location = new System.Drawing.Point(144, 108);
            this.formMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.formMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.formMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.formMTextBox.SELRANEX.DisplayFormat = "###,##0.00";
            this.formMTextBox.SELRANEX.Hint = "";
            this.formMTextBox.SELRANEX.LabelTitulo = formLabel;
            this.formMTextBox.SELRANEX.MaxTextLength = 32767;
            this.formMTextBox.SELRANEX.Obrigatorio = false;
            this.formMTextBox.SELRANEX.PKey = false;
            this.formMTextBox.SELRANEX.SomenteLeitura = false;
            this.formMTextBox.SELRANEX.SomenteNumeros = false;
            this.formMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.formMTextBox.SELRANEX.Titulo = "Form";
            this.formMTextBox.Name = "formMTextBox";
            this.formMTextBox.Size = new System.Drawing.Size(505, 20);
            this.formMTextBox.TabIndex = 7;
            // 
            // iconeFavoritoLabel
            // 
            iconeFavoritoLabel.AutoSize = true;
            iconeFavoritoLabel.Location = new System.Drawing.Point(69, 137);
            iconeFavoritoLabel.Name = "iconeFavoritoLabel";
            iconeFavoritoLabel.Size = new System.Drawing.Size(72, 13);
            iconeFavoritoLabel.TabIndex = 45;
            iconeFavoritoLabel.Tag = this.iconeFavoritoMComboBox;
            iconeFavoritoLabel.Text = "Icone favorito";
            iconeFavoritoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // iconeFavoritoMComboBox
            // 
            this.iconeFavoritoMComboBox.BackColor = System.Drawing.Color.White;
            this.iconeFavoritoMComboBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "IconeFavorito", true));
            this.iconeFavoritoMComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.iconeFavoritoMComboBox.FieldBindingSource = null;
            this.iconeFavoritoMComboBox.FormattingEnabled = true;
            this.iconeFavoritoMComboBox.LabelTitulo = iconeFavoritoLabel;
            this.iconeFavoritoMComboBox.Location = new System.Drawing.Point(144, 134);
            this.iconeFavoritoMComboBox.SELRANEX.AtributoSomenteLeitura = false;
            this.iconeFavoritoMComboBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.iconeFavoritoMComboBox.SELRANEX.Date = null;
            this.iconeFavoritoMComboBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.iconeFavoritoMComboBox.SELRANEX.DisplayFormat = "";
            this.iconeFavoritoMComboBox.SELRANEX.Hint = "";
            this.iconeFavoritoMComboBox.SELRANEX.LabelTitulo = iconeFavoritoLabel;
            this.iconeFavoritoMComboBox.SELRANEX.MaxTextLength = 0;
            this.iconeFavoritoMComboBox.SELRANEX.Obrigatorio = false;
            this.iconeFavoritoMComboBox.SELRANEX.PKey = false;
            this.iconeFavoritoMComboBox.SELRANEX.SomenteLeitura = false;
            this.iconeFavoritoMComboBox.SELRANEX.SomenteNumeros = false;
            this.iconeFavoritoMComboBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.iconeFavoritoMComboBox.SELRANEX.Titulo = "Icone favorito";
            this.iconeFavoritoMComboBox.SELRANEX.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.iconeFavoritoMComboBox.Name = "iconeFavoritoMComboBox";
            this.iconeFavoritoMComboBox.Size = new System.Drawing.Size(161, 21);
            this.iconeFavoritoMComboBox.TabIndex = 8;
            // 
            // iconeMenuLabel
            // 
            iconeMenuLabel.AutoSize = true;
            iconeMenuLabel.Location = new System.Drawing.Point(337, 137);
            iconeMenuLabel.Name = "iconeMenuLabel";
            iconeMenuLabel.Size = new System.Drawing.Size(63, 13);
            iconeMenuLabel.TabIndex = 47;
            iconeMenuLabel.Tag = this.iconeMenuMComboBox;
            iconeMenuLabel.Text = "Icone menu";
            iconeMenuLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // iconeMenuMComboBox
            // 
            this.iconeMenuMComboBox.BackColor = System.Drawing.Color.White;
            this.iconeMenuMComboBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "IconeMenu", true));
            this.iconeMenuMComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.iconeMenuMComboBox.FieldBindingSource = null;
            this.iconeMenuMComboBox.FormattingEnabled = true;
            this.iconeMenuMComboBox.LabelTitulo = iconeMenuLabel;
            this.iconeMenuMComboBox.Location = new System.Drawing.Point(403, 134);
            this.iconeMenuMComboBox.SELRANEX.AtributoSomenteLeitura = false;
            this.iconeMenuMComboBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.iconeMenuMComboBox.SELRANEX.Date = null;
            this.iconeMenuMComboBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.iconeMenuMComboBox.SELRANEX.DisplayFormat = "";
            this.iconeMenuMComboBox.SELRANEX.Hint = "";
            this.iconeMenuMComboBox.SELRANEX.LabelTitulo = iconeMenuLabel;
            this.iconeMenuMComboBox.SELRANEX.MaxTextLength = 0;
            this.iconeMenuMComboBox.SELRANEX.Obrigatorio = false;
            this.iconeMenuMComboBox.SELRANEX.PKey = false;
            this.iconeMenuMComboBox.SELRANEX.SomenteLeitura = false;
            this.iconeMenuMComboBox.SELRANEX.SomenteNumeros = false;
            this.iconeMenuMComboBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.iconeMenuMComboBox.SELRANEX.Titulo = "Icone menu";
            this.iconeMenuMComboBox.SELRANEX.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.iconeMenuMComboBox.Name = "iconeMenuMComboBox";
            this.iconeMenuMComboBox.Size = new System.Drawing.Size(157, 21);
            this.iconeMenuMComboBox.TabIndex = 9;
            // 
            // linkHelpLabel
            // 
            linkHelpLabel.AutoSize = true;
            linkHelpLabel.Location = new System.Drawing.Point(91, 163);
            linkHelpLabel.Name = "linkHelpLabel";
            linkHelpLabel.Size = new System.Drawing.Size(50, 13);
            linkHelpLabel.TabIndex = 49;
            linkHelpLabel.Tag = this.linkHelpMTextBox;
            linkHelpLabel.Text = "Link help";
            linkHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // linkHelpMTextBox
            // 
            this.linkHelpMTextBox.BackColor = System.Drawing.Color.White;
            this.linkHelpMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "LinkHelp", true));
            this.linkHelpMTextBox.LabelTitulo = linkHelpLabel;
            this.linkHelpMTextBox.Location = new System.Drawing.Point(144, 160);
            this.linkHelpMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.linkHelpMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.linkHelpMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.linkHelpMTextBox.SELRANEX.DisplayFormat = "###,##0.00";
            this.linkHelpMTextBox.SELRANEX.Hint = "";
            this.linkHelpMTextBox.SELRANEX.LabelTitulo = linkHelpLabel;
            this.linkHelpMTextBox.SELRANEX.MaxTextLength = 32767;
            this.linkHelpMTextBox.SELRANEX.Obrigatorio = false;
            this.linkHelpMTextBox.SELRANEX.PKey = false;
            this.linkHelpMTextBox.SELRANEX.SomenteLeitura = false;
            this.linkHelpMTextBox.SELRANEX.SomenteNumeros = false;
            this.linkHelpMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.linkHelpMTextBox.SELRANEX.Titulo = "Link help";
            this.linkHelpMTextBox.Name = "linkHelpMTextBox";
            this.linkHelpMTextBox.Size = new System.Drawing.Size(505, 20);
            this.linkHelpMTextBox.TabIndex = 10;
            // 
            // chbPermissoes
            // 
            this.chbPermissoes.Location = new System.Drawing.Point(144, 185);
            this.chbPermissoes.Name = "chbPermissoes";
            this.chbPermissoes.Size = new System.Drawing.Size(505, 20);
            this.chbPermissoes.TabIndex = 11;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(40, 192);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(98, 13);
            this.label9.TabIndex = 31;
            this.label9.Text = "Tipo de permissões";
            // 
            // separadorAcimaMCheckBox
            // 
            this.separadorAcimaMCheckBox.AutoSize = true;
            this.separadorAcimaMCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bdsPrincipal, "SeparadorAcima", true));
            this.separadorAcimaMCheckBox.Location = new System.Drawing.Point(431, 62);
            this.separadorAcimaMCheckBox.SELRANEX.AtributoSomenteLeitura = false;
            this.separadorAcimaMCheckBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.separadorAcimaMCheckBox.SELRANEX.Date = null;
            this.separadorAcimaMCheckBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.separadorAcimaMCheckBox.SELRANEX.DisplayFormat = "";
            this.separadorAcimaMCheckBox.SELRANEX.Hint = "";
            this.separadorAcimaMCheckBox.SELRANEX.LabelTitulo = null;
            this.separadorAcimaMCheckBox.SELRANEX.MaxTextLength = 0;
            this.separadorAcimaMCheckBox.SELRANEX.Obrigatorio = false;
            this.separadorAcimaMCheckBox.SELRANEX.PKey = false;
            this.separadorAcimaMCheckBox.SELRANEX.SomenteLeitura = false;
            this.separadorAcimaMCheckBox.SELRANEX.SomenteNumeros = false;
            this.separadorAcimaMCheckBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.separadorAcimaMCheckBox.SELRANEX.Titulo = "Separador acima";
            this.separadorAcimaMCheckBox.SELRANEX.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.separadorAcimaMCheckBox.Name = "separadorAcimaMCheckBox";
            this.separadorAcimaMCheckBox.Size = new System.Drawing.Size(106, 17);
            this.separadorAcimaMCheckBox.TabIndex = 5;
            this.separadorAcimaMCheckBox.Text = "Separador acima";
            this.separadorAcimaMCheckBox.UseVisualStyleBackColor = true;
            // 
            // mCheckBox1
            // 
            this.mCheckBox1.AutoSize = true;
            this.mCheckBox1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bdsPrincipal, "Indisponivel", true));
            this.mCheckBox1.Location = new System.Drawing.Point(431, 85);
            this.mCheckBox1.SELRANEX.AtributoSomenteLeitura = false;
            this.mCheckBox1.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.mCheckBox1.SELRANEX.Date = null;
            this.mCheckBox1.SELRANEX.DesabilitarFocoAutomatico = false;
            this.mCheckBox1.SELRANEX.DisplayFormat = "";
            this.mCheckBox1.SELRANEX.Hint = "";
            this.mCheckBox1.SELRANEX.LabelTitulo = null;
            this.mCheckBox1.SELRANEX.MaxTextLength = 0;
            this.mCheckBox1.SELRANEX.Obrigatorio = false;
            this.mCheckBox1.SELRANEX.PKey = false;
            this.mCheckBox1.SELRANEX.SomenteLeitura = false;
            this.mCheckBox1.SELRANEX.SomenteNumeros = false;
            this.mCheckBox1.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.mCheckBox1.SELRANEX.Titulo = "Menu indisponível para os usuários normais";
            this.mCheckBox1.SELRANEX.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mCheckBox1.Name = "mCheckBox1";
            this.mCheckBox1.Size = new System.Drawing.Size(232, 17);
            this.mCheckBox1.TabIndex = 6;
            this.mCheckBox1.Text = "Menu indisponível para os usuários normais";
            this.mCheckBox1.UseVisualStyleBackColor = true;
            // 
            // frmBaseCadastroMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(662, 285);
            this.Controls.Add(this.mCheckBox1);
            this.Controls.Add(linkHelpLabel);
            this.Controls.Add(this.linkHelpMTextBox);
            this.Controls.Add(iconeMenuLabel);
            this.Controls.Add(this.iconeMenuMComboBox);
            this.Controls.Add(iconeFavoritoLabel);
            this.Controls.Add(this.iconeFavoritoMComboBox);
            this.Controls.Add(formLabel);
            this.Controls.Add(this.formMTextBox);
            this.Controls.Add(this.separadorAcimaMCheckBox);
            this.Controls.Add(nomeReduzidoFavoritoLabel);
            this.Controls.Add(this.nomeReduzidoFavoritoMTextBox);
            this.Controls.Add(ordemLabel);
            this.Controls.Add(this.ordemMTextBox);
            this.Controls.Add(nomeLabel);
            this.Controls.Add(this.nomeMTextBox);
            this.Controls.Add(paiLabel);
            this.Controls.Add(this.paiMTextBoxLookup);
            this.Controls.Add(codigoLabel);
            this.Controls.Add(this.codigoMTextBoxSearch);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.chbPermissoes);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmBaseCadastroMenu";
            this.Text = "Cadastro Menu";
            this.Controls.SetChildIndex(this.pnlOpcoes, 0);
            this.Controls.SetChildIndex(this.chbPermissoes, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.codigoMTextBoxSearch, 0);
            this.Controls.SetChildIndex(codigoLabel, 0);
            this.Controls.SetChildIndex(this.paiMTextBoxLookup, 0);
            this.Controls.SetChildIndex(paiLabel, 0);
            this.Controls.SetChildIndex(this.nomeMTextBox, 0);
            this.Controls.SetChildIndex(nomeLabel, 0);
            this.Controls.SetChildIndex(this.ordemMTextBox, 0);
            this.Controls.SetChildIndex(ordemLabel, 0);
            this.Controls.SetChildIndex(this.nomeReduzidoFavoritoMTextBox, 0);
            this.Controls.SetChildIndex(nomeReduzidoFavoritoLabel, 0);
            this.Controls.SetChildIndex(this.separadorAcimaMCheckBox, 0);
            this.Controls.SetChildIndex(this.formMTextBox, 0);
            this.Controls.SetChildIndex(formLabel, 0);
            this.Controls.SetChildIndex(this.iconeFavoritoMComboBox, 0);
            this.Controls.SetChildIndex(iconeFavoritoLabel, 0);
            this.Controls.SetChildIndex(this.iconeMenuMComboBox, 0);
            this.Controls.SetChildIndex(iconeMenuLabel, 0);
            this.Controls.SetChildIndex(this.linkHelpMTextBox, 0);
            this.Controls.SetChildIndex(linkHelpLabel, 0);
            this.Controls.SetChildIndex(this.mCheckBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bdsPrincipal)).EndInit();
            this.pnlOpcoes.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
