/*
 * Runs an IBaseConsulta search on a background thread and shows the results in a grid. The results
 * are either a list of IBaseDado objects that can load more rows, or a free DataTable; in fixed
 * mode the grid instead shows a BindingSource the caller supplies. Callers call IniciarUC first
 * and then Consultar. Consultar starts a worker that uses Invoke to run beginThreadSearch and
 * endThreadSearch on the UI thread; rows wait in bdsConsultaThread until they are copied into
 * bdsConsulta. Columns are built and styled once per query type from the query's dictionary, and
 * then a saved column layout (PadraoConsulta) for the menu is applied. The fields
 * colunasCarregadas, ultimoTipoConsulta and consultaIDProcessoBD tie these steps together, and
 * LimparConsulta resets them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using Market.Model.Search;
using Market.Lib.Persistence.Database.Engine;
using System.Threading;
using Market.Model.Entity;
using Market.Lib.Persistence.Database.SGDB;
using Market.Lib.Persistence.Database.Map;
using Market.Base.Forms.Controller;
using Market.Model.DataBase.Sistema;
using Market.Base.Forms.Componentes.SELRANEX.Repository;
using Market.Model.Entity.Sistema.Consulta;
using Market.Model.Entity.Sistema;
using Market.Lib.Functions;
using Market.Model.Lookup.Sistema.Acesso;
using Market.Model.Entity.Sistema.Acesso;
using Market.Lib.Forms.Functions;
using Market.Base.Forms.Componentes.SELRANEXGrid;
using Market.Base.Forms.Componentes.SELRANEXCheckedListBox;
using Market.Base.Forms.Functions;
using Market.Base.Forms.Functions.Grid;
using Market.Base.Forms.View.Grid;
using Menu = Market.Model.Entity.Sistema.Menu;

namespace Market.Base.Forms.View.UserControls.Grid
{
    public partial class ucConsulta : UserControl
    {
        /// <summary>
        /// Header text for prints. Consultar overwrites it, and SetConsulta only builds the filter
        /// description while it is not empty.
        /// </summary>
        string descricaoCabecalho = string.Empty;
        /// <summary>
        /// Key stored with saved column patterns; it is combined with the menu code, the query type
        /// and the logged user to look them up.
        /// </summary>
        string identificadorConsulta = "viewConsulta";
        /// <summary>
        /// Text of every valid filter, each followed by three spaces. SetConsulta builds it and
        /// PrintPreview prints it under the header.
        /// </summary>
        string descricaoFiltrosConsulta = string.Empty;

        /// <summary>
        /// While true, gridConsulta_CellFormatting skips custom cell styles, so prints and exports
        /// use the grid's plain styles.
        /// </summary>
        bool imprimindoConsulta = false;

        /// <summary>
        /// Menu whose code scopes saved patterns. CarregarMenuPadrao does nothing without it, and
        /// NovoPadraoConsulta and ObterScriptMenu throw.
        /// </summary>
        Market.Model.Entity.Sistema.Menu menuForm = null;
        IBaseConsulta objConsulta = null;

        /// <summary>
        /// Default row limit. It matches the third combo entry ("50", index 2), which the
        /// LimiteRetorno setter selects for values from 26 to 50.
        /// </summary>
        const int LIMITE_CONSULTA_PADRAO = 50;

        #region ENUM

        /// <summary>
        /// Output kinds accepted by ExportarComo. Impressao and PDF both open the print preview,
        /// and CSV writes a file.
        /// </summary>
        public enum TipoExportacao
        {
            Impressao,
            PDF,
            CSV,
            XLSX,
            Texto,
            HTML
        }

        #endregion

        #region PROPRIEDADES

        /// <summary>
        /// Setting it does not reload the pattern menu; that happens in SetConsulta once
        /// ultimoTipoConsulta is null.
        /// </summary>
        public Market.Model.Entity.Sistema.Menu MenuForm
        {
            get { return menuForm; }
            set
            {
                menuForm = value;
            }
        }

        public string IdentificadorConsulta
        {
            get { return identificadorConsulta; }
            set { identificadorConsulta = value; }
        }

        int? cdUltimoPadraoConsulta = null;
        /// <summary>
        /// Pattern code that CarregarEstiloColunas applies when columns are first built. Null means
        /// the first pattern in the menu is used instead.
        /// </summary>
        public int? CdUltimoPadraoConsulta
        {
            get { return cdUltimoPadraoConsulta; }
            set { cdUltimoPadraoConsulta = value; }
        }

        /// <summary>
        /// Returns 0 for a null query or one that does not implement IBaseConsultaTipo, so such
        /// queries read and save patterns under type 0.
        /// </summary>
        public int GetCodigoTipoConsulta(IBaseConsulta objConsulta)
        {
            if (objConsulta == null)
                return 0;

            int cdTipoConsulta = 0;
            if (objConsulta is IBaseConsultaTipo)
                cdTipoConsulta = (objConsulta as IBaseConsultaTipo).CodigoTipoConsulta;

            return cdTipoConsulta;
        }

        /// <summary>
        /// Type code of the query whose patterns are in the menu. Null forces the next SetConsulta
        /// to record the type and rebuild the menu; iniciarBaseUC and LimparConsulta set it to
        /// null.
        /// </summary>
        int? ultimoTipoConsulta = null;
        public int? UltimoTipoConsulta
        {
            get { return ultimoTipoConsulta; }
        }

        /// <summary>
        /// Set by AplicarPadraoConsulta(PadraoConsulta) but cleared again by
        /// AplicarPadraoConsultaPadrao. It is therefore non-null only after a specific pattern was
        /// applied, not the default first one.
        /// </summary>
        PadraoConsulta ultimoPadraoAplicado = null;
        public PadraoConsulta UltimoPadraoAplicado
        {
            get { return ultimoPadraoAplicado; }
        }

        public bool VisivelLimiteRetorno
        {
            get
            {
                return this.toolStripComboBoxLimite.Visible;
            }
            set
            {
                // The reset is skipped only when hiding a combo that is visible. When the combo is
                // shown, the limit goes back to 50; when it stays hidden, the LimiteRetorno setter
                // returns early anyway.
                bool defaultLimite = ((value) || (!this.toolStripComboBoxLimite.Visible));

                this.toolStripSeparatorLimite.Visible = value;

                this.toolStripLabelLimite.Visible = value;

                this.toolStripComboBoxLimite.Visible = value;

                if (defaultLimite)
                    LimiteRetorno = LIMITE_CONSULTA_PADRAO;
            }
        }

        public int? LimiteRetorno
        {
            get
            {
                if ((this.toolStripComboBoxLimite.Text == string.Empty) || (this.toolStripComboBoxLimite.Text == "Todos") || (!VisivelLimiteRetorno))
                    return null;

                return Convert.ToInt32(this.toolStripComboBoxLimite.Text);
            }
            set
            {
                // Values set while the combo is hidden are ignored, so a limit set before
                // VisivelLimiteRetorno is turned on is lost.
                if (!VisivelLimiteRetorno)
                    return;

                if (value == null)
                {
                    this.toolStripComboBoxLimite.SelectedIndex = 4;
                    return;
                }

                if (value <= 10)
                {
                    this.toolStripComboBoxLimite.SelectedIndex = 0;
                    return;
                }

                if (value <= 25)
                {
                    this.toolStripComboBoxLimite.SelectedIndex = 1;
                    return;
                }

                if (value <= LIMITE_CONSULTA_PADRAO)
                {
                    this.toolStripComboBoxLimite.SelectedIndex = 2;
                    return;
                }

                if (value <= 100)
                {
                    this.toolStripComboBoxLimite.SelectedIndex = 3;
                    return;
                }

                this.toolStripComboBoxLimite.SelectedIndex = 2;
            }
        }

        public void MoveNextItem()
        {
            this.bdsConsulta.MoveNext();
        }

        /// <summary>
        /// Removes from bdsConsulta only. In fixed mode the grid shows bdsFixoConsulta, which this
        /// call leaves untouched.
        /// </summary>
        public void RemoveItem(object item)
        {
            this.bdsConsulta.Remove(item);
        }

        public string DescricaoCabecalho
        {
            get { return descricaoCabecalho; }
            set { descricaoCabecalho = value; }
        }

        /// <summary>
        /// Retrato and Paisagem keep exactly one of the two menu checks on. Setting Retrato false
        /// while Paisagem is off turns Paisagem on, and setting it true turns Paisagem off.
        /// </summary>
        public bool Retrato
        {
            get { return tsmRetrato.Checked; }
            set
            {
                tsmRetrato.Checked = value;
                if ((value) && (tsmPaisagem.Checked))
                    tsmPaisagem.Checked = false;
                else
                    if ((!value) && (!tsmPaisagem.Checked))
                        tsmPaisagem.Checked = true;
            }
        }
        /// <summary>
        /// Mirror of Retrato. PrintPreview reads it to choose landscape pages.
        /// </summary>
        public bool Paisagem
        {
            get { return tsmPaisagem.Checked; }
            set
            {
                tsmPaisagem.Checked = value;
                if ((value) && (tsmRetrato.Checked))
                    tsmRetrato.Checked = false;
                else
                    if ((!value) && (!tsmRetrato.Checked))
                        tsmRetrato.Checked = true;
            }
        }

        /// <summary>
        /// Economy mode makes PrintPreview drop the cell boxes and use a regular rather than bold
        /// header font.
        /// </summary>
        public bool Economico
        {
            get { return tsmEconomico.Checked; }
            set
            {
                tsmEconomico.Checked = value;
            }
        }

        /// <summary>
        /// ExportarComo sets this for the length of an export and clears it in its finally block.
        /// </summary>
        public bool ImprimindoConsulta
        {
            get { return imprimindoConsulta; }
            set { imprimindoConsulta = value; }
        }

        /// <summary>
        /// Reflects bdsConsulta only, so in fixed mode it does not follow the current item of
        /// bdsFixoConsulta.
        /// </summary>
        public bool ItemSelecionado
        {
            get { return bdsConsulta.Current != null; }
        }

        /// <summary>
        /// The uncheck button's visibility is the stored state. endThreadSearch turns both buttons
        /// on when the current row is selectable.
        /// </summary>
        public bool VisibleChecks
        {
            get { return toolStripButtonUnCheck.Visible; }
            set
            {
                toolStripButtonUnCheck.Visible = value;
                toolStripButtonCheck.Visible = value;
            }
        }

        /// <summary>
        /// When true, a search with no rows shows a "no records" tooltip for 8000 ms.
        /// </summary>
        bool mostrarMensagemNenhumResultado = false;
        public bool MostrarMensagemNenhumResultado
        {
            get { return mostrarMensagemNenhumResultado; }
            set { mostrarMensagemNenhumResultado = value; }
        }

        /// <summary>
        /// When true, endThreadSearch moves focus to the grid after a search that returned rows.
        /// </summary>
        bool focarGridAposConsulta = false;
        public bool FocarGridAposConsulta
        {
            get { return focarGridAposConsulta; }
            set { focarGridAposConsulta = value; }
        }

        /// <summary>
        /// Counts rows in whichever mode is active: the fixed BindingSource first, then the object
        /// list in bdsConsulta, otherwise the rows of the DataTable bound to the grid. Returns 0
        /// while nothing is bound.
        /// </summary>
        public int GetTotalLinhas()
        {
            if (gridConsulta.DataSource == null)
                return 0;

            int totalRegistros = 0;
            if (bdsFixoConsulta != null)
                totalRegistros = bdsFixoConsulta.Count;
            else
                if (objConsulta is IBaseConsultaObj)
                    totalRegistros = bdsConsulta.Count;
                else
                    totalRegistros = ((DataTable)gridConsulta.DataSource).Rows.Count;

            return totalRegistros;
        }

        /// <summary>
        /// Reads false whenever the checkbox is hidden, and the setter ignores values while it is
        /// hidden. A pattern that hides details therefore has no effect on a panel that does not
        /// offer the option.
        /// </summary>
        public bool OcultarDetalhes
        {
            get { return chkOcultarDetalhe.Visible && chkOcultarDetalhe.Checked; }
            set
            {
                if (!chkOcultarDetalhe.Visible)
                    return;

                chkOcultarDetalhe.Checked = value;
            }
        }

        /// <summary>
        /// iniciarBaseUC hides the checkbox, so callers must turn it on after IniciarUC.
        /// </summary>
        public bool VisivelOcultarDetalhes
        {
            get { return chkOcultarDetalhe.Visible; }
            set { chkOcultarDetalhe.Visible = value; }
        }

        #endregion

        #region CONSTRUTOR 

        public ucConsulta()
        {
            InitializeComponent();
        }

        #endregion

        #region INIT

        /// <summary>
        /// When true, consultaComRetornoSelecionavel always reports false. The select-all buttons
        /// then stay hidden, and column creation receives the non-selectable option.
        /// </summary>
        bool ocultarOpcaoSelecionar = false;

        /// <summary>
        /// Entry point for database queries. It only stores the query and resets panel state; the
        /// first search is left to Consultar.
        /// </summary>
        public void IniciarUC(IBaseConsulta objConsulta, Market.Model.Entity.Sistema.Menu menuForm, string identificadorConsulta, 
            bool ocultarOpcaoSelecionar = false)
        {
            this.objConsulta = objConsulta;

            this.iniciarBaseUC(menuForm, identificadorConsulta, ocultarOpcaoSelecionar);
        }

        /// <summary>
        /// Fixed mode: binds a caller-owned BindingSource of T, after which Consultar and the
        /// load-more path throw. Order matters here: objConsulta must be set before LimparConsulta
        /// calls CarregarDicionario on it, and the grid must be bound before CarregarEstiloColunas
        /// styles its columns.
        /// </summary>
        public void IniciarUC<T>(BindingSource bdsFixoConsulta, Market.Model.Entity.Sistema.Menu menuForm, string identificadorConsulta, 
            bool ocultarOpcaoSelecionar = false) where T : class, IBaseDado, new()
        {
            if ((menuForm == null) || (bdsFixoConsulta == null))
                throw new System.Exception("Os parâmetros da função 'menuForm' e 'bdsFixoConsulta' são obrigatórios ");

            // Gives the panel an IBaseConsulta built on T, which the dictionary, pattern lookup
            // and column creation below need.
            this.objConsulta = new ucConsultaObj<T>();

            this.iniciarBaseUC(menuForm, identificadorConsulta, ocultarOpcaoSelecionar);

            this.LimparConsulta();

            this.bdsFixoConsulta = bdsFixoConsulta;
            this.gridConsulta.DataSource = this.bdsFixoConsulta;

            SetConsulta(this.objConsulta);

            // Hidden after binding, because a fixed list is never fetched with a row limit.
            this.VisivelLimiteRetorno = false;

            CarregarEstiloColunas();
        }

        /// <summary>
        /// Resets the panel to defaults shared by both IniciarUC overloads. The limit combo is
        /// shown only for object-list queries. Clearing ultimoTipoConsulta makes the next
        /// SetConsulta reload the pattern menu.
        /// </summary>
        void iniciarBaseUC(Market.Model.Entity.Sistema.Menu menuForm, string identificadorConsulta, bool ocultarOpcaoSelecionar)
        {
            IdentificadorConsulta = identificadorConsulta;
            VisivelLimiteRetorno = getConsultaObj() != null;
            VisivelOcultarDetalhes = false;
            this.ocultarOpcaoSelecionar = ocultarOpcaoSelecionar;
            MostrarMensagemNenhumResultado = false;
            this.FocarGridAposConsulta = false;
            DescricaoCabecalho = string.Empty;
            MenuForm = menuForm;
            ultimoTipoConsulta = null;
            // Portrait by default; through the Retrato setter this also unchecks Paisagem.
            Retrato = true;
            Economico = false;

            VisibleChecks = false;

            // Syncs the menu check with the grid's current striping, so the first click toggles
            // from the right state.
            this.toolStripMenuItemAplicarLinhasZebradas.Checked = this.gridConsulta.LinhasZebradas;
        }

        /// <summary>
        /// Função chamada no FormClose para fechar as threads de consultas.
        /// </summary>
        public void EncerrarUC()
        {
            // Stopping the timer first keeps a pending tick from starting another load-more search
            // while the form closes.
            this.tmrItemSelecionado.Enabled = false;

            // Asks the database to cancel the running command, if there is one, before the worker
            // thread is checked.
            this.cancelarProcessoConsulta();

            if ((threadConsulta != null) && (threadConsulta.IsAlive) && (threadConsulta.ThreadState == ThreadState.Running))
                threadConsulta.Abort();
        }

        /// <summary>
        /// Non-null only in fixed mode. Many methods test it to choose between that list and
        /// bdsConsulta.
        /// </summary>
        BindingSource bdsFixoConsulta = null;

        #endregion

        #region CONTROLE DE CONSULTA

        /// <summary>
        /// Returns the current object from the fixed list, or from bdsConsulta for object-list
        /// queries. A DataTable query always gives null, since its rows are not IBaseDado.
        /// </summary>
        public IBaseDado GetDadoSelecionado()
        {
            if (bdsFixoConsulta != null)
            {
                if (bdsFixoConsulta.Current == null)
                    return null;

                return (IBaseDado)bdsFixoConsulta.Current;
            }

            if ((bdsConsulta.Current == null) || (!(objConsulta is IBaseConsultaObj)))
                return null;

            return (IBaseDado)bdsConsulta.Current;
        }

        /// <summary>
        /// Checks only the current item, so an empty grid, or a current item without
        /// IRetornoSelecionavel, reports false.
        /// </summary>
        private bool consultaComRetornoSelecionavel()
        {
            return ((GetDadoSelecionado() as IRetornoSelecionavel) != null) && (!ocultarOpcaoSelecionar);
        }

        /// <summary>
        /// Selection only applies to object-list queries; habilitaSelecao returns early for any
        /// other kind.
        /// </summary>
        public void SelecionarTodos()
        {
            habilitaSelecao(true);
        }

        public void DesselecionarTodos()
        {
            habilitaSelecao(false);
        }

        /// <summary>
        /// Sets Selecionado on each loaded item in list order and stops at the first item that does
        /// not implement IRetornoSelecionavel.
        /// </summary>
        private void habilitaSelecao(bool selecionado)
        {
            if (getConsultaObj() == null)
                return;

            foreach (IBaseDado item in this.bdsConsulta.CurrencyManager.List)
            {
                if (!(item is IRetornoSelecionavel))
                    break;
                (item as IRetornoSelecionavel).Selecionado = selecionado;
            }

            // Reposiciona para mostrar as alterações na grid
            this.bdsConsulta.ResetBindings(false);
        }

        /// <summary>
        /// Position in bdsConsulta, which is -1 when the list is empty. In fixed mode the real
        /// position is held by bdsFixoConsulta instead.
        /// </summary>
        public int GetNrLinhaSelecionada()
        {
            return this.bdsConsulta.Position;
        }

        /// <summary>
        /// Reads the named property from the grid's selected row, so it works for DataTable queries
        /// as well as object lists.
        /// </summary>
        public object GetValorColunaSelecionada(string dataPropertyName)
        {
            return this.gridConsulta.GetValueSelectedRow(dataPropertyName);
        }

        /// <summary>
        /// Pairs the column value with the selected object, which is null for free DataTable
        /// queries.
        /// </summary>
        public RetornoConsulta GetRetornoItemSelecionado(string dataPropertyName)
        {
            return new RetornoConsulta(dataPropertyName, GetValorColunaSelecionada(dataPropertyName), GetDadoSelecionado());
        }

        /// <summary>
        /// Builds one RetornoConsulta per grid column, hidden columns included, from the selected
        /// row. Returns null when no row is selected or when every value is null.
        /// </summary>
        public LinhaRetornoConsulta GetLinhaSelecionada()
        {
            LinhaRetornoConsulta resultado = null;

            bool temValorSelecionado = false;

            if ((this.gridConsulta.RowCount > 0) && (this.gridConsulta.SelectedRows.Count > 0))
            {
                resultado = new LinhaRetornoConsulta();

                for (int i = 0; i < this.gridConsulta.Columns.Count; i++)
                {
                    RetornoConsulta retornoConsulta = new RetornoConsulta(gridConsulta.Columns[i].DataPropertyName, gridConsulta.GetValueSelectedRow(this.gridConsulta.Columns[i].DataPropertyName), GetDadoSelecionado());
                    resultado.Add(retornoConsulta);

                    if (!temValorSelecionado)
                        temValorSelecionado = retornoConsulta.ValorCampoRetorno != null;
                }

                // Sobreescreve o nome correto dos campos do objeto dado
                if (GetDadoSelecionado() != null)
                {
                    // The field list comes from the current object's type and is cached. When a
                    // field's PropertyName equals a column's DataPropertyName, the column entry
                    // takes the field's Name; the cast requires every field to be a
                    // FieldTypeDefinition.
                    List<Field> fields = GetFieldsDadoSelecionado();
                    foreach (Field f in fields)
                    {
                        foreach (RetornoConsulta r in resultado)
                        {
                            if (r.CampoRetorno.Equals(f.PropertyName))
                            {
                                r.CampoRetorno = ((FieldTypeDefinition)f).Name;
                                break;
                            }
                        }
                    }
                }
            }

            // A selected row whose cells are all null gives null, the same result as no selection.
            if (!temValorSelecionado)
                resultado = null;

            return resultado;
        }

        /// <summary>
        /// Collects items whose Selecionado is true, scanning in list order and stopping at the
        /// first item without IRetornoSelecionavel. Returns null, not an empty list, when nothing
        /// is selected or the query is not an object list.
        /// </summary>
        public List<IBaseDado> GetDadosSelecionados()
        {
            List<IBaseDado> resultado = null;

            if (getConsultaObj() == null)
                return resultado;

            if ((bdsConsulta.CurrencyManager != null) && (bdsConsulta.CurrencyManager.List.Count > 0))
            {
                foreach (IBaseDado item in this.bdsConsulta.CurrencyManager.List)
                {
                    if (!(item is IRetornoSelecionavel))
                        break;
                    if ((item as IRetornoSelecionavel).Selecionado)
                    {
                        if (resultado == null)
                            resultado = new List<IBaseDado>();
                        resultado.Add(item);
                    }
                }
            }

            return resultado;
        }

        /// <summary>
        /// Same scan as the untyped overload. Each item is cast to T, so the list must hold only T.
        /// </summary>
        public List<T> GetDadosSelecionados<T>() where T : IBaseDado
        {
            List<T> resultado = null;

            if (getConsultaObj() == null)
                return resultado;

            if ((bdsConsulta.CurrencyManager != null) && (bdsConsulta.CurrencyManager.List.Count > 0))
            {
                foreach (T item in this.bdsConsulta.CurrencyManager.List)
                {
                    if (!(item is IRetornoSelecionavel))
                        break;
                    if ((item as IRetornoSelecionavel).Selecionado)
                    {
                        if (resultado == null)
                            resultado = new List<T>();
                        resultado.Add(item);
                    }
                }
            }

            return resultado;
        }

        /// <summary>
        /// Cached field metadata for the current item's type. LimparConsulta clears it so a new
        /// query type reads its own fields.
        /// </summary>
        List<Field> fieldsDadoSelecionado = null;
        /// <summary>
        /// Needs a current item the first time, because the type comes from GetDadoSelecionado().
        /// </summary>
        public List<Field> GetFieldsDadoSelecionado()
        {
            if (fieldsDadoSelecionado == null)
                fieldsDadoSelecionado = DatabaseUtils.GetFields<Field>(GetDadoSelecionado().GetType(), null);

            return fieldsDadoSelecionado;
        }

        #endregion

        #region MENU PADRAO

        /// <summary>
        /// Rebuilds the pattern drop-down for this menu, identifier, query type and logged user.
        /// Every pattern item carries its PadraoConsulta in Tag, while command items leave Tag
        /// null; GetQtdPadroes, SelecionaPadrao and the Aplicar methods rely on this to tell them
        /// apart.
        /// </summary>
        void CarregarMenuPadrao()
        {
            if ((this.gridConsulta == null) || (menuForm == null))
                return;

            // The order of the returned list decides the default, because
            // AplicarPadraoConsultaPadrao applies the first pattern item in the menu.
            List<PadraoConsulta> padroes = DBSistema.Consulta.PadroesConsulta(menuForm.Codigo.Value, IdentificadorConsulta, GetCodigoTipoConsulta(objConsulta), UsuarioLogado.Value.Codigo.Value);
            this.tspPadroes.DropDownItems.Clear();

            if (padroes != null)
            {
                bool comecouMenuCliente = false;

                foreach (PadraoConsulta padrao in padroes)
                {
                    ToolStripMenuItem itemPadrao = new ToolStripMenuItem();

                    itemPadrao.CheckState = CheckState.Unchecked;

                    itemPadrao.Text = padrao.Nome;

                    itemPadrao.Tag = padrao;

                    // Patterns with a user, or any pattern when IsDesenvolvedor is true, get an
                    // Aplicar/Alterar/Excluir submenu. Patterns without a user apply on a direct
                    // click for everyone else.
                    if ((padrao.Usuario != null) || (MarketUtils.IsDesenvolvedor()))
                    {
                        // The separator is added once, before the first pattern that has a user,
                        // so patterns without a user that come earlier stay above the line.
                        if ((!comecouMenuCliente) && (padrao.Usuario != null))
                        {
                            comecouMenuCliente = true;
                            // Adiciona uma linha separadora
                            this.tspPadroes.DropDownItems.Add(new ToolStripSeparator());
                        }

                        ToolStripMenuItem menuAplicar = new ToolStripMenuItem();
                        menuAplicar.Text = "Aplicar";
                        menuAplicar.Click += new EventHandler(menuAplicarPadrao_Click);
                        menuAplicar.Tag = padrao;
                        itemPadrao.DropDownItems.Add(menuAplicar);

                        ToolStripMenuItem menuAlterar = new ToolStripMenuItem();
                        menuAlterar.Text = "Alterar";
                        menuAlterar.Click += new EventHandler(menuAlterarPadrao_Click);
                        menuAlterar.Tag = padrao;
                        itemPadrao.DropDownItems.Add(menuAlterar);

                        itemPadrao.DropDownItems.Add(new ToolStripSeparator());

                        ToolStripMenuItem menuExcluir = new ToolStripMenuItem();
                        menuExcluir.Text = "Excluir";
                        menuExcluir.Click += new EventHandler(menuExcluirPadrao_Click);
                        menuExcluir.Tag = padrao;
                        itemPadrao.DropDownItems.Add(menuExcluir);
                    }
                    else
                    {
                        itemPadrao.Click += new EventHandler(menuAplicarPadrao_Click);
                    }

                    this.tspPadroes.DropDownItems.Add(itemPadrao);
                }
            }

            // Funcionalidades para o desenvolvedor
            this.tspPadroes.DropDownItems.Add(new ToolStripSeparator());

            // Only when IsDesenvolvedor is true does the menu get the item that copies the pattern
            // script.
            if (MarketUtils.IsDesenvolvedor())
            {
                ToolStripMenuItem menuObter = new ToolStripMenuItem();
                menuObter.Text = "Obter script dos padrões";
                menuObter.Click += new EventHandler(obterScript_Click);
                menuObter.Image = Properties.Resources._16_processar;
                this.tspPadroes.DropDownItems.Add(menuObter);
                this.tspPadroes.DropDownItems.Add(new ToolStripSeparator());
            }

            // Botão para criar um novo padrão.
            ToolStripMenuItem novoPadrao = new ToolStripMenuItem();
            novoPadrao.Text = "Novo padrão";
            novoPadrao.Click += new EventHandler(menuNovoPadrao_Click);
            novoPadrao.Image = Properties.Resources._16_add;
            this.tspPadroes.DropDownItems.Add(novoPadrao);
        }

        /// <summary>
        /// Shows only columns whose DataPropertyName appears in the array, matched exactly; an
        /// empty array hides every column.
        /// </summary>
        public void ColunasVisiveis(string[] fieldColunas)
        {
            for (int i = 0; i < gridConsulta.Columns.Count; i++)
            {
                bool colunaEncontrado = false;
                for (int j = 0; j < fieldColunas.Length; j++)
                {
                    colunaEncontrado = gridConsulta.Columns[i].DataPropertyName.Equals(fieldColunas[j]);
                    
                    if (colunaEncontrado)
                        break;
                }
                gridConsulta.Columns[i].Visible = colunaEncontrado;
            }
        }

        /// <summary>
        /// Applies the first pattern in menu order and then clears ultimoPadraoAplicado, so
        /// UltimoPadraoAplicado stays null for this default. With no patterns loaded, nothing
        /// changes.
        /// </summary>
        public void AplicarPadraoConsultaPadrao()
        {
            foreach (ToolStripItem item in this.tspPadroes.DropDownItems)
            {
                if (item is ToolStripMenuItem)
                {
                    ToolStripMenuItem toolStripItem = (ToolStripMenuItem)item;

                    if (toolStripItem.Tag != null)
                    {
                        AplicarPadraoConsulta((PadraoConsulta)toolStripItem.Tag);

                        ultimoPadraoAplicado = null;

                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Counts pattern items only. Separators fail the type test and command items have a null
        /// Tag.
        /// </summary>
        public int GetQtdPadroes()
        {
            int qtd = 0;

            foreach (ToolStripItem item in this.tspPadroes.DropDownItems)
            {
                if ((item is ToolStripMenuItem) && (((ToolStripMenuItem)item).Tag != null))
                    qtd++;
            }

            return qtd;
        }

        /// <summary>
        /// Looks the code up among the loaded pattern items. A code not loaded for this type falls
        /// back to the default first pattern.
        /// </summary>
        public void AplicarPadraoConsulta(int codigoPadrao)
        {
            bool padraoAplicado = false;

            foreach (ToolStripItem item in this.tspPadroes.DropDownItems)
            {
                if (item is ToolStripMenuItem)
                {
                    ToolStripMenuItem toolStripItem = (ToolStripMenuItem)item;

                    if (toolStripItem.Tag != null)
                    {
                        if (((PadraoConsulta)toolStripItem.Tag).Codigo == codigoPadrao)
                        {
                            AplicarPadraoConsulta((PadraoConsulta)toolStripItem.Tag);
                            padraoAplicado = true;
                            break;
                        }
                    }
                }
            }

            if (!padraoAplicado)
                AplicarPadraoConsultaPadrao();
        }

        /// <summary>
        /// Applies a saved layout: sorts the pattern's own Itens list in place by Index, sets the
        /// widths of matching columns and orders the visible columns. It then checks the pattern in
        /// the menu and sets the print orientation.
        /// </summary>
        public void AplicarPadraoConsulta(PadraoConsulta padrao)
        {
            // Ignored when the details checkbox is hidden, as the OcultarDetalhes setter returns
            // early.
            OcultarDetalhes = padrao.OcultarDetalhes;

            List<PadraoConsultaItem> itens = padrao.Itens;
            // Aqui ordena a lista para pegar as colunas na ordem correta
            itens.Sort(delegate(PadraoConsultaItem m, PadraoConsultaItem m2)
            {
                // The comparer returns -1, 0 or 1 by Index, so Index values 3, 1, 2 become 1, 2,
                // 3; that is the column order passed on below.
                if (m.Index < m2.Index)
                    return -1;
                else if (m.Index == m2.Index)
                    return 0;
                else
                    return 1;
            });

            // Header height resizing stays off while widths change, and is turned back on after
            // the columns are ordered.
            this.gridConsulta.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            List<string> colunasAdicionadas = new List<string>();

            // Ajusta as colunas do padrão com a propriedade ColumnHeadersHeightSizeMode igual a DataGridViewColumnHeadersHeightSizeMode.DisableResizing; para melhorar o tempo de carregamento da grid.
            for (int i = 0; i < itens.Count; i++)
            {
                // Matches by DataPropertyName and TypeValueColumn, so one property can map to
                // different columns. Items with no matching column are skipped.
                DataGridViewColumn coluna = gridConsulta.GetColumn(itens[i].DataPropertyName, itens[i].TypeValueColumn);

                if (coluna != null)
                {
                    coluna.Width = itens[i].Largura;

                    // A name is listed once even when two items share it, keeping the earlier
                    // position by Index.
                    if (!colunasAdicionadas.Contains(itens[i].DataPropertyName))
                        colunasAdicionadas.Add(itens[i].DataPropertyName);
                }
            }

            // Only names found in the grid are passed, in ascending Index order.
            gridConsulta.OrdenarColunasVisiveis(colunasAdicionadas.ToArray());

            this.gridConsulta.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;

            // Marca na propriedade do menu padrão aquele que foi aplicado.
            SelecionaPadrao(padrao);
            // A pattern not in portrait orientation switches to landscape through the Retrato
            // setter.
            Retrato = (padrao.Orientacao == PadraoConsulta.OrientacaoImpressao.Retrato);

            ultimoPadraoAplicado = padrao;
        }

        /// <summary>
        /// Turns a mask into an n-format string by counting the characters after the first ".". For
        /// "0.00", length 4 and the dot at 1 give 4 - 1 - 1 = 2, so "{0:n2}". Without a dot IndexOf
        /// is -1, so "000" gives "{0:n3}". An empty mask gives an empty string.
        /// </summary>
        private string GetFormatacaoEquivalenteGrid(string displayFormatColumn)
        {
            string DisplayFormatInt;

            string resultado = string.Empty;
            if (!displayFormatColumn.Equals(string.Empty))
            {
                DisplayFormatInt = (displayFormatColumn.Length - displayFormatColumn.IndexOf(".") - 1).ToString();
                resultado = "{0:n" + DisplayFormatInt + "}";
            }

            return resultado;
        }

        /// <summary>
        /// Checks the item whose pattern Codigo equals the given one and unchecks the rest; command
        /// items are left alone.
        /// </summary>
        void SelecionaPadrao(PadraoConsulta padrao)
        {
            foreach (ToolStripItem item in this.tspPadroes.DropDownItems)
                if ((item is ToolStripMenuItem) && (((ToolStripMenuItem)item).Tag != null))
                    ((ToolStripMenuItem)item).CheckState = (((PadraoConsulta)((ToolStripMenuItem)item).Tag).Codigo == padrao.Codigo) ? CheckState.Checked : CheckState.Unchecked;
        }

        /// <summary>
        /// Opens the edit form modally and rebuilds the menu only if the form reports changes. The
        /// rebuild leaves every item unchecked until a pattern is applied again.
        /// </summary>
        public void AlterarPadraoConsulta(PadraoConsulta padrao)
        {
            frmCadastroPadraoConsulta frm = new frmCadastroPadraoConsulta();

            frm.SetDadoAlteracao(padrao, true);

            frm.ShowDialog();

            if (frm.ExistemAlteracoes)
                this.CarregarMenuPadrao();
            frm.Dispose();
        }

        /// <summary>
        /// Hands deletion to the pattern form's Excluir and rebuilds the menu only when the form
        /// reports a change.
        /// </summary>
        public void ExcluirPadraoConsulta(PadraoConsulta padrao)
        {
            frmCadastroPadraoConsulta frm = new frmCadastroPadraoConsulta();

            frm.Excluir(padrao);

            if (frm.ExistemAlteracoes)
                this.CarregarMenuPadrao();
        }

        /// <summary>
        /// Needs a menu and a connection to the central database. Each script line is prefixed with
        /// a newline and a space, so "a" and "b" give "\n a\n b", and the result replaces the
        /// clipboard contents.
        /// </summary>
        public void ObterScriptMenu()
        {
            if (menuForm == null)
                throw new System.Exception("Menu não atribuído ao objeto com as opções da consulta.");

            if (!DBConnection.Value.ConnectionCenter)
                throw new System.Exception("Scritp dos padrões do menu só pode ser gerado na base central. ( " + DBConnection.Value.StrConnectionCenter + " )");

            List<string> scripts = DBSistema.Menu.GetScriptPadraoConsultaMenu(menuForm.Codigo.Value) ?? new List<string>();

            string script = string.Empty;

            Clipboard.Clear();

            foreach (string line in scripts)
                script = script + "\n " + line;

            if (script != string.Empty)
                Clipboard.SetText(script);

            Msg.Informa("Script copiado para o clipboard.");
        }

        /// <summary>
        /// Captures the current layout as a new pattern: every visible column with its
        /// DisplayIndex, its width and, when its Tag is a ColumnInfo, its value type. After the
        /// modal form closes, the menu is reloaded and the new pattern checked.
        /// </summary>
        public void NovoPadraoConsulta()
        {
            if (menuForm == null)
                throw new System.Exception("ERRO INTERNO: Menu não atribuído ao objeto com as opções da consulta.");

            // With no query there are no columns to capture, so it returns without a message.
            if (objConsulta == null)
                return;

            // Verifica todas as colunas que estão visíveis e cria um objeto do tipo PadraoConsulta
            PadraoConsulta novoPadrao = new PadraoConsulta();
            novoPadrao.Identificador = IdentificadorConsulta;
            novoPadrao.Menu.SetLookup(menuForm.Codigo);
            novoPadrao.TipoConsulta = GetCodigoTipoConsulta(objConsulta);
            novoPadrao.Nome = string.Empty;
            novoPadrao.Usuario.SetLookup(UsuarioLogado.Value.Codigo);
            novoPadrao.OcultarDetalhes = OcultarDetalhes;
            if (MarketUtils.IsDesenvolvedor())
            {
                novoPadrao.Nome = "Market padrão "; // Acrescentado espaço para validar como unique, assim não da conflito com nomes de usuários
                // A pattern created with IsDesenvolvedor true has no user, so it lists with the
                // patterns placed above the separator.
                novoPadrao.Usuario = null;
            }

            List<PadraoConsultaItem> itens = new List<PadraoConsultaItem>();

            for (int i = 0; i < gridConsulta.Columns.Count; i++)
                if (gridConsulta.Columns[i].Visible)
                {
                    PadraoConsultaItem item = new PadraoConsultaItem();

                    item.PadraoConsulta = novoPadrao;

                    item.DataPropertyName = gridConsulta.Columns[i].DataPropertyName;
                    // Stores DisplayIndex, not the collection index, so a reordered grid is saved
                    // as the user sees it; AplicarPadraoConsulta sorts by this value.
                    item.Index = gridConsulta.Columns[i].DisplayIndex;
                    if ((gridConsulta.Columns[i].Tag != null) && (gridConsulta.Columns[i].Tag is ColumnInfo))
                        item.TypeValueColumn = (gridConsulta.Columns[i].Tag as ColumnInfo).TypeValue;
                    item.Largura = gridConsulta.Columns[i].Width;
                    // New items always start unsorted.
                    item.Ordem = PadraoConsultaItem.TipoOrdem.Nenhum;
                    // Aqui insere os totalizadores como lista vazia, que pode ser atualizada depois
                    List<PadraoConsultaItemTotal> totais = new List<PadraoConsultaItemTotal>();
                    item.Totais = totais;

                    itens.Add(item);
                }

            novoPadrao.Itens = itens;

            frmCadastroPadraoConsulta frm = new frmCadastroPadraoConsulta();
            frm.SetDadoInclusao(novoPadrao);
            frm.ShowDialog();
            frm.Dispose();

            CarregarMenuPadrao();

            SelecionaPadrao(novoPadrao);
        }

        /// <summary>
        /// The menu handlers read the pattern back from the clicked item's Tag, which
        /// CarregarMenuPadrao set.
        /// </summary>
        void menuExcluirPadrao_Click(object sender, EventArgs e)
        {
            ExcluirPadraoConsulta((PadraoConsulta)((ToolStripMenuItem)sender).Tag);
        }

        void menuAplicarPadrao_Click(object sender, EventArgs e)
        {
            AplicarPadraoConsulta((PadraoConsulta)((ToolStripMenuItem)sender).Tag);
        }

        void menuAlterarPadrao_Click(object sender, EventArgs e)
        {
            AlterarPadraoConsulta((PadraoConsulta)((ToolStripMenuItem)sender).Tag);
        }

        void menuNovoPadrao_Click(object sender, EventArgs e)
        {
            NovoPadraoConsulta();
        }

        void obterScript_Click(object sender, EventArgs e)
        {
            ObterScriptMenu();
        }

        #endregion MENU PADRAO

        #region CONSULTA

        /// <summary>
        /// Each call opens a separate connection. The worker and the cancel path each use their own
        /// and dispose it in finally.
        /// </summary>
        private IConnection getNewConnection()
        {
            return DBConnection.Value.GetNewConnection();
        }

        /// <summary>
        /// Stores the query. On the first call after a reset it records the query type and rebuilds
        /// the pattern menu. When the query returns filters and a header is set, it also rebuilds
        /// the filter text used in printing.
        /// </summary>
        public void SetConsulta(IBaseConsulta objConsulta)
        {
            this.objConsulta = objConsulta;

            // While ultimoTipoConsulta stays set, repeated searches of the same type reuse the
            // loaded menu instead of reading the patterns again.
            if (!ultimoTipoConsulta.HasValue)
            {
                ultimoTipoConsulta = GetCodigoTipoConsulta(objConsulta);
                CarregarMenuPadrao();
            }

            // Verifica se existem filtros no obje IBaseConsulta, se existir ele pega a descrição completa dele para colocar na impressão da consulta.
            List<IBaseConsultaFiltro> filtros = this.objConsulta.GetFiltros(true);

            // Lógica para exibição dos filtros aplicados na consulta para mandar na impressão
            if (filtros != null)
            {
                descricaoFiltrosConsulta = string.Empty;

                // Without a header the filter text stays empty, so the print passes an empty
                // filter line.
                if (DescricaoCabecalho != string.Empty)
                {
                    foreach (IBaseConsultaFiltro filtro in filtros)
                        descricaoFiltrosConsulta += filtro.IsFiltroOK() ? (filtro.GetDescricaoCompletaValor() + "   ") : string.Empty;
                }
            }
        }

        /// <summary>
        /// Returns null for a missing query and for free DataTable queries. Callers use this to
        /// skip paging, selection and limit logic.
        /// </summary>
        protected IBaseConsultaObj getConsultaObj()
        {
            if (objConsulta == null)
                return null;

            if (!(objConsulta is IBaseConsultaObj))
                return null;

            return (IBaseConsultaObj)objConsulta;
        }

        /// <summary>
        /// Função chamada depois de retornar os dados da consulta.
        /// </summary>
        void depoisDeConsultar()
        {
            // Subscribers run before the timer starts, so SELRANEX_ItemFocado fires one 300 ms tick
            // after the results are shown.
            notify_SELRANEX_DepoisDeConsultar();

            // Inicia o tmrItemSelecionado para notificar o evento SELRANEX_ItemFocado
            this.tmrItemSelecionado.Enabled = true;
        }

        /// <summary>
        /// Função chamada para consultar os dados.
        /// </summary>
        /// <param name="obj"></param>
        public void Consultar(IBaseConsulta obj, string descricaoCabecalho = "")
        {
            // Fixed mode never searches, so this call is rejected.
            if (bdsFixoConsulta != null)
                throw new System.Exception("Esta função não deve ser utilizada quando se trabalha com o userControl passando um BindingSource.");

            if (obj == null)
                throw new System.Exception("O atributo 'obj' é obrigatório.");

            // A search still running is left to finish; this one is not started.
            if (consultando)
                return;

            this.DescricaoCabecalho = descricaoCabecalho;

            // The new query replaces the old one. beginThreadSearch compares its type with
            // ultimoTipoConsulta to decide whether the columns must be rebuilt.
            this.objConsulta = obj;

            // For object-list queries, the query's Limpar runs and bdsConsulta is emptied, so this
            // fetch starts a fresh list instead of appending to the previous one.
            if (getConsultaObj() != null)
            {
                getConsultaObj().Limpar();

                bdsConsulta.Clear();
            }

            this.obterMaisRegistros();
        }

        #region CONSULTA EM THREAD

        /// <summary>
        /// Typed delegates for Control.Invoke, which needs a delegate to run the start and end
        /// steps on the UI thread.
        /// </summary>
        private delegate void beginThreadDelegate();
        private delegate void endThreadDelegate();

        /// <summary>
        /// Função chamada para consultar os dados.
        /// </summary>
        void obterMaisRegistros()
        {
            if (bdsFixoConsulta != null)
                throw new System.Exception("Esta função não deve ser utilizada quando se trabalha com o userControl passando um BindingSource.");

            // One worker at a time fills the staging list: a page asked for while one still runs
            // is not fetched. endThreadSearch, or the error path, clears the flag.
            if (consultando)
                return;
            consultando = true;

            // The limit is read from the combo on the UI thread before the worker starts; null
            // means all rows. Load-more calls pass through here too, so each page uses the limit
            // currently selected.
            if (getConsultaObj() != null)
                getConsultaObj().Limit = this.LimiteRetorno;

            Control.CheckForIllegalCrossThreadCalls = false;

            // Each call starts a new worker and overwrites threadConsulta; as no other runs by then,
            // EncerrarUC reaches the one running.
            threadConsulta = new Thread(() =>
                {
                    this.threadExecutaConsulta();
                });
            threadConsulta.Start();
        }

        /// <summary>
        /// Runs on the UI thread through Invoke before the fetch. It clears the cancel flag, shows
        /// the wait panel, empties the staging list and raises SELRANEX_AntesDeConsultar. If the query
        /// type changed, it clears the columns before SetConsulta reloads the pattern menu.
        /// </summary>
        void beginThreadSearch()
        {
            this.consultaCancelada = false;

            this.mostrarMsgAguarde();

            this.bdsConsultaThread.Clear();

            notify_SELRANEX_AntesDeConsultar();

            // A type 2 query after a type 1 query clears the columns and ultimoTipoConsulta, so
            // SetConsulta loads the type 2 patterns and endThreadSearch recreates the columns.
            if (this.UltimoTipoConsulta != GetCodigoTipoConsulta(objConsulta))
                LimparConsulta();

            SetConsulta(objConsulta);
        }

        /// <summary>
        /// Worker thread body. It owns its connection and always disconnects and disposes it in
        /// finally. Only ConsultaException is caught and shown here; other exceptions are not
        /// caught in this method.
        /// </summary>
        private void threadExecutaConsulta()
        {
            IConnection connection = getNewConnection();

            try
            {
                // Invoke blocks until beginThreadSearch finishes, so the staging list is empty
                // before rows are added.
                this.Invoke(new beginThreadDelegate(beginThreadSearch));

                // The command ID is saved so cancelarProcessoConsulta can cancel this statement
                // from another connection; endThreadSearch clears it again.
                consultaIDProcessoBD = connection.GetCommandID();

                if (objConsulta is IBaseConsultaObj)
                {
                    // Rows go to bdsConsultaThread, which is not bound to the grid.
                    // endThreadSearch moves them to bdsConsulta on the UI thread.
                    foreach (IBaseDado dado in getConsultaObj().ObtemMaisRegistros(connection))
                        this.bdsConsultaThread.Add(dado);
                }
                else
                    this.bdsConsulta.DataSource = objConsulta.GetDataTable(connection);

                // Also reached after a cancellation, in which case endThreadSearch only reports it
                // and binds nothing.
                this.Invoke(new endThreadDelegate(endThreadSearch));
            }
            catch (ConsultaException ex)
            {
                // The end step does not run, so its clearing is done here: the command ID (closing
                // the screen would cancel it), the wait panel and the flag that holds off the next
                // search. The message includes the SQL carried by the exception.
                this.Invoke(new endThreadDelegate(() => { consultando = false; consultaIDProcessoBD = null; ocultarMsgAguarde(); }));
                Msg.Erro("Erro durante consulta. Msg.Original:" + ex.Message + " SQL: " + ex.Sql);
            }
            finally
            {
                connection.Disconnect();

                connection.Dispose();
            }
        }

        /// <summary>
        /// Set by cancelarProcessoConsulta and cleared by beginThreadSearch at the start of each
        /// search.
        /// </summary>
        bool consultaCancelada = false;
        /// <summary>
        /// Set while a search worker runs, from its start to its end step.
        /// </summary>
        bool consultando = false;
        /// <summary>
        /// End step on the UI thread. It copies staged objects into bdsConsulta after the earlier
        /// pages, binds the grid, styles columns once, handles focus or the empty message, updates
        /// the load-more panel and raises the after-search event. The wait panel is always hidden
        /// in finally.
        /// </summary>
        private void endThreadSearch()
        {
            consultando = false;
            consultaIDProcessoBD = null;

            if (consultaCancelada)
            {
                this.ocultarMsgAguarde();

                // The tooltip stays up for 6000 ms.
                this.ShowMsgToolTip("  ", "CONSULTA CANCELADA", 6000, ToolTipIcon.Warning);

                return;
            }

            try
            {
                this.setMsgAguarde("Carregando resultado da consulta", "Aguarde");

                if (objConsulta is IBaseConsultaObj)
                {
                    // An empty list gets the query's item type: under Mono an empty first page left
                    // it untyped, and the rows of a later query showed blank.
                    if (this.bdsConsulta.Count == 0)
                        this.bdsConsulta.DataSource = getConsultaObj().GetTypeItem();

                    if (this.bdsConsultaThread.Count > 0)
                    {
                        // Appending rather than replacing keeps the rows already loaded when the
                        // load-more button or the last-row timer fetched the next page.
                        foreach (IBaseDado dado in this.bdsConsultaThread.List)
                            this.bdsConsulta.Add(dado);

                        this.bdsConsultaThread.Clear();
                    }

                    // Rebinding is needed the first time after LimparConsulta, which set the
                    // grid's DataSource to null.
                    this.gridConsulta.DataSource = this.bdsConsulta;
                }
                else
                {
                    this.gridConsulta.DataSource = this.bdsConsulta.DataSource;
                    // A free query's table is new on each run, and so are the columns the grid makes for it.
                    colunasCarregadas = false;
                }

                // Does nothing after its first run until LimparConsulta resets colunasCarregadas
                // (on each run of a free query).
                // The layout and pattern are therefore applied once per query type, not once per
                // page.
                this.CarregarEstiloColunas();

                // Counts rows across all pages, so once earlier rows exist an empty later page
                // never shows the no-records tooltip.
                if (GetTotalLinhas() > 0)
                {
                    if (FocarGridAposConsulta)
                        this.gridConsulta.Focus();
                }
                else
                    if (this.mostrarMensagemNenhumResultado)
                    {
                        this.ocultarMsgAguarde();

                        this.ShowMsgToolTip("Confira os filtros aplicados.", "NENHUM REGISTRO ENCONTRADO", 8000, ToolTipIcon.Info);
                    }

                if (getConsultaObj() != null)
                {
                    // The button panel is visible only while the query reports more rows to fetch.
                    this.pnlCarregarMaisRegistros.Visible = getConsultaObj().ExistemMaisRegistros;

                    // The select-all buttons appear when the current row is selectable; nothing
                    // here hides them again.
                    if (consultaComRetornoSelecionavel())
                        VisibleChecks = true;
                }

                this.depoisDeConsultar();
            }
            finally
            {
                this.ocultarMsgAguarde();
            }
        }

        /// <summary>
        /// Same paging path that the timer uses when the last row is reached.
        /// </summary>
        private void btnMaisRegistros_Click(object sender, EventArgs e)
        {
            maisRegistros();
        }

        /// <summary>
        /// Only object-list queries page; other queries return at once.
        /// </summary>
        private void maisRegistros()
        {
            if (getConsultaObj() == null)
                return;

            obterMaisRegistros();

            // Set right after the worker starts, from the query's flag before the new page
            // arrives; endThreadSearch sets it again after the fetch.
            this.pnlCarregarMaisRegistros.Visible = getConsultaObj().ExistemMaisRegistros;
        }

        #endregion

        /// <summary>
        /// Resets the grid for a new query type. It reloads the query's dictionary, clears the
        /// columns and data source, and clears colunasCarregadas, ultimoTipoConsulta and the field
        /// cache so the next search rebuilds everything. objConsulta must already be set, since it
        /// is used first.
        /// </summary>
        public void LimparConsulta()
        {
            objConsulta.CarregarDicionario();

            ultimoTipoConsulta = null;

            // Mono keeps the first displayed column of a grid scrolled to the right after its columns
            // are cleared, and the next binding fails (index out of range): the current cell goes back
            // to the first column before.
            DataGridViewColumn primeiraColuna = this.gridConsulta.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault();
            if (this.gridConsulta.HorizontalScrollingOffset > 0 && primeiraColuna != null && this.gridConsulta.Rows.Count > 0)
                this.gridConsulta.CurrentCell = this.gridConsulta.Rows[0].Cells[primeiraColuna.Index];

            this.gridConsulta.Columns.Clear();

            // Aqui limpa o datasource da grid, pois se não der uma excessão de index fora dos limites, quando for chamar o função gridConsulta.Refresh();
            this.gridConsulta.DataSource = null;
            colunasCarregadas = false;
            fieldsDadoSelecionado = null;
            notify_SELRANEX_DepoisDeLimparConsulta();
        }

        /// <summary>
        /// Database command ID of the running search. It is non-null only between the worker
        /// reading it and endThreadSearch clearing it.
        /// </summary>
        int? consultaIDProcessoBD = null;
        /// <summary>
        /// Cancels through its own new connection, released in finally. It sets consultaCancelada
        /// first so that endThreadSearch reports the cancellation instead of binding rows.
        /// </summary>
        void cancelarProcessoConsulta()
        {
            if (consultaIDProcessoBD != null)
            {
                IConnection connCancelar = getNewConnection();

                try
                {
                    consultaCancelada = true;

                    connCancelar.CancelCommand(consultaIDProcessoBD.Value);
                }
                finally
                {
                    connCancelar.Disconnect();

                    connCancelar.Dispose();
                }
            }
        }

        /// <summary>
        /// Does nothing on an empty grid; otherwise it sets the grid as the active control and
        /// focuses it.
        /// </summary>
        public void FocarGridConsulta()
        {
            if (gridConsulta.RowCount > 0)
            {
                this.ActiveControl = this.gridConsulta;
                this.gridConsulta.Focus();
            }
        }

        /// <summary>
        /// Cleared by LimparConsulta, and by each run of a free query.
        /// </summary>
        bool colunasCarregadas = false;
        /// <summary>
        /// Creates or locks the columns once per query type, then sets headers and alignment from
        /// the dictionary. Finally it applies either the pattern in CdUltimoPadraoConsulta or the
        /// first pattern.
        /// </summary>
        private void CarregarEstiloColunas()
        {
            if (colunasCarregadas)
                return;

            colunasCarregadas = true;

            // Object-list columns are built from the item type and the dictionary; whether the
            // current row is selectable decides one of the creation flags.
            if (objConsulta is IBaseConsultaObj)
                ConsultaUtil.CriarColunasConsulta(gridConsulta, ((IBaseConsultaObj)objConsulta).GetTypeItem(), objConsulta.Dicionario, null,
                    !consultaComRetornoSelecionavel(),
                    false);
            else  // senão é uma consulta livre
            {
                // Free queries keep the columns the grid generated from the DataTable and only
                // make them read-only.
                for (int iColuna = 0; iColuna < gridConsulta.Columns.Count; iColuna++)
                    gridConsulta.Columns[iColuna].ReadOnly = true;
            }

            CarregaAparenciaColunas();

            // A code not among the loaded patterns falls back to the first pattern inside
            // AplicarPadraoConsulta(int).
            if (CdUltimoPadraoConsulta != null)
                AplicarPadraoConsulta((int)CdUltimoPadraoConsulta);
            else
                AplicarPadraoConsultaPadrao();
        }

        /// <summary>
        /// Sets each column's header, tooltip, format and alignment from the query dictionary; with
        /// usarDescricaoImp the print captions in DisplayTextImp are used. Headers are set fresh on
        /// every call, so the "Ds." prefix added for Label columns is not doubled when this runs
        /// again after printing.
        /// </summary>
        public void CarregaAparenciaColunas(bool usarDescricaoImp = false)
        {
            for (int iColuna = 0; iColuna < gridConsulta.Columns.Count; iColuna++)
            {
                ColumnInfo infoColuna = objConsulta.Dicionario.GetColumnInfo(gridConsulta.Columns[iColuna].DataPropertyName);

                if (infoColuna != null)
                {
                    gridConsulta.Columns[iColuna].HeaderText = usarDescricaoImp ? infoColuna.DisplayTextImp : infoColuna.DisplayText;
                    gridConsulta.Columns[iColuna].ToolTipText = infoColuna.ToolTip;
                    if (string.IsNullOrWhiteSpace(infoColuna.DisplayFormat) == false)
                        gridConsulta.Columns[iColuna].DefaultCellStyle.Format = infoColuna.DisplayFormat;

                    // Alignment precedence: an explicit alignment wins. Otherwise Description
                    // columns go left, then Currency, Decimal and Long values go right, and other
                    // columns keep the grid default.
                    if (infoColuna.DisplayTextAlign != FieldDisplayTextAlign.Default)
                    {
                        // Se foi definido manualmente, usa o que foi definido
                        if (infoColuna.DisplayTextAlign == FieldDisplayTextAlign.Center)
                            gridConsulta.Columns[iColuna].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        else
                            if (infoColuna.DisplayTextAlign == FieldDisplayTextAlign.Left)
                                gridConsulta.Columns[iColuna].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                            else
                                if (infoColuna.DisplayTextAlign == FieldDisplayTextAlign.Right)
                                    gridConsulta.Columns[iColuna].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                    else
                        // Campos virtuais que tem 'descrição' de coluna sempre ficam a esquerda
                        if ((gridConsulta.Columns[iColuna].Tag != null) && (((ColumnInfo)gridConsulta.Columns[iColuna].Tag).TypeValue == ColumnInfo.TypeValueColumn.DsLookup))
                            gridConsulta.Columns[iColuna].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        // Colunas que são do tipo numerico "nm_" e valor monetario "vl_", long, decimal são alinhados a direita
                        else
                            if (((infoColuna.DataType == DataType.Decimal) || (infoColuna.DataType == DataType.Decimal) || (infoColuna.DataType == DataType.BigInt)))
                                gridConsulta.Columns[iColuna].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                    // The first call stores the dictionary ColumnInfo in Tag. Later calls find the
                    // Tag already set and apply the value-type rules instead; that is where
                    // Numeric and Label columns are handled.
                    if ((gridConsulta.Columns[iColuna].Tag == null) || (!(gridConsulta.Columns[iColuna].Tag is ColumnInfo)))
                        gridConsulta.Columns[iColuna].Tag = infoColuna;
                    else
                    {
                        // Campos virtuais que tem 'descrição' de coluna sempre ficam a esquerda e adiciona o cabeçario "ds." para identificar.
                        if (((ColumnInfo)gridConsulta.Columns[iColuna].Tag).TypeValue == ColumnInfo.TypeValueColumn.Numeric)
                            gridConsulta.Columns[iColuna].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        else
                            if (((ColumnInfo)gridConsulta.Columns[iColuna].Tag).TypeValue == ColumnInfo.TypeValueColumn.DsLookup)
                            {
                                gridConsulta.Columns[iColuna].HeaderText = "Ds." + gridConsulta.Columns[iColuna].HeaderText;
                                gridConsulta.Columns[iColuna].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                            }
                    }
                }
                else
                    if (gridConsulta.Columns[iColuna].DataPropertyName.Length > 3)
                        if ((gridConsulta.Columns[iColuna].DataPropertyName.Substring(0, 3) == "ds_") || (gridConsulta.Columns[iColuna].DataPropertyName.Substring(0, 3) == "nm_"))
                        {
                            // Columns missing from the dictionary whose names start with "ds_" or
                            // "nm_" borrow the caption of the matching "cd_" column. For example,
                            // "ds_cliente" looks up "cd_cliente" and is headed "Ds." plus that
                            // caption.
                            ColumnInfo infoColunaOriginal = objConsulta.Dicionario.GetColumnInfo("cd_" + gridConsulta.Columns[iColuna].DataPropertyName.Substring(3,
                                gridConsulta.Columns[iColuna].DataPropertyName.Length - 3));
                            if (infoColunaOriginal != null)
                            {
                                gridConsulta.Columns[iColuna].HeaderText =
                                    (gridConsulta.Columns[iColuna].DataPropertyName.Substring(0, 3) == "ds_" ? "Ds." : "Nm.") + (usarDescricaoImp ? infoColunaOriginal.DisplayTextImp : infoColunaOriginal.DisplayText);
                                gridConsulta.Columns[iColuna].ToolTipText = infoColunaOriginal.ToolTip;
                            }

                            // If there is no "cd_" entry, the name without its prefix is tried,
                            // such as "cliente", and its caption is used without a prefix.
                            if (infoColunaOriginal == null)
                            {
                                infoColunaOriginal = objConsulta.Dicionario.GetColumnInfo(gridConsulta.Columns[iColuna].DataPropertyName.Substring(3,
                                   gridConsulta.Columns[iColuna].DataPropertyName.Length - 3));
                                if (infoColunaOriginal != null)
                                {
                                    gridConsulta.Columns[iColuna].HeaderText = usarDescricaoImp ? infoColunaOriginal.DisplayTextImp : infoColunaOriginal.DisplayText;
                                    gridConsulta.Columns[iColuna].ToolTipText = infoColunaOriginal.ToolTip;
                                }
                            }
                        }
            }
        }

        #region MENSAGEM DE AGUARDE DE CONSULTA

        /// <summary>
        /// Runs on the UI thread. It hides any old tooltip, enables cancel and centres the 355x84
        /// wait panel in the grid panel: a 789x414 panel gives x = 394 - 177 = 217 and y = 207 - 42
        /// = 165.
        /// </summary>
        private void mostrarMsgAguarde()
        {
            toolTipMsg.Hide(pnlGridCentral);

            this.ucAguardeProcesso.HabilitaCancelar = true;
            this.ucAguardeProcesso.SetMensagem("Consultando " + this.objConsulta.GetDescricaoConteudo(), "Aguarde");
            this.ucAguardeProcesso.Location = new System.Drawing.Point(pnlGridCentral.Width / 2 - this.ucAguardeProcesso.Size.Width / 2, pnlGridCentral.Height / 2 - this.ucAguardeProcesso.Size.Height / 2);
            this.ucAguardeProcesso.Anchor = AnchorStyles.None;
            this.ucAguardeProcesso.Visible = true;
            this.ucAguardeProcesso.BringToFront();
        }

        private void setMsgAguarde(string mensagem, string titulo = "Aguarde")
        {
            this.ucAguardeProcesso.SetMensagem(mensagem, titulo);
        }

        private void ocultarMsgAguarde()
        {
            this.ucAguardeProcesso.Visible = false;
        }

        /// <summary>
        /// Places the tooltip at mid-height, left of centre by the longer of title and message in
        /// characters plus 80 pixels. With width 609 and a 26-character title longer than the
        /// message, x = 304 - 26 - 80 = 198.
        /// </summary>
        public void ShowMsgToolTip(string msg, string titulo = "", int duracao = 8000, ToolTipIcon icone = ToolTipIcon.Info)
        {
            toolTipMsg.ToolTipTitle = titulo;
            toolTipMsg.ToolTipIcon = icone;

            toolTipMsg.Show(msg, pnlGridCentral, (pnlGridCentral.Width / 2) - (titulo.Length > msg.Length ? titulo.Length : msg.Length) - 80, pnlGridCentral.Height / 2, duracao);
        }

        private void ucAguardeProcesso_CancelProcessClick(object sender, EventArgs e)
        {
            cancelarProcessoConsulta();
        }

        #endregion

        #endregion

        #region OPCAO SELECIONAR COLUNAS

        /// <summary>
        /// Toggles the side panel; opening it always rebuilds the list from the grid.
        /// </summary>
        private void AlternarOpcaoSelecionarColunasVisivel()
        {
            if (!this.pnlSelecColunas.Visible)
                abrirOpcaoSelecionarColunas();
            else
                fecharOpcaoSelecionarColunas();
        }

        private void fecharOpcaoSelecionarColunas()
        {
            pnlSelecColunas.Visible = false;
        }

        /// <summary>
        /// Lists column headers in display order, using each column's visibility as the check
        /// state. For each position i it finds the column whose DisplayIndex is i, falling back to
        /// the column at index i. An empty grid leaves the list empty and the panel closed.
        /// </summary>
        private void abrirOpcaoSelecionarColunas()
        {
            lbxSelecColunas.Items.Clear();

            if (gridConsulta.RowCount == 0)
                return;

            bool sincronizado;
            for (int i = 0; i < gridConsulta.Columns.Count; i++)
            {
                sincronizado = false;

                for (int j = 0; j < gridConsulta.Columns.Count; j++)
                {
                    if (i == gridConsulta.Columns[j].DisplayIndex)
                    {
                        lbxSelecColunas.Items.Add(gridConsulta.Columns[j].HeaderText, gridConsulta.Columns[j].Visible);
                        sincronizado = true;
                        break;
                    }
                }

                if (!sincronizado)
                    lbxSelecColunas.Items.Add(gridConsulta.Columns[i].HeaderText, gridConsulta.Columns[i].Visible);
            }

            pnlSelecColunas.Visible = true;
        }

        #endregion

        #region EXPORTAÇÕES

        /// <summary>
        /// Switches headers to print captions and suppresses custom cell styles for the export,
        /// then restores both in finally, even on failure. Errors are shown to the user and not
        /// rethrown.
        /// </summary>
        public void ExportarComo(TipoExportacao tipo, string arquivo = "")
        {
            try
            {
                ImprimindoConsulta = true;

                CarregaAparenciaColunas(true);

                switch (tipo)
                {
                    case TipoExportacao.Impressao:
                    case TipoExportacao.PDF: PrintPreview(); break;
                    case TipoExportacao.CSV: createCSV(arquivo); break;
                }

            }
            catch (Exception ex)
            {
                Msg.Erro("Consulta não foi exportada.", ex);
            }
            finally
            {
                ImprimindoConsulta = false;
                CarregaAparenciaColunas();
            }
        }

        /// <summary>
        /// Prints the grid in its own font, under the header that Consultar was given (a fixed title
        /// when it has none), with the filter text from SetConsulta under the header.
        /// Economico sets the cell boxes and header weight, and Paisagem sets the page orientation.
        /// </summary>
        private void PrintPreview()
        {
            MGridPrintDocument print = new MGridPrintDocument(gridConsulta, gridConsulta.Font, true);
            print.DocumentName = "GradeExportada";
            print.DrawCellBox = !Economico;
            print.SortedColor = true;
            print.SetHeader(new MGridPrintTextStructure(DescricaoCabecalho != string.Empty ? DescricaoCabecalho : "CONSULTA DE DEPÓSITO - VILA AURORA", new Font("Times New Roman", 10, Economico ? FontStyle.Regular : FontStyle.Bold), Brushes.Black, 10, 10));
            // Obtem os filtros da consulta e envia para o método para imprimilos no cabeçario do documento.
            print.SetFilter(new MGridPrintTextStructure(this.descricaoFiltrosConsulta, gridConsulta.Font, Brushes.Black, 10, 10));
            print.ShowMargin = false;
            print.DefaultPageSettings.Landscape = Paisagem;

            print.PrintPreview(true);
        }

        /// <summary>
        /// Writes a semicolon-separated UTF-8 file of the visible columns, headers first. Each
        /// value is its ToString plus ";", and a null cell becomes " ;". The file is overwritten,
        /// then a message is shown and the file is opened with the program associated with its
        /// extension.
        /// </summary>
        private void createCSV(string fileName = @"C:\Temp\GridExportada.csv")
        {
            using (System.IO.TextWriter writer = new System.IO.StreamWriter(fileName, false, System.Text.Encoding.UTF8))
            {
                for (int iColuna = 0; iColuna < gridConsulta.ColumnCount; iColuna++)
                {
                    DataGridViewColumn coluna = gridConsulta.Columns[iColuna];

                    if (coluna.Visible)
                        writer.Write(coluna.HeaderText + ";");
                }

                writer.WriteLine("");

                for (int iLinha = 0; iLinha < gridConsulta.Rows.Count; iLinha++)
                {
                    // Skips the grid's placeholder new row. The designer sets AllowUserToAddRows
                    // to false, so this only matters if that setting changes.
                    if (gridConsulta.Rows[iLinha].IsNewRow)
                        continue;

                    for (int iColuna = 0; iColuna < gridConsulta.Columns.Count; iColuna++)
                    {
                        // Cell visibility follows column visibility, so each data line has the
                        // same fields as the header line.
                        if (!gridConsulta.Rows[iLinha].Cells[iColuna].Visible)
                            continue;

                        // A lookup's description column ("Ds.") holds the lookup: the file gets the name the grid shows.
                        DataGridViewCell celula = gridConsulta.Rows[iLinha].Cells[iColuna];
                        object valor = (gridConsulta.Columns[iColuna].Tag as ColumnInfo)?.TypeValue == ColumnInfo.TypeValueColumn.DsLookup ? celula.FormattedValue : celula.Value;
                        if (valor != null)
                            writer.Write(valor.ToString() + ";");
                        else
                            writer.Write(" ;");
                    }

                    writer.WriteLine("");
                }
                writer.Close();
            }

            MessageBox.Show("CSV exportado com sucesso!\n\nCaminho: " + fileName, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            // The file is already written: where no program opens it (Mono before 6.12 on Linux
            // never hands a document to xdg-open), the export still ends in its success message.
            try
            {
                System.Diagnostics.Process.Start(fileName);
            }
            catch (System.ComponentModel.Win32Exception)
            {
            }
        }

        #endregion

        #region EVENTOS

        /// <summary>
        /// Events raised at fixed points of the search cycle. Each notify method checks for
        /// subscribers before raising.
        /// </summary>
        [System.ComponentModel.Description("Evento lançado antes de consultar")]
        public event SELRANEX_AntesDeConsultarEvent SELRANEX_AntesDeConsultar;
        [System.ComponentModel.Description("Evento lançado depois de consultar")]
        public event SELRANEX_DepoisDeConsultarEvent SELRANEX_DepoisDeConsultar;
        [System.ComponentModel.Description("Evento lançado ao limpar a consulta")]
        public event SELRANEX_DepoisDeLimparConsultaEvent SELRANEX_DepoisDeLimparConsulta;
        [System.ComponentModel.Description("Evento lançado quando o cursor da consulta para em determinado item")]
        public event SELRANEX_ItemFocadoEvent SELRANEX_ItemFocado;
        [System.ComponentModel.Description("Evento lançado quando o usuário seleciona um determinado item da consulta. Exemplo: Pressionando enter.")]
        public event SELRANEX_ItemSelecionadoEvent SELRANEX_ItemSelecionado;
        [System.ComponentModel.Description("Evento lançado quando a o chekbox 'Ocultar Detalhes' é alterado.")]
        public event SELRANEX_OcultarDetalheAlteradoEvent SELRANEX_OcultarDetalheAlterado;
        [System.ComponentModel.Description("Evento lançado quando for mantar o estilo de cada célula.")]
        public event SELRANEX_EstiloCelulaEvent SELRANEX_EstiloCelula;

        void notify_SELRANEX_AntesDeConsultar()
        {
            if (this.SELRANEX_AntesDeConsultar != null)
                this.SELRANEX_AntesDeConsultar(this, new EventArgs());
        }

        void notify_SELRANEX_DepoisDeConsultar()
        {
            if (this.SELRANEX_DepoisDeConsultar != null)
                this.SELRANEX_DepoisDeConsultar(this, new EventArgs());
        }

        void notify_SELRANEX_DepoisDeLimparConsulta()
        {
            if (this.SELRANEX_DepoisDeLimparConsulta != null)
                this.SELRANEX_DepoisDeLimparConsulta(this, new EventArgs());
        }

        void notify_SELRANEX_ItemFocado()
        {
            if (this.SELRANEX_ItemFocado != null)
                this.SELRANEX_ItemFocado(this, new EventArgs());
        }

        void notify_SELRANEX_ItemSelecionado()
        {
            if (this.SELRANEX_ItemSelecionado != null)
                this.SELRANEX_ItemSelecionado(this, new EventArgs());
        }

        void notify_SELRANEX_OcultarDetalheAlterado()
        {
            if (this.SELRANEX_OcultarDetalheAlterado != null)
                this.SELRANEX_OcultarDetalheAlterado(this, new EventArgs());
        }

        #endregion eventos

        #region EVENTOS DE FORM E CONTROLES

        // Objeto para controlar as iterações na conexão pela thread
        private Thread threadConsulta;

        /// <summary>
        /// Evento lançado no click do botão de listar colunas para mostrar outras colunas possíveis de consulta que não estão na grid.
        /// </summary>
        private void tspListaColunas_Click(object sender, EventArgs e)
        {
            AlternarOpcaoSelecionarColunasVisivel();
        }

        /// <summary>
        /// Evento para fazer o controle de caracteres para o campo de limite de busca para ter somente inteiros.
        /// </summary>
        private void toolStripComboBoxLimite_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts digits and backspace only; any other key is marked handled and dropped.
            e.Handled = !(char.IsDigit(e.KeyChar)) && (e.KeyChar.ToString() != "\b");
        }

        /// <summary>
        /// Evento lançado no click do menu ajustar tamanho das colunas pelo conteúdo.
        /// </summary>
        private void ajustarTamanhoPeloConteúdoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gridConsulta.AjustarTamanhoPeloConteudo();
        }

        /// <summary>
        /// Evento lançado ao clicar no botão para desselecionar todos os dados do datasource.
        /// </summary>
        private void toolStripButtonUnCheck_Click(object sender, EventArgs e)
        {
            DesselecionarTodos();
        }

        /// <summary>
        /// Evento lançado ao clicar no botão para selecionar todos os dados do datasource.
        /// </summary>
        private void toolStripButtonCheck_Click(object sender, EventArgs e)
        {
            SelecionarTodos();
        }

        /// <summary>
        /// Restarts the 300 ms timer on each call, so a burst of selection changes produces a
        /// single tick after the last one.
        /// </summary>
        private void iniciaTimerItemSelecionado()
        {
            tmrItemSelecionado.Enabled = false;
            tmrItemSelecionado.Interval = 300;
            tmrItemSelecionado.Enabled = true;
        }

        /// <summary>
        /// Runs once selection settles. If the last row is selected and more rows exist, it fetches
        /// the next page, then raises SELRANEX_ItemFocado.
        /// </summary>
        private void tmrItemSelecionado_Tick(object sender, EventArgs e)
        {
            this.tmrItemSelecionado.Enabled = false;

            // Aqui verifica o item selecionado é o último, se for ele carrega mais registros.
            if ((bdsConsulta.Count > 0) && (gridConsulta.RowCount > 0) && (gridConsulta.CurrentRow != null) && (gridConsulta.SelectedRow.Index == gridConsulta.RowCount - 1) && (pnlCarregarMaisRegistros.Visible))
                obterMaisRegistros();

            notify_SELRANEX_ItemFocado();
        }

        /// <summary>
        /// Scrolling down near the end selects the last row and starts the timer, which then loads
        /// the next page.
        /// </summary>
        private void GridConsulta_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.Type == ScrollEventType.SmallIncrement || e.Type == ScrollEventType.LargeIncrement)
            {
                // With 60 rows and 19 rows fitting on screen, this fires once the scroll value
                // reaches 41.
                if (e.NewValue >= (gridConsulta.Rows.Count - GetDisplayedRowsCount()))
                {
                    gridConsulta.Rows[gridConsulta.RowCount - 1].Selected = true;
                    iniciaTimerItemSelecionado();
                }
            }
        }

        /// <summary>
        /// Estimates the visible rows as the control's height divided by the first displayed row's
        /// height, using integer division: 439 / 22 = 19.
        /// </summary>
        private int GetDisplayedRowsCount()
        {
            int rowheight = gridConsulta.Rows[gridConsulta.FirstDisplayedScrollingRowIndex].Height;

            rowheight = this.Height / rowheight;

            return rowheight;
        }

        private void gridConsulta_SelectionChanged(object sender, EventArgs e)
        {
            iniciaTimerItemSelecionado();
        }

        private void btnFecharSelecColunas_Click(object sender, EventArgs e)
        {
            fecharOpcaoSelecionarColunas();
        }

        private void btnSelecionarTodos_Click(object sender, EventArgs e)
        {

        }

        private void btnDeselecionarTodos_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only raises the event; changing the checkbox does not run the search again by itself.
        /// </summary>
        private void chkOcultarDetalhe_CheckedChanged(object sender, EventArgs e)
        {
            notify_SELRANEX_OcultarDetalheAlterado();
        }

        /// <summary>
        /// Evento lançado ao alterar o limite de retorno da busca da consulta, no caso se alterar para maior que o existente na lista ou para todos, o sistema vai efeturar uma nova consulta em busca de mais itens.
        /// </summary>
        private void toolStripComboBoxLimite_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((bdsConsulta.Count > 0) && (gridConsulta.RowCount > 0) && ((LimiteRetorno == null) || (LimiteRetorno > bdsConsulta.Count)))
                this.Consultar(objConsulta, "");
        }

        private void tsmRetrato_Click(object sender, EventArgs e)
        {
            Retrato = !Retrato;
        }

        private void tsmPaisagem_Click(object sender, EventArgs e)
        {
            Paisagem = !Paisagem;
        }

        private void tsmEconomico_Click(object sender, EventArgs e)
        {
            Economico = !Economico;
        }

        private void tspExportarPDF_Click(object sender, EventArgs e)
        {
            ExportarComo(TipoExportacao.PDF);
        }

        /// <summary>
        /// Cancelling the dialog leaves FileName empty, so nothing is exported.
        /// </summary>
        private void tspExportarCSV_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "CSV |*.csv";
            dlg.Title = "Salve o arquivo";
            dlg.ShowDialog();
            if (dlg.FileName != "")
                ExportarComo(TipoExportacao.CSV, dlg.FileName);
        }

        private void tspImprimir_ButtonClick(object sender, EventArgs e)
        {
            ExportarComo(TipoExportacao.Impressao);
        }

        /// <summary>
        /// Acts on the selected list item, which CheckOnClick makes the clicked one. The list is
        /// filled while the panel is still hidden, so this handler ignores the check states set
        /// during filling.
        /// </summary>
        private void lbxSelecColunas_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if ((sender as MCheckedListBox).SelectedItem != null && this.pnlSelecColunas.Visible)
                setColunaVisivel((sender as MCheckedListBox).SelectedItem.ToString(), e.NewValue == CheckState.Checked);
        }

        /// <summary>
        /// Toggles the first column with that header text, so columns with duplicate headers cannot
        /// be toggled separately.
        /// </summary>
        private void setColunaVisivel(string HeaderText, bool visible)
        {
            for (int i = 0; i < gridConsulta.Columns.Count; i++)
                if (gridConsulta.Columns[i].HeaderText.Equals(HeaderText))
                {
                    gridConsulta.Columns[i].Visible = visible;
                    return;
                }
        }

        /// <summary>
        /// Enter raises SELRANEX_ItemSelecionado and F5 repeats the current query with the same header;
        /// both keys are marked handled.
        /// </summary>
        private void gridConsulta_KeyDown(object sender, KeyEventArgs e)
        {
            // Tecla Enter
            if (e.KeyCode == Keys.Return)
            {
                notify_SELRANEX_ItemSelecionado();
                e.Handled = true;
            }
            // Tecla F5
            if (e.KeyCode == Keys.F5)
            {
                Consultar(objConsulta, DescricaoCabecalho);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Flips the menu check, copies it to the grid and repaints.
        /// </summary>
        private void toolStripMenuItemAplicarLinhasZebradas_Click(object sender, EventArgs e)
        {
            toolStripMenuItemAplicarLinhasZebradas.Checked = !toolStripMenuItemAplicarLinhasZebradas.Checked;
            gridConsulta.LinhasZebradas = toolStripMenuItemAplicarLinhasZebradas.Checked;
            gridConsulta.Refresh();
        }

        /// <summary>
        /// Skipped while printing, for header cells and for null values. When SELRANEX_EstiloCelula has
        /// a subscriber, it receives the row's bound item, the column, the value, the row index and
        /// the selected row index. Any style other than Padrao is then applied through
        /// ConsultaUtil.
        /// </summary>
        private void gridConsulta_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if ((imprimindoConsulta) || (e.RowIndex < 0) || (e.Value == null))
                return;

            TipoEstiloConsulta tipoEstilo = TipoEstiloConsulta.Padrao;

            // Valida se o evento está ligado.
            if (SELRANEX_EstiloCelula != null)
            {
                RowCellStyleEventArgs rowCellStyleEventArgs = new RowCellStyleEventArgs((sender as MGrid).Rows[e.RowIndex].DataBoundItem, (sender as MGrid).Columns[e.ColumnIndex].DataPropertyName, e.Value, e.Value.ToString(), e.RowIndex, (sender as MGrid).IndexSelectedRow);
                // Aqui ativa o evento para o usuário controlar a cor das celular na própria aplicação.
                SELRANEX_EstiloCelula(this, rowCellStyleEventArgs);

                // Aqui obtém o estilo definido na aplicação para aplicar na função "SetEstiloCelulaConsulta" abaixo
                tipoEstilo = rowCellStyleEventArgs.EstiloCelula;
            }
            // Verifica se deve alterar a estilo padrão
            if (tipoEstilo != TipoEstiloConsulta.Padrao)
                ConsultaUtil.SetEstiloCelulaConsulta((sender as MGrid), tipoEstilo, e);
        }

        #endregion
    }
}
