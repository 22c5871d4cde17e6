/*
 * Base search form: it builds a query object for its concrete form type, fills a checked combo
 * with that query's filters, places the chosen ones as filter controls, and runs the query into
 * the ucConsulta grid. ModoConsulta decides which buttons appear: Normal and OrigemLookup offer
 * new, edit and delete through a matching frmBaseCadastro, while the two lookup modes show
 * Retornar, which stores the chosen row for the caller and closes the form. Setup runs in order:
 * the constructor picks the query object, setMenuForm or the first Load sets up the grid, Load
 * loads the filters and may query at once, and a one-shot timer then refreshes the filter
 * controls. Subclasses change behavior by overriding the protected virtual hooks that wrap each
 * stage and each grid event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Market.Model;
using Market.Model.Entity.Sistema;
using Market.Base.Forms.Functions;
using Market.Lib.Functions;
using Market.Base.Forms.Functions.Grid;
using Market.Lib.Forms.Functions;
using Market.Base.Forms.View.UserControls.Grid;
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence.Database.Engine;
using Market.Model.Search;
using System.Drawing;
using Market.Base.Forms.Model.Entity;
using Market.Base.Forms.Componentes.Button.Repository;
using Market.Model.Entity;
using Menu = Market.Model.Entity.Sistema.Menu;

namespace Market.Base.Forms.View
{
    public class frmBaseConsulta : frmBase
    {
        /// <summary>
        /// Row limit handed to the grid in iniciarUcConsulta; it replaces the LimiteRetorno of 25
        /// set on the grid when the form's controls are built.
        /// </summary>
        private const int LIMITE_CONSULTA_PADRAO = 50;
        /// <summary>
        /// Identifier passed to the grid on every initialization, so the main grid is always
        /// registered under this one name.
        /// </summary>
        public const string ID_GRID_PRINCIPAL = "Principal";
        /// <summary>
        /// Starts as the enum's default and is read by visibility, permission and return logic;
        /// Activated turns Nenhum into Normal.
        /// </summary>
        protected ModoConsulta modoConsulta;
        protected IBaseDado dado;
        /// <summary>
        /// Query object behind the filters and the grid; stays null when no default query type is
        /// mapped for this form type, and Load then skips filters and querying.
        /// </summary>
        public IBaseConsulta ObjConsulta = null;
        /// <summary>
        /// Field name whose value is returned in lookup mode; an empty value means the grid's
        /// default return is used.
        /// </summary>
        protected string campoRetorno = string.Empty;
        /// <summary>
        /// True between FormClosing and FormClosed, so a query fired while the grid is shutting
        /// down is ignored.
        /// </summary>
        protected bool encerrandoConsulta = false;
        /// <summary>
        /// Set only by HabilitaRetorno; retornarItemSelecionado throws while it is false.
        /// </summary>
        private bool retoroHabilitado = false;

        /// <summary>
        /// Filled by retornarItemSelecionado just before Close, so callers read it through
        /// GetRetorno after the dialog returns; null if nothing was returned.
        /// </summary>
        protected RetornoConsulta retorno = null;
        protected LinhaRetornoConsulta linhaRetorno = null;
        protected bool consultaAutomaticaHabilitada = false;
        private bool filtrosAlterados = false;
        /// <summary>
        /// Guards Load so filters are loaded and the automatic query runs only on the first Load of
        /// this instance.
        /// </summary>
        private bool isLoad = false;
        protected bool OcultarDetalhes {
            get { return ucConsulta.OcultarDetalhes; }
            set { ucConsulta.OcultarDetalhes = value; }
        }
        protected int GetNrLinhaSelecionada() {
            return ucConsulta.GetNrLinhaSelecionada();
        }
        /// <summary>
        /// Order matters: the menu is stored first, the grid is then set up with it, and button
        /// visibility is computed only afterwards, so permission checks see the menu.
        /// </summary>
        protected override void setMenuForm(Market.Model.Entity.Sistema.Menu menuForm) {
            base.setMenuForm(menuForm);
            iniciarUcConsulta(menuForm);
            AtualizaVisibilidadeControles();
            depoisDeIniciarConsulta();
        }
        public void SetDado(IBaseDado dado) {
            this.dado = dado;
        }
        /// <summary>
        /// Only switches the flag on: once true, a later call with false leaves automatic querying
        /// enabled.
        /// </summary>
        public void HabilitaConsultaAutomatica(bool consultaAutomaticaHabilitada) {
            if (!this.consultaAutomaticaHabilitada) {
                this.consultaAutomaticaHabilitada = consultaAutomaticaHabilitada;
            }
        }

        /// <summary>
        /// Button visibility depends on the mode, so it is recalculated at once.
        /// </summary>
        public void SetModoConsulta(ModoConsulta modoConsulta) {
            this.modoConsulta = modoConsulta;
            AtualizaVisibilidadeControles();
        }
        private List<Field> getFieldsDadoSelecionado() {
            return ucConsulta.GetFieldsDadoSelecionado();
        }
        /// <summary>
        /// Called for each painted grid cell through the EstiloCelula event; returning Padrao
        /// leaves the cell with the default style.
        /// </summary>
        protected virtual TipoEstiloConsulta getEstiloCelula(object objLinha, string atributoCelula, object valorCelula, string textoCelula, int nrLinhaCelula, int nrLinhaSelecionada) {
            return TipoEstiloConsulta.Padrao;
        }
        protected virtual bool ocultarOpcaoSelecionarRegistros() {
            // True in every mode other than Normal and Nenhum, which hides the grid's multi-select
            // option in the lookup modes.
            return (modoConsulta != ModoConsulta.Normal && modoConsulta != ModoConsulta.Nenhum);
        }
        protected virtual void ocultarDetalheAlterado() {

        }
        protected virtual bool getVisivelOcultarDetalhes() {
            return false;
        }
        protected virtual void antesDeCarregarFiltros() {

        }
        protected virtual void depoisDeCarregarFiltros() {
        }
        protected virtual void antesDeConsultar() { }
        protected virtual void depoisDeConsultar() { }
        protected virtual void depoisDeIniciarConsulta() {

        }
        /// <summary>
        /// Runs once per Load, from the first tick of tmrAposAbrir, after the form is shown;
        /// overrides that still want the filters refreshed must call the base.
        /// </summary>
        protected virtual void depoisDeAbrirConsulta() {
            atualizaUCFiltros();
        }
        protected virtual void depoisDeFocarItem() {
        }

        protected virtual void depoisDeLimparConsulta() {

        }
        protected void colunasVisiveis(string[] fieldColunas) {
            ucConsulta.ColunasVisiveis(fieldColunas);
        }
        protected int getTotalLinhas() {
            return ucConsulta.GetTotalLinhas();
        }
        public bool ItemSelecionado {
            get {
                return ucConsulta.ItemSelecionado;
            }
        }
        protected void showMsgToolTip(string msg, string titulo = "", int duracao = 8000, ToolTipIcon icone = ToolTipIcon.Info) {
            ucConsulta.ShowMsgToolTip(msg, titulo, duracao, icone);
        }
        protected IBaseDado getDadoSelecionado() {
            return ucConsulta.GetDadoSelecionado();
        }
        protected List<IBaseDado> getDadosSelecionados() {
            return ucConsulta.GetDadosSelecionados();
        }
        protected List<T> getDadosSelecionados<T>() where T : IBaseDado {
            return ucConsulta.GetDadosSelecionados<T>();
        }
        protected IBaseConsultaObj getConsultaObj() {
            // Null when the query does not work with objects, so callers must test for it.
            return ObjConsulta is IBaseConsultaObj ? (IBaseConsultaObj)ObjConsulta : null;
        }
        protected virtual void selecionarTodos() {
            ucConsulta.SelecionarTodos();
        }
        protected virtual void desselecionarTodos() {
            ucConsulta.DesselecionarTodos();
        }

        /// <summary>
        /// The query object is chosen here, before any Load, so a caller may still replace it by
        /// calling IniciaConsulta with its own query before showing the form.
        /// </summary>
        public frmBaseConsulta() {
            InitializeComponent();

            if (!DesignMode) {
                IniciaConsulta();
            }
        }

        private void frmBaseConsulta_Load(object sender, EventArgs e) {
            // Re-armed on every Load; the 50 ms timer fires once and then disables itself.
            tmrAposAbrir.Enabled = !DesignMode;
            // não executa algumas coisas ao retornar para o form de consulta
            if (isLoad) {
                return;
            } else {
                isLoad = true;
            }

            if (ObjConsulta != null) {
                // The window title comes from the query's content description.
                Text = ObjConsulta.GetDescricaoConteudo();
                carregarFiltros();
                if (MenuForm == null) {
                    // When no menu was set, the grid is set up here without one; otherwise
                    // setMenuForm has already done it.
                    iniciarUcConsulta(null);
                }                                                                  
                // Faz a consulta automática
                if (consultaAutomaticaHabilitada) {
                    // Passing false suppresses the no-result message for the automatic query, so
                    // opening an empty search does not pop up a notice.
                    consultar(false);
                }
            }

            atualizaPosicaoControls();
            Icon = FormUtils.getIconeModuloSistema();
            // Focus goes to the grid when it was filled automatically and to the main filter
            // otherwise.
            if (consultaAutomaticaHabilitada) {
                ucConsulta.FocarGridConsulta();
            } else {
                focarFiltroPrincipal();
            }                                                                          

        }

        /// <summary>
        /// A stored TipoConsulta of -1 means none was saved; in that case, or when the query has no
        /// type, 0 is used.
        /// </summary>
        private int getCodigoTipoConsultaPadrao() {
            if (ObjConsulta is IBaseConsultaTipo && EstadoForm.TipoConsulta != -1) {
                return EstadoForm.TipoConsulta;
            }
            return 0;

        }

        private void frmBaseConsulta_Activated(object sender, EventArgs e) {
            //Define o modo de consulta
            if (modoConsulta == ModoConsulta.Nenhum) {
                // Nenhum only stands until the first activation, when it becomes Normal and the
                // button visibility is recalculated.
                SetModoConsulta(ModoConsulta.Normal);
            }
        }

        private void iniciarUcConsulta(Market.Model.Entity.Sistema.Menu menuForm) {
            // The last argument hides the selection option for lookup modes; the settings that
            // follow replace what was set on the grid when the controls were built, such as the
            // limit of 25.
            ucConsulta.IniciarUC(ObjConsulta, menuForm, ID_GRID_PRINCIPAL, ocultarOpcaoSelecionarRegistros());
            ucConsulta.VisivelOcultarDetalhes = getVisivelOcultarDetalhes();
            ucConsulta.LimiteRetorno = LIMITE_CONSULTA_PADRAO;
            ucConsulta.MostrarMensagemNenhumResultado = true;
            ucConsulta.FocarGridAposConsulta = true;
        }
        /// <summary>
        /// Looks up the query type registered for this form's runtime type and builds it with its
        /// parameterless constructor; null means no mapping exists.
        /// </summary>
        public virtual IBaseConsulta GetInstanciaConsulta() {
            Type tipoConsultaPadrao = DicionarioConsultaPadrao.GetTypeConsulta(GetType());
            if (tipoConsultaPadrao == null) {
                return null;
            }
            return (IBaseConsulta)Activator.CreateInstance(tipoConsultaPadrao);
        }

        /// <summary>
        /// Builds the edit form mapped to this form type, or returns null; button visibility and
        /// the new, edit and delete actions all depend on this, and each call creates a fresh form.
        /// </summary>
        protected virtual frmBaseCadastro CriarInstanciaCadastro() {
            frmBaseCadastro frmBaseCadastro = null;
            Type tipoFormCadastro = DicionarioConsultaPadrao.GetTypeFrmCadastro(GetType());
            if (tipoFormCadastro != null) {
                frmBaseCadastro = (frmBaseCadastro)Activator.CreateInstance(tipoFormCadastro);
            }
            return frmBaseCadastro;
        }
        /// <summary>
        /// Resets ObjConsulta first, so a failed lookup leaves it null instead of keeping a
        /// previous query; the chosen query then loads its dictionary.
        /// </summary>
        public void IniciaConsulta(IBaseConsulta consultaPadrao = null) {
            ObjConsulta = null;
            if (consultaPadrao != null) {
                ObjConsulta = consultaPadrao;
            } else {
                ObjConsulta = GetInstanciaConsulta();
            }
            if (ObjConsulta != null) {
                ObjConsulta.CarregarDicionario();
            }
        }

        private void tmrAposAbrir_Tick(object sender, EventArgs e) {
            // Disabled before the hook runs so the hook executes only once per Load.
            tmrAposAbrir.Enabled = false;
            depoisDeAbrirConsulta();
        }

        private void atualizaPosicaoControls() {
            // Buttons are placed from the form's outer width: for a width of 700, Sair goes to
            // x=592 and Retornar to x=491, one pixel left of Sair given its 100-pixel width.
            btnSair.Location = new Point(Size.Width - 108, 3);
            if (btnConfirmar.Visible) {
                btnConfirmar.Location = new Point(Size.Width - 209, 3);
            }
        }
        /// <summary>
        /// Asks each general filter control already placed to refresh itself; other controls in the
        /// panel are left alone.
        /// </summary>
        private void atualizaUCFiltros() {

            if (flwFiltros.Controls == null) {
                return;
            }
            foreach (Control c in flwFiltros.Controls) {
                if (c is UserControls.Filtro.ucFiltroGeral) {
                    (c as UserControls.Filtro.ucFiltroGeral).AtualizarUC();
                }
            }
        }
        protected virtual void focarFiltroPrincipal() {

            if (flwFiltros.Controls == null) {
                return;
            }

            //Primeiro tenta focar o filtro do tipo contem (Elemplo: filtro Nome)
            bool filtroFocado = false;
            foreach (Control c in flwFiltros.Controls) {
                // Read-only filters are skipped in both passes, so if every filter is read-only
                // nothing gets focus.
                if ((c is UserControls.Filtro.ucFiltroContem) && !(c as UserControls.Filtro.ucFiltroGeral).FiltroSomenteLeitura()) {
                    (c as UserControls.Filtro.ucFiltroGeral).Focus();
                    filtroFocado = true;
                    break;
                }
            }
            //Se não encontrar filtro do tipo contem, focar primeiro control de filtro (Exemplo: Ativo)
            if (!filtroFocado) {
                foreach (Control c in flwFiltros.Controls) {
                    if ((c is UserControls.Filtro.ucFiltroGeral) && !(c as UserControls.Filtro.ucFiltroGeral).FiltroSomenteLeitura()) {
                        (c as UserControls.Filtro.ucFiltroGeral).Focus();
                        break;
                    }
                }
            }

        }

        /// <summary>
        /// Fills the filter combo from the query's filters and then places the checked ones;
        /// ObjConsulta must be non-null here, which Load checks before calling.
        /// </summary>
        private void carregarFiltros() {
            antesDeCarregarFiltros();
            chbFiltros.Items.Clear();

            string titulo = string.Empty;

            // Utiliza somente ativos nos filtros padrão
            ObjConsulta.UtilizaSomenteAtivos = true;
            // For typed queries the Tipo consulta filter is added first, so it is always the
            // combo's first item; the second loop then skips it.
            if (ObjConsulta is IBaseConsultaTipo) {
                foreach (IBaseConsultaFiltro filtroTipo in ObjConsulta.GetFiltros(true)) {
                    if (filtroTipo.Titulo.Equals("Tipo consulta")) {
                        //Define o tipo de criação da consulta
                        ((IBaseConsultaTipo)ObjConsulta).CodigoTipoConsulta = getCodigoTipoConsultaPadrao();

                        bool selecionado = filtroTipo.Padrao || filtroTipo.Obrigatorio;
                        titulo = filtroTipo.TituloCompleto.Equals(string.Empty) ? filtroTipo.Titulo : filtroTipo.TituloCompleto;
                        // The last argument is false for mandatory filters, which keeps them
                        // checked.
                        chbFiltros.Items.Add(new Componentes.SELRANEXCheckedComboBox.CCBoxItem(filtroTipo, titulo, 0, !filtroTipo.Obrigatorio));
                        if (selecionado) {
                            // The item just added is the last one, so its index is Count - 1.
                            chbFiltros.SetItemChecked(chbFiltros.Items.Count - 1, true);
                        }
                        break;
                    }

                }
            }

            // Every filter is also set to use only active records; a filter is checked when it is
            // default, mandatory or already active.
            foreach (IBaseConsultaFiltro filtro in ObjConsulta.GetFiltros(true)) {
                filtro.UtilizaSomenteAtivos = true;
                //Pula o filtro do tipo consulta (caso do EmailModelo)
                if (filtro.Titulo.Equals("Tipo consulta")) {
                    continue;
                }

                //Se o filtro for padrão ou for obrigatório ou tiver marcado como ativo, seleciona na combo
                bool selecionado = filtro.Padrao || filtro.Obrigatorio || filtro.Ativo;
                titulo = filtro.TituloCompleto.Equals(string.Empty) ? filtro.Titulo : filtro.TituloCompleto;

                chbFiltros.Items.Add(new Componentes.SELRANEXCheckedComboBox.CCBoxItem(filtro, titulo, 0, !filtro.Obrigatorio));
                if (selecionado) {
                    chbFiltros.SetItemChecked(chbFiltros.Items.Count - 1, true);
                }
            }
            //Adiciona os filtros ativos
            atualizaComboFiltros(false);
            //Autosize no flowLayout dos filtros
            flwFiltros.AutoSize = true;
            depoisDeCarregarFiltros();


        }
        /// <summary>
        /// Walks every combo item: checked filters are added to the filter panel through
        /// ConsultaUtil, unchecked ones are turned off, so the panel follows the combo after each
        /// change.
        /// </summary>
        protected void atualizaComboFiltros(bool confereAtivos = true) {

            foreach (Componentes.SELRANEXCheckedComboBox.CCBoxItem item in chbFiltros.Items) {
                //Se tiver selecionado, adiciona o filtro. Se não, desativa.
                if (chbFiltros.GetItemChecked(item)) {
                    ConsultaUtil.AddConsultaFiltro(flwFiltros, (IBaseConsultaFiltro)item.ObjItem, confereAtivos);
                } else {
                    ConsultaUtil.DesativaFiltro((IBaseConsultaFiltro)item.ObjItem);
                }
            }

        }
        protected override void restaurarEstadoForm() {
            base.restaurarEstadoForm();
            // Only positive codes are applied; salvarEstadoForm writes -1 when no saved layout was
            // in use, so a stored -1 is ignored here.
            if (EstadoForm.UltimoPadraoConsulta > 0) {
                ucConsulta.CdUltimoPadraoConsulta = EstadoForm.UltimoPadraoConsulta;
            }
        }
        protected override void salvarEstadoForm() {
            // Defaults to -1; if a layout was applied its code is saved, and a null code becomes 0
            // through GetValueOrDefault.
            EstadoForm.UltimoPadraoConsulta = -1;
            if (ucConsulta.UltimoPadraoAplicado != null) {
                EstadoForm.UltimoPadraoConsulta = ucConsulta.UltimoPadraoAplicado.Codigo.GetValueOrDefault();
            }

            if (ObjConsulta is IBaseConsultaTipo) {
                EstadoForm.TipoConsulta = ((IBaseConsultaTipo)ObjConsulta).CodigoTipoConsulta;
            }
            base.salvarEstadoForm();
        }

        private void btnConsultar_Click(object sender, EventArgs e) {
            consultar();
        }
        /// <summary>
        /// Each query path passes through here: it is ignored while closing, and it needs the
        /// Consultar permission unless the form was opened as a primary-key lookup.
        /// </summary>
        protected void consultar(bool mostrarMensagemNenhumResultado = true) {
            if (encerrandoConsulta) {
                return;
            }

            // Se for dispara tela um pesquisa ou visualização, não verifica
            if (modoConsulta != ModoConsulta.OrigemLookupPKey && !Permite(PermissaoMenu.Consultar)) {
                Msg.Alerta("Seu usuário não tem permissão para efetuar esta consulta. Entre em contato com o administrador do sistema e tente novamente.");
                return;
            }
            // The flag is set on every call because the automatic query on Load turns it off.
            ucConsulta.MostrarMensagemNenhumResultado = mostrarMensagemNenhumResultado;
            ucConsulta.Consultar(ObjConsulta);
        }

        private void btnSair_Click(object sender, EventArgs e) {
            Close();
        }

        private void btnAjuda_Click(object sender, EventArgs e) {
            ShowHelpForm();
        }

        /// <summary>
        /// KeyPreview is on, so Escape reaches the form from any child: from the split container it
        /// goes back to the main filter, from anywhere else it closes the form.
        /// </summary>
        private void frmBaseConsulta_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape) {
                if (ActiveControl == splitContainer) {
                    focarFiltroPrincipal();
                } else {
                    Close();
                }
                e.Handled = true;
            }
        }

        private void ucConsulta_SELRANEX_ItemSelecionado(object sender, EventArgs e) {
            // Choosing a row returns it at once only in the lookup modes; in Normal mode the event
            // does nothing here.
            if (modoConsulta == ModoConsulta.OrigemLookup || modoConsulta == ModoConsulta.OrigemLookupPKey) {
                retornarItemSelecionado();
            }
        }

        private void ucConsulta_SELRANEX_OcultarDetalheAlterado(object sender, EventArgs e) {
            ocultarDetalheAlterado();
        }

        private void ucConsulta_SELRANEX_AntesDeConsultar(object sender, EventArgs e) {
            antesDeConsultar();
        }

        private void ucConsulta_SELRANEX_DepoisDeConsultar(object sender, EventArgs e) {
            depoisDeConsultar();
        }

        private void ucConsulta_SELRANEX_DepoisDeLimparConsulta(object sender, EventArgs e) {
            depoisDeLimparConsulta();
        }

        private void ucConsulta_SELRANEX_ItemFocado(object sender, EventArgs e) {
            depoisDeFocarItem();
        }

        private void ucConsulta_SELRANEX_EstiloCelula(object sender, Market.Base.Forms.View.UserControls.Grid.RowCellStyleEventArgs e) {
            // Copies the row and cell data from the event into getEstiloCelula and writes the
            // chosen style back to the event for the grid.
            e.EstiloCelula = getEstiloCelula(e.ObjLinha, e.AtributoCelula, e.ValorCelula, e.TextoCelula, e.NrLinhaCelula, e.NrLinhaSelecionada);
        }

        private void frmBaseConsulta_FormClosing(object sender, FormClosingEventArgs e) {
            // Set before the grid is shut down so that queries set off during shutdown return
            // early.
            encerrandoConsulta = true;
            ucConsulta.EncerrarUC();
        }

        private void frmBaseConsulta_FormClosed(object sender, FormClosedEventArgs e) {
            // Cleared after closing so the same instance can be shown and queried again.
            encerrandoConsulta = false;
        }

        private void btnConfirmar_Click(object sender, EventArgs e) {
            retornarItemSelecionado();
        }

        private void btnNovo_Click(object sender, EventArgs e) {
            novoItem();
        }

        private void btnAlterar_Click(object sender, EventArgs e) {
            alterar();
        }

        private void btnExcluir_Click(object sender, EventArgs e) {
            excluir();
        }

        private void frmBaseConsulta_Resize(object sender, EventArgs e) {
            atualizaPosicaoControls();
        }

        /// <summary>
        /// Closing the dropdown reapplies the checked filters, asking ConsultaUtil to check active
        /// ones as well.
        /// </summary>
        private void chbFiltros_DropDownClosed(object sender, EventArgs e) {
            //Atualiza a consulta depois da alteração nos filtros.
            filtrosAlterados = true;
            atualizaComboFiltros();
        }

        /// <summary>
        /// Opens the edit form empty as a modal dialog; if it reports changes and the user agrees,
        /// the query runs again, and the form is disposed either way.
        /// </summary>
        protected virtual void novoItem() {
            frmBaseCadastro formCadastro = CriarInstanciaCadastro();
            if (formCadastro != null) {
                formCadastro.CarregarMenuFormPadrao();
                formCadastro.ShowDialog();
                if (formCadastro.ExistemAlteracoes && Msg.Confirmar("Um ou mais itens foram incluídos. Atualizar a consulta?")) {
                    consultar();
                }
                formCadastro.Dispose();
            }
        }
        /// <summary>
        /// Opens the selected row in the edit form; after saving, object queries update the grid
        /// row in place, other queries run again, and the finally block puts focus back on the grid
        /// even if an exception escapes.
        /// </summary>
        protected virtual void alterar() {
            if (ItemSelecionado) {
                try {
                    frmBaseCadastro formCadastro = CriarInstanciaCadastro();
                    if (formCadastro != null) {
                        IBaseDado dadoCadastro = getDadoSelecionadoAlterarCadastro(formCadastro);
                        formCadastro.CarregarMenuFormPadrao();
                        formCadastro.SetDadoAlteracao(dadoCadastro);
                        formCadastro.ShowDialog();
                        if (formCadastro.ExistemAlteracoes) {
                            if (ObjConsulta is IBaseConsultaObj) {
                                //Obtem o dado atual da linha selecionada
                                IBaseDado dadoSelecionado = getDadoSelecionado();

                                //Caso seja o mesmo tipo de obj.
                                if (dadoSelecionado.GetType() == dadoCadastro.GetType()) {
                                    foreach (Field fieldDadoCadastro in DatabaseUtils.GetFields<Field>(dadoCadastro.GetType(), null)) {
                                        foreach (Field fieldGrid in getFieldsDadoSelecionado()) {
                                            if (fieldGrid.PropertyName == fieldDadoCadastro.PropertyName || fieldGrid.Name == fieldDadoCadastro.Name) {
                                                Reflection.SetMemberValue(dadoSelecionado, fieldGrid.PropertyName, Reflection.GetMemberValue(formCadastro.GetDado(), fieldDadoCadastro.PropertyName));
                                                break;
                                            }
                                        }
                                    }
                                } else {//Tera que buscar no banco o dado selecioando.
                                    // Different types: the row is reloaded through the query with
                                    // the default connection and only the fields the grid shows
                                    // are copied back, then the grid moves to the next row.
                                    IBaseDado dadoConsultado = getConsultaObj().LoadItem(dadoSelecionado, getDefaultConnection());
                                    foreach (Field fieldGrid in getFieldsDadoSelecionado()) {
                                        Reflection.SetMemberValue(dadoSelecionado, fieldGrid.PropertyName, Reflection.GetMemberValue(dadoConsultado, fieldGrid.PropertyName));
                                    }

                                    //Caso seja uma consulta padrão, define exibir a próxima linha
                                    ucConsulta.MoveNextItem();
                                }
                            } else {
                                consultar();
                            }
                        }
                        formCadastro.Dispose();
                    }
                } finally {
                    ucConsulta.FocarGridConsulta();
                }
            }
        }

        /// <summary>
        /// When the grid row is an object of the edit form's type it is handed over as it is;
        /// otherwise a new object of that type is built and only its primary key fields are filled
        /// from the selected grid row's columns.
        /// </summary>
        private IBaseDado getDadoSelecionadoAlterarCadastro(frmBaseCadastro formCadastro) {
            IBaseDado obj = null;
            if (ObjConsulta is IBaseConsultaObj) {
                obj = getDadoSelecionado();
            }
            IBaseDado dadoCadastro = null;
            if (obj != null && obj.GetType() == formCadastro.GetDado().GetType()) {
                dadoCadastro = obj;
            } else {
                dadoCadastro = (IBaseDado)Activator.CreateInstance(formCadastro.GetDado().GetType());
                foreach (Field fieldDadoCadastro in DatabaseUtils.GetFields<Field>(dadoCadastro.GetType(), null)) {
                    if (fieldDadoCadastro.IsPK) {
                        // The column is found through the grid object's attribute for the field's
                        // name when a grid object exists, or by the field's own name otherwise.
                        Reflection.SetMemberValue(dadoCadastro, fieldDadoCadastro.PropertyName, ucConsulta.GetValorColunaSelecionada(obj != null ? BaseDadoHelper.AtributeFromField(obj, fieldDadoCadastro.Name) : fieldDadoCadastro.Name));
                    }
                }
            }
            return dadoCadastro;
        }

        /// <summary>
        /// Deletion runs through the edit form without showing it: primary keys are copied onto its
        /// object, the record is loaded and the form's delete is called.
        /// </summary>
        protected virtual void excluir() {
            if (ItemSelecionado) {
                if (!Permite(PermissaoMenu.Excluir)) {
                    Msg.Alerta("Seu usuário não tem permissão para excluir um registro. Entre em contato com o administrador do sistema e tente novamente.");
                    return;
                }

                frmBaseCadastro formCadastro = CriarInstanciaCadastro();
                if (formCadastro != null) {
                    IBaseDado dadoCadastro = getDadoSelecionadoAlterarCadastro(formCadastro);
                    foreach (Field fieldDadoCadastro in DatabaseUtils.GetFields<Field>(dadoCadastro.GetType(), null)) {
                        if (fieldDadoCadastro.IsPK) {                            

                            Reflection.SetMemberValue(formCadastro.GetDado(), fieldDadoCadastro.PropertyName, Reflection.GetMemberValue(dadoCadastro, fieldDadoCadastro.PropertyName));
                        }
                    }

                    formCadastro.CarregarDado();
                    formCadastro.Excluir(null);
                    if (formCadastro.ExistemAlteracoes) {
                        if (ObjConsulta is IBaseConsultaObj) {
                            //Obtem o dado atual da linha selecionada
                            IBaseDado dadoSelecionado = getDadoSelecionado();
                            //Caso seja o mesmo tipo de obj.
                            if (dadoSelecionado.GetType() == dadoCadastro.GetType()) {
                                // Same type: the row is dropped from the grid with no new query; a
                                // different type needs the user's consent before querying again.
                                ucConsulta.RemoveItem(dadoSelecionado);
                            } else if (Msg.Confirmar("Um dos itens foi excluído. Atualizar a consulta?")) {
                                consultar();
                            }
                        } else {
                            consultar();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// New, edit and delete show only in Normal or OrigemLookup mode, when an edit form is
        /// mapped and the user holds the matching permission; Retornar shows only in the lookup
        /// modes.
        /// </summary>
        protected virtual void AtualizaVisibilidadeControles() {
            // Botão novo disponível para consulta ou modo origem
            bool formCadastroDisponivel = CriarInstanciaCadastro() != null;
            btnNovo.Visible = (modoConsulta == ModoConsulta.Normal || modoConsulta == ModoConsulta.OrigemLookup) && formCadastroDisponivel && PossuiPermissaoTipo(PermissaoMenu.Inserir);
            // Botão alterada disponível para consulta ou modo origem
            btnAlterar.Visible = (modoConsulta == ModoConsulta.Normal || modoConsulta == ModoConsulta.OrigemLookup) && formCadastroDisponivel && PossuiPermissaoTipo(PermissaoMenu.Alterar);
            // Botão exclusão disponível para consulta ou modo origem.
            btnExcluir.Visible = (modoConsulta == ModoConsulta.Normal || modoConsulta == ModoConsulta.OrigemLookup) && formCadastroDisponivel && PossuiPermissaoTipo(PermissaoMenu.Excluir);
            // Botão retornar para modo origem
            btnConfirmar.Visible = modoConsulta == ModoConsulta.OrigemLookup || modoConsulta == ModoConsulta.OrigemLookupPKey;
        }

        /// <summary>
        /// Stores the field to return and then enables returning; campoKey is not used in this
        /// body.
        /// </summary>
        public void HabilitaRetorno(string campoRetorno, bool campoKey) {
            this.campoRetorno = campoRetorno;
            HabilitaRetorno();
        }
        public void HabilitaRetorno() {
            retoroHabilitado = true;
        }
        public RetornoConsulta GetRetorno() {
            return retorno;
        }
        public LinhaRetornoConsulta GetLinhaRetorno() {
            return linhaRetorno;
        }
        /// <summary>
        /// Throws if returning was never enabled; with no row selected it does nothing and the form
        /// stays open.
        /// </summary>
        protected virtual void retornarItemSelecionado() {
            if (!retoroHabilitado) {
                throw new Exception("ERRO INTERNO: Retorno não habilitado.");
            }

            if (ItemSelecionado) {
                string campoRetornoModificado = string.Empty;
                if (campoRetorno != string.Empty) {
                    // The field name is mapped to the selected object's attribute when a selected
                    // object exists; otherwise the name is used as it stands.
                    campoRetornoModificado = getDadoSelecionado() != null ? BaseDadoHelper.AtributeFromField(getDadoSelecionado(), campoRetorno) : campoRetorno;
                }
                retorno = ucConsulta.GetRetornoItemSelecionado(campoRetornoModificado);
                linhaRetorno = getLinhaSelecionada();
                Close();
            }
        }
        protected LinhaRetornoConsulta getLinhaSelecionada() {
            return ucConsulta.GetLinhaSelecionada();
        }

        /// <summary>
        /// Disposes the container that owns the timer and the filter combo before the base form
        /// disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer
        /// <summary>
        /// Owns the timer and the filter combo, which are disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.StatusStrip stsBar;
        public System.Windows.Forms.Panel pnlFotter;
        protected Componentes.Button.MButton btnAjuda;
        /// <summary>
        /// Holds the filter controls placed by atualizaComboFiltros; carregarFiltros turns on
        /// AutoSize so the panel grows with them.
        /// </summary>
        protected System.Windows.Forms.FlowLayoutPanel flwFiltros;
        private System.Windows.Forms.Panel pnlCentro;
        /// <summary>
        /// Only the first panel holds the grid; the second starts collapsed, and Escape checks
        /// whether this control is active.
        /// </summary>
        public System.Windows.Forms.SplitContainer splitContainer;
        protected Componentes.Button.MButton btnSair;
        protected Componentes.Button.MButton btnConfirmar;
        protected Componentes.Button.MButton btnNovo;
        protected Componentes.Button.MButton btnExcluir;
        protected Componentes.Button.MButton btnAlterar;
        /// <summary>
        /// Grid that runs the queries, holds the selection and raises the events this form forwards
        /// to its virtual hooks.
        /// </summary>
        protected Market.Base.Forms.View.UserControls.Grid.ucConsulta ucConsulta;
        /// <summary>
        /// Enabled on Load; its tick calls depoisDeAbrirConsulta once after the form opens.
        /// </summary>
        private System.Windows.Forms.Timer tmrAposAbrir;
        private System.Windows.Forms.Panel pnlFiltros;
        private System.Windows.Forms.Label lblFiltros;
        private System.Windows.Forms.Panel pnlCmbFiltros;
        private Componentes.Button.MButton btnConsultar;
        private System.Windows.Forms.Panel pnlFiltroConsulta;
        /// <summary>
        /// Lists the query's filters; its checked items decide which filter controls appear in
        /// flwFiltros.
        /// </summary>
        private Market.Base.Forms.Componentes.SELRANEXCheckedComboBox.MCheckedComboBox chbFiltros;
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBaseConsulta));
            this.stsBar = new System.Windows.Forms.StatusStrip();
            this.pnlFotter = new System.Windows.Forms.Panel();
            this.btnAjuda = new Componentes.Button.MButton();
            this.btnExcluir = new Componentes.Button.MButton();
            this.btnAlterar = new Componentes.Button.MButton();
            this.btnNovo = new Componentes.Button.MButton();
            this.btnConfirmar = new Componentes.Button.MButton();
            this.btnSair = new Componentes.Button.MButton();
            this.flwFiltros = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlFiltroConsulta = new System.Windows.Forms.Panel();
            this.pnlCmbFiltros = new System.Windows.Forms.Panel();
            this.chbFiltros = new Market.Base.Forms.Componentes.SELRANEXCheckedComboBox.MCheckedComboBox(this.components);
            this.pnlFiltros = new System.Windows.Forms.Panel();
            this.lblFiltros = new System.Windows.Forms.Label();
            this.btnConsultar = new Componentes.Button.MButton();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.ucConsulta = new Market.Base.Forms.View.UserControls.Grid.ucConsulta();
            this.pnlCentro = new System.Windows.Forms.Panel();
            this.tmrAposAbrir = new System.Windows.Forms.Timer(this.components);
            this.pnlFotter.SuspendLayout();
            this.pnlFiltroConsulta.SuspendLayout();
            this.pnlCmbFiltros.SuspendLayout();
            this.pnlFiltros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.pnlCentro.SuspendLayout();
            this.SuspendLayout();
            // 
            // stsBar
            // 
            this.stsBar.Location = new System.Drawing.Point(0, 406);
            this.stsBar.Name = "stsBar";
            this.stsBar.Size = new System.Drawing.Size(676, 22);
            this.stsBar.TabIndex = 9;
            // 
            // pnlFotter
            // 
            this.pnlFotter.Controls.Add(this.btnAjuda);
            this.pnlFotter.Controls.Add(this.btnExcluir);
            this.pnlFotter.Controls.Add(this.btnAlterar);
            this.pnlFotter.Controls.Add(this.btnNovo);
            this.pnlFotter.Controls.Add(this.btnConfirmar);
            this.pnlFotter.Controls.Add(this.btnSair);
            this.pnlFotter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFotter.Location = new System.Drawing.Point(0, 371);
            this.pnlFotter.Name = "pnlFotter";
            this.pnlFotter.Size = new System.Drawing.Size(676, 35);
            this.pnlFotter.TabIndex = 3;
            // 
            // btnAjuda
            // 
            this.btnAjuda.Image = ((System.Drawing.Image)(resources.GetObject("btnAjuda.Image")));
            this.btnAjuda.Location = new System.Drawing.Point(6, 3);
            this.btnAjuda.SELRANEXButton.DesabilitaAutomatico = false;
            this.btnAjuda.SELRANEXButton.ModoReduzido = true;
            this.btnAjuda.SELRANEXButton.Selecionado = false;
            this.btnAjuda.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Ajuda;
            this.btnAjuda.Name = "btnAjuda";
            this.btnAjuda.Size = new System.Drawing.Size(35, 27);
            this.btnAjuda.TabIndex = 5;
            this.btnAjuda.UseVisualStyleBackColor = true;
            this.btnAjuda.Click += new System.EventHandler(this.btnAjuda_Click);
            // 
            // btnExcluir
            // 
            this.btnExcluir.Image = ((System.Drawing.Image)(resources.GetObject("btnExcluir.Image")));
            this.btnExcluir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExcluir.Location = new System.Drawing.Point(218, 3);
            this.btnExcluir.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnExcluir.SELRANEXButton.ModoReduzido = false;
            this.btnExcluir.SELRANEXButton.Selecionado = false;
            this.btnExcluir.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Excluir;
            this.btnExcluir.Name = "btnExcluir";
            this.btnExcluir.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnExcluir.Size = new System.Drawing.Size(85, 27);
            this.btnExcluir.TabIndex = 4;
            this.btnExcluir.Text = "&Excluir";
            this.btnExcluir.UseVisualStyleBackColor = true;
            this.btnExcluir.Visible = false;
            this.btnExcluir.Click += new System.EventHandler(this.btnExcluir_Click);
            // 
            // btnAlterar
            // 
            this.btnAlterar.Image = ((System.Drawing.Image)(resources.GetObject("btnAlterar.Image")));
            this.btnAlterar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAlterar.Location = new System.Drawing.Point(132, 3);
            this.btnAlterar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnAlterar.SELRANEXButton.ModoReduzido = false;
            this.btnAlterar.SELRANEXButton.Selecionado = false;
            this.btnAlterar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Alterar;
            this.btnAlterar.Name = "btnAlterar";
            this.btnAlterar.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnAlterar.Size = new System.Drawing.Size(85, 27);
            this.btnAlterar.TabIndex = 3;
            this.btnAlterar.Text = "&Alterar";
            this.btnAlterar.UseVisualStyleBackColor = true;
            this.btnAlterar.Visible = false;
            this.btnAlterar.Click += new System.EventHandler(this.btnAlterar_Click);
            // 
            // btnNovo
            // 
            this.btnNovo.Image = ((System.Drawing.Image)(resources.GetObject("btnNovo.Image")));
            this.btnNovo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNovo.Location = new System.Drawing.Point(46, 3);
            this.btnNovo.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnNovo.SELRANEXButton.ModoReduzido = false;
            this.btnNovo.SELRANEXButton.Selecionado = false;
            this.btnNovo.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Novo;
            this.btnNovo.Name = "btnNovo";
            this.btnNovo.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnNovo.Size = new System.Drawing.Size(85, 27);
            this.btnNovo.TabIndex = 2;
            this.btnNovo.Text = "&Novo";
            this.btnNovo.UseVisualStyleBackColor = true;
            this.btnNovo.Visible = false;
            this.btnNovo.Click += new System.EventHandler(this.btnNovo_Click);
            // 
            // btnConfirmar
            // 
            this.btnConfirmar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnConfirmar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnConfirmar.Image = ((System.Drawing.Image)(resources.GetObject("btnConfirmar.Image")));
            this.btnConfirmar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfirmar.Location = new System.Drawing.Point(426, 3);
            this.btnConfirmar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnConfirmar.SELRANEXButton.ModoReduzido = false;
            this.btnConfirmar.SELRANEXButton.Selecionado = false;
            this.btnConfirmar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            this.btnConfirmar.Name = "btnConfirmar";
            this.btnConfirmar.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnConfirmar.Size = new System.Drawing.Size(100, 27);
            this.btnConfirmar.TabIndex = 0;
            this.btnConfirmar.Text = "Retornar";
            this.btnConfirmar.UseVisualStyleBackColor = false;
            this.btnConfirmar.Visible = false;
            this.btnConfirmar.Click += new System.EventHandler(this.btnConfirmar_Click);
            // 
            // btnSair
            // 
            this.btnSair.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSair.Image = ((System.Drawing.Image)(resources.GetObject("btnSair.Image")));
            this.btnSair.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSair.Location = new System.Drawing.Point(529, 3);
            this.btnSair.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnSair.SELRANEXButton.ModoReduzido = false;
            this.btnSair.SELRANEXButton.Selecionado = false;
            this.btnSair.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Sair;
            this.btnSair.Name = "btnSair";
            this.btnSair.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnSair.Size = new System.Drawing.Size(85, 27);
            this.btnSair.TabIndex = 1;
            this.btnSair.Text = "&Sair  ";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // flwFiltros
            // 
            this.flwFiltros.Dock = System.Windows.Forms.DockStyle.Top;
            this.flwFiltros.Location = new System.Drawing.Point(0, 0);
            this.flwFiltros.Margin = new System.Windows.Forms.Padding(0);
            this.flwFiltros.Name = "flwFiltros";
            this.flwFiltros.Size = new System.Drawing.Size(676, 73);
            this.flwFiltros.TabIndex = 0;
            // 
            // pnlFiltroConsulta
            // 
            this.pnlFiltroConsulta.Controls.Add(this.pnlCmbFiltros);
            this.pnlFiltroConsulta.Controls.Add(this.pnlFiltros);
            this.pnlFiltroConsulta.Controls.Add(this.btnConsultar);
            this.pnlFiltroConsulta.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFiltroConsulta.Location = new System.Drawing.Point(0, 73);
            this.pnlFiltroConsulta.Name = "pnlFiltroConsulta";
            this.pnlFiltroConsulta.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.pnlFiltroConsulta.Size = new System.Drawing.Size(676, 26);
            this.pnlFiltroConsulta.TabIndex = 1;
            // 
            // pnlCmbFiltros
            // 
            this.pnlCmbFiltros.Controls.Add(this.chbFiltros);
            this.pnlCmbFiltros.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCmbFiltros.Location = new System.Drawing.Point(47, 0);
            this.pnlCmbFiltros.Name = "pnlCmbFiltros";
            this.pnlCmbFiltros.Padding = new System.Windows.Forms.Padding(1, 0, 1, 3);
            this.pnlCmbFiltros.Size = new System.Drawing.Size(511, 26);
            this.pnlCmbFiltros.TabIndex = 5;
            // 
            // chbFiltros
            // 
            this.chbFiltros.BackColor = System.Drawing.Color.White;
            this.chbFiltros.CheckOnClick = true;
            this.chbFiltros.DisplayMember = "Name";
            this.chbFiltros.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.chbFiltros.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.chbFiltros.DropDownHeight = 1;
            this.chbFiltros.FieldBindingSource = null;
            this.chbFiltros.FormattingEnabled = true;
            this.chbFiltros.IntegralHeight = false;
            this.chbFiltros.LabelTitulo = null;
            this.chbFiltros.Location = new System.Drawing.Point(1, 2);
            this.chbFiltros.SELRANEX.AtributoSomenteLeitura = false;
            this.chbFiltros.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.chbFiltros.SELRANEX.Date = null;
            this.chbFiltros.SELRANEX.DesabilitarFocoAutomatico = false;
            this.chbFiltros.SELRANEX.DisplayFormat = "";
            this.chbFiltros.SELRANEX.Hint = "";
            this.chbFiltros.SELRANEX.LabelTitulo = null;
            this.chbFiltros.SELRANEX.MaxTextLength = 0;
            this.chbFiltros.SELRANEX.Obrigatorio = false;
            this.chbFiltros.SELRANEX.PKey = false;
            this.chbFiltros.SELRANEX.ProximoControleFocoAutomatico = null;
            this.chbFiltros.SELRANEX.SomenteLeitura = false;
            this.chbFiltros.SELRANEX.SomenteNumeros = false;
            this.chbFiltros.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.chbFiltros.SELRANEX.Titulo = "";
            this.chbFiltros.SELRANEX.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.chbFiltros.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.chbFiltros.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.chbFiltros.Name = "chbFiltros";
            this.chbFiltros.Size = new System.Drawing.Size(509, 21);
            this.chbFiltros.TabIndex = 0;
            this.chbFiltros.ValueSeparator = ", ";
            this.chbFiltros.DropDownClosed += new System.EventHandler(this.chbFiltros_DropDownClosed);
            // 
            // pnlFiltros
            // 
            this.pnlFiltros.Controls.Add(this.lblFiltros);
            this.pnlFiltros.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlFiltros.Location = new System.Drawing.Point(0, 0);
            this.pnlFiltros.Name = "pnlFiltros";
            this.pnlFiltros.Size = new System.Drawing.Size(47, 26);
            this.pnlFiltros.TabIndex = 3;
            // 
            // lblFiltros
            // 
            this.lblFiltros.AutoSize = true;
            this.lblFiltros.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFiltros.Location = new System.Drawing.Point(5, 6);
            this.lblFiltros.Name = "lblFiltros";
            this.lblFiltros.Size = new System.Drawing.Size(43, 15);
            this.lblFiltros.TabIndex = 3;
            this.lblFiltros.Text = "Filtros:";
            // 
            // btnConsultar
            // 
            this.btnConsultar.BackColor = System.Drawing.SystemColors.Control;
            this.btnConsultar.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnConsultar.Image = ((System.Drawing.Image)(resources.GetObject("btnConsultar.Image")));
            this.btnConsultar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConsultar.Location = new System.Drawing.Point(558, 0);
            this.btnConsultar.SELRANEXButton.DesabilitaAutomatico = false;
            this.btnConsultar.SELRANEXButton.ModoReduzido = false;
            this.btnConsultar.SELRANEXButton.Selecionado = false;
            this.btnConsultar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Consultar;
            this.btnConsultar.Name = "btnConsultar";
            this.btnConsultar.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnConsultar.Size = new System.Drawing.Size(98, 26);
            this.btnConsultar.TabIndex = 0;
            this.btnConsultar.Text = "&Consultar";
            this.btnConsultar.UseVisualStyleBackColor = false;
            this.btnConsultar.Click += new System.EventHandler(this.btnConsultar_Click);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.ucConsulta);
            this.splitContainer.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainer.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainer.Panel2Collapsed = true;
            this.splitContainer.Panel2MinSize = 0;
            this.splitContainer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainer.Size = new System.Drawing.Size(676, 272);
            this.splitContainer.SplitterDistance = 97;
            this.splitContainer.SplitterWidth = 1;
            this.splitContainer.TabIndex = 9;
            // 
            // ucConsulta
            // 
            this.ucConsulta.CdUltimoPadraoConsulta = null;
            this.ucConsulta.DescricaoCabecalho = "";
            this.ucConsulta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucConsulta.Economico = false;
            this.ucConsulta.FocarGridAposConsulta = false;
            this.ucConsulta.IdentificadorConsulta = "viewConsulta";
            this.ucConsulta.ImprimindoConsulta = false;
            this.ucConsulta.LimiteRetorno = 25;
            this.ucConsulta.Location = new System.Drawing.Point(0, 0);
            this.ucConsulta.MenuForm = null;
            this.ucConsulta.MostrarMensagemNenhumResultado = true;
            this.ucConsulta.Name = "ucConsulta";
            this.ucConsulta.OcultarDetalhes = false;
            this.ucConsulta.Paisagem = true;
            this.ucConsulta.Retrato = false;
            this.ucConsulta.Size = new System.Drawing.Size(676, 272);
            this.ucConsulta.TabIndex = 0;
            this.ucConsulta.VisibleChecks = true;
            this.ucConsulta.VisivelLimiteRetorno = true;
            this.ucConsulta.VisivelOcultarDetalhes = true;
            this.ucConsulta.SELRANEX_AntesDeConsultar += new Market.Base.Forms.View.UserControls.Grid.SELRANEX_AntesDeConsultarEvent(this.ucConsulta_SELRANEX_AntesDeConsultar);
            this.ucConsulta.SELRANEX_DepoisDeConsultar += new Market.Base.Forms.View.UserControls.Grid.SELRANEX_DepoisDeConsultarEvent(this.ucConsulta_SELRANEX_DepoisDeConsultar);
            this.ucConsulta.SELRANEX_DepoisDeLimparConsulta += new Market.Base.Forms.View.UserControls.Grid.SELRANEX_DepoisDeLimparConsultaEvent(this.ucConsulta_SELRANEX_DepoisDeLimparConsulta);
            this.ucConsulta.SELRANEX_ItemFocado += new Market.Base.Forms.View.UserControls.Grid.SELRANEX_ItemFocadoEvent(this.ucConsulta_SELRANEX_ItemFocado);
            this.ucConsulta.SELRANEX_ItemSelecionado += new Market.Base.Forms.View.UserControls.Grid.SELRANEX_ItemSelecionadoEvent(this.ucConsulta_SELRANEX_ItemSelecionado);
            this.ucConsulta.SELRANEX_OcultarDetalheAlterado += new Market.Base.Forms.View.UserControls.Grid.SELRANEX_OcultarDetalheAlteradoEvent(this.ucConsulta_SELRANEX_OcultarDetalheAlterado);
            this.ucConsulta.SELRANEX_EstiloCelula += new Market.Base.Forms.View.UserControls.Grid.SELRANEX_EstiloCelulaEvent(this.ucConsulta_SELRANEX_EstiloCelula);
            // 
            // pnlCentro
            // 
            this.pnlCentro.Controls.Add(this.splitContainer);
            this.pnlCentro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCentro.Location = new System.Drawing.Point(0, 99);
            this.pnlCentro.Name = "pnlCentro";
            this.pnlCentro.Size = new System.Drawing.Size(676, 272);
            this.pnlCentro.TabIndex = 10;
            // 
            // tmrAposAbrir
            // 
            this.tmrAposAbrir.Enabled = false;
            this.tmrAposAbrir.Interval = 50;
            this.tmrAposAbrir.Tick += new System.EventHandler(this.tmrAposAbrir_Tick);
            // 
            // frmBaseConsulta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(676, 428);
            this.Controls.Add(this.pnlCentro);
            this.Controls.Add(this.pnlFiltroConsulta);
            this.Controls.Add(this.flwFiltros);
            this.Controls.Add(this.pnlFotter);
            this.Controls.Add(this.stsBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(639, 317);
            this.Name = "frmBaseConsulta";
            this.Text = "frmBaseConsulta";
            this.Activated += new System.EventHandler(this.frmBaseConsulta_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBaseConsulta_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmBaseConsulta_FormClosed);
            this.Load += new System.EventHandler(this.frmBaseConsulta_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBaseConsulta_KeyDown);
            this.Resize += new System.EventHandler(this.frmBaseConsulta_Resize);
            this.pnlFotter.ResumeLayout(false);
            this.pnlFiltroConsulta.ResumeLayout(false);
            this.pnlCmbFiltros.ResumeLayout(false);
            this.pnlFiltros.ResumeLayout(false);
            this.pnlFiltros.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.pnlCentro.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
