/*
 * Base data-entry screen for a single record. Parameters passed through setParamsForm choose a
 * record to insert or one to edit, and the first activation binds it to bdsPrincipal and sets the
 * insert or edit state. Setting a state checks the menu permission, clears the record's Modified
 * flag and starts a 50 ms one-shot timer; its tick sets up the registered detail controls and
 * focuses the first editable field. Gravar saves on a worker thread with its own connection, shows
 * the wait panel through Invoke, and closes the screen once the record is stored. Cancel, Esc and
 * closing the window ask for confirmation when the record is modified, and subclasses plug in
 * through the virtual hooks.
 */
using Market.Base.Forms.Componentes.Button.Repository;
using Market.Base.Forms.Functions;
using Market.Base.Forms.Functions.Forms;
using Market.Base.Forms.View.UserControls.Pesquisa;
using Market.Lib.Functions;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Entity;
using Market.Model.Entity.Sistema;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Market.Base.Forms.ViewCollector
{
    public partial class frmBaseCollectorCadastro : frmBaseCollector
    {
        /// <summary>
        /// Written by the save worker in gravarThread and read by endThreadGravacao on the UI
        /// thread; the assignment comes before the Invoke that runs endThreadGravacao, so the value
        /// read is the current one.
        /// </summary>
        private bool gravouDado = false;

        //Parâmetros de Controle do Estado do Cadastro
        protected EstadoCadastroCollector estadoCadastro = EstadoCadastroCollector.Nenhum;
        /// <summary>
        /// Captured at the start of gravar, before a successful save moves estadoCadastro to
        /// Alterando, so depoisDeGravar still learns that a new record was inserted.
        /// </summary>
        private EstadoCadastroCollector estadoCadastroAntesGravacao;

        //Dados Gerenciados pela classe
        /// <summary>
        /// Dado atualmente carregado no formulário e contendo as alterações feitas pelo usuário até o momento.
        /// </summary>
        protected IBaseDado dado;
        /// <summary>
        /// Dado que está a ser usado para a alteração.
        /// Quando preenchido a tela irá tentar localizar e fazer a alteração deste dado.
        /// </summary>
        protected IBaseDado dadoAlteracao;
        /// <summary>
        /// Instância do dado a ser usada para inserção, para ser usado como valor padrão.
        /// Quando preenchido a tela irá preparar a inserção desse dado.
        /// </summary>
        protected IBaseDado dadoInclusao;
        /// <summary>
        /// Rascunho da instância da qual foi aberta uma janela para inserção ou alteração.
        /// </summary>
        protected IBaseDado dadoAnterior;
        /// <summary>
        /// Last save worker started by btnGravar_Click; FormClosing checks IsAlive on it to either
        /// hold the close or abort the worker.
        /// </summary>
        private System.Threading.Thread threadCadastro;

        //Controle da Saída da Tela
        /// <summary>
        /// Verdadeiro caso exista alguma alterações na tela.
        /// </summary>
        protected bool existemAlteracoes = false;

        //Detalhamentos do Cadastro
        private List<DetalheBaseColetorCadastro> listDetalhes;

        /// <summary>
        /// gravar sets the field to true only after a successful save, and the first Activated
        /// start-up clears it to false, so it reports whether this screen stored anything.
        /// </summary>
        public bool ExistemAlteracoes
        {
            get { return existemAlteracoes; }
            set { existemAlteracoes = value; }
        }

        /// <summary>
        /// Returns the instance iniciaDado last bound; after cancelar it is a fresh instance from
        /// criarInstanciaDado, which is null unless a subclass overrides it.
        /// </summary>
        public IBaseDado GetDado()
        {
            return dado;
        }

        /// <summary>
        /// setParamsForm wraps any other parameter type in a ParamsCadastroColetor before storing
        /// it, so this cast relies on the parameter arriving through that method.
        /// </summary>
        public ParamsCadastroColetor ParamsCadastroForm
        {
            get { return (ParamsCadastroColetor)ParamsForm; }
        }

        #region Métodos e Eventos de Gerenciamento dos Estados dos Cadastros

        /// <summary>
        /// The &amp;&amp; short-circuits: required fields are checked only after the permission
        /// check passes, and each check shows its own message before returning false.
        /// </summary>
        protected virtual bool validaGravacao()
        {
            return verificaPermissaoGravacao() && validaCamposObrigatorios();
        }

        /// <summary>
        /// Runs when a save does not store the record; antesDeGravar cleared every detail control
        /// before the save, so they are set up again here for the user to keep editing.
        /// </summary>
        protected virtual void depoisDeInterromperGravacao()
        {
            iniciarDetalhes();
        }

        /// <summary>
        /// Grava informações dos 'Detalhe'.
        /// </summary>
        /// <returns>Verdadeiro se os dados de 'Detalhe' podem ser gravados.</returns>
        protected virtual bool gravarAtributosDetalhes()
        {
            // With the default false, gravar sets IgnoreDetails to true and persistDado depends
            // only on the parameter type.
            return false;
        }

        protected virtual bool persistDado()
        {
            // True when a subclass writes details or the screen was opened with Tipo Persistir. It
            // makes gravar use BaseDadoHelper.Persist instead of Insert/Update, and makes
            // depoisDePrepararAlteracao load dadoAnterior. Because gravarAtributosDetalhes is
            // called again each time, overrides run more than once per save.
            return gravarAtributosDetalhes() || ParamsCadastroForm.Tipo == TipoEstadoCadastro.Persistir;
        }

        /// <summary>
        /// Adiciona um detalhe para os to ucDetalhamento deste cadastro.
        /// </summary>
        protected void AdicionaDetalhe(DetalheBaseColetorCadastro detalhe)
        {
            // The list is created on first use; while it stays null, iniciarDetalhes and
            // antesDeGravar do nothing. The same detail added twice is set up and cleared twice.
            if (listDetalhes == null) { listDetalhes = new List<DetalheBaseColetorCadastro>(); }
            listDetalhes.Add(detalhe);
        }

        protected virtual void depoisDeIniciarCadastro()
        {
            // Reached from setMenuForm after the base class has stored the menu.
            Icon = FormUtils.getIconeModuloSistema();
        }

        protected virtual void depoisDePrepararInsercao()
        {
            // Runs from the tmrAposPrepInclusao tick, so it comes after the Activated handler that
            // set the insert state has returned.
            depoisDePrepararInsercaoAlteracao();
            focarCampoInicial();
        }

        protected virtual void depoisDePrepararAlteracao()
        {
            //Carrega o 'dadoAnterior' para comparar no final se existem alterações.
            if (persistDado())
            {
                dadoAnterior = (IBaseDado)Activator.CreateInstance(dado.GetType());
                // The select is built from the bound record, whose key fields Activated copied
                // from dadoAlteracao. The result becomes the prior copy that gravar passes to
                // BaseDadoHelper.Persist.
                String select = getDefaultConnection().SGDB.GetSelect(dado);
                // Only the first row is kept; an empty result throws at index 0.
                dadoAnterior = (IBaseDado)DatabaseLoader.LoadAll(select, dado.GetType(), getDefaultConnection())[0];
            }

            depoisDePrepararInsercaoAlteracao();
            focarCampoInicial();
        }

        protected virtual void depoisDePrepararInsercaoAlteracao()
        {
            // Insert and edit share this step, so overriding it changes both paths.
            iniciarDetalhes();
        }

        private void iniciarDetalhes()
        {
            if (listDetalhes != null)
            {
                foreach (DetalheBaseColetorCadastro detalhe in listDetalhes)
                {
                    // Each detail control is handed bdsPrincipal and its DataMember, so it works
                    // on a child list of the current record, with its own insert, edit and delete
                    // flags and active columns.
                    detalhe.UserControlDetalhe.IniciaDetalhe(detalhe.DataMember, bdsPrincipal, detalhe.Insere, detalhe.Altera, detalhe.Exclui, detalhe.AtributoColunasAtivas);
                }
            }
        }

        /// <summary>
        /// Runs inside gravar with the same connection it saves on, which is the worker's own
        /// connection when saving from the Gravar button. A failed save puts the cleared detail
        /// controls back through depoisDeInterromperGravacao.
        /// </summary>
        protected virtual void antesDeGravar(IConnection connection)
        {
            if (listDetalhes != null)
            {
                foreach (DetalheBaseColetorCadastro detalhe in listDetalhes)
                {
                    detalhe.UserControlDetalhe.LimparDetalhe();
                }
            }
        }

        /// <summary>
        /// Called only after a successful save, from endThreadGravacao, immediately before the
        /// screen closes; estadoAnterior is Inserindo when a new record was stored.
        /// </summary>
        protected virtual void depoisDeGravar(EstadoCadastroCollector estadoAnterior)
        {

        }

        /// <summary>
        /// cancelar calls this before the edited instance is replaced and the form closes.
        /// </summary>
        protected virtual void antesDeCancelar()
        {

        }

        /// <summary>
        /// Runs after closeForm has called Close, so the form is already closing.
        /// </summary>
        protected virtual void depoisDeCancelar()
        {

        }

        #endregion

        #region Métodos e Evento de Gerenciamento da Tela

        /// <summary>
        /// Only stored here; the first Activated copies the key fields of this record into the
        /// bound one and loads it.
        /// </summary>
        public void SetDadoAlteracao(IBaseDado dado)
        {
            dadoAlteracao = dado;
        }

        /// <summary>
        /// Takes precedence over SetDadoAlteracao: when both are set, Activated binds this instance
        /// and inserts.
        /// </summary>
        public void SetDadoInclusao(IBaseDado dado)
        {
            dadoInclusao = dado;
        }

        /// <summary>
        /// When the loader finds the record, the screen edits it. Otherwise it switches to
        /// insertion, keeping whatever the bound instance already holds, such as the key values
        /// copied from dadoAlteracao.
        /// </summary>
        public virtual void CarregarDado()
        {
            //Carrega os dados filhos.
            if (BaseDadoHelper.Load(bdsPrincipal.Current as IBaseDado, true))
            {
                // Mono's bindings do not follow PropertyChanged: the loaded values are pushed to the controls here.
                bdsPrincipal.ResetBindings(false);
                setEstadoCadastro(EstadoCadastroCollector.Alterando);
            }
            else
            {
                setEstadoCadastro(EstadoCadastroCollector.Inserindo);
            }
        }

        /// <summary>
        /// The default null leaves dado null and bdsPrincipal without a data source; subclasses
        /// return a new entity so the screen has something to bind.
        /// </summary>
        protected virtual IBaseDado criarInstanciaDado()
        {
            return null;
        }

        /// <summary>
        /// Consulta e carrega a tela de consulta com as informações do cadastro.
        /// </summary>
        protected virtual void executarConsultaCadastro()
        {
            // Reached by clicking the title label; setParamsForm underlines that label and gives
            // it a hand cursor only when this flag is set.
            if (ParamsCadastroForm.CadastroComConsulta)
            {
                RetornoFrmColetor retorno = ParamsCadastroForm.ExecutaConsultaCadastro();
                depoisDeConsultarCadastro(retorno);
            }
        }

        /// <summary>
        /// Recupera um valor resultante de uma consulta realizada a partir do cadastro.
        /// </summary>
        /// <param name="retornoConsulta">Resultado da consulta.</param>
        protected virtual void depoisDeConsultarCadastro(RetornoFrmColetor retornoConsulta)
        {

        }
        #endregion

        #region Construtores
        /// <summary>
        /// iniciaDado binds the subclass's default instance before any parameters arrive;
        /// setParamsForm later only records which record to use, and Activated acts on it.
        /// </summary>
        public frmBaseCollectorCadastro()
        {
            InitializeComponent();

            iniciaDado();
        }
        #endregion

        #region Sobrescritos
        /// <summary>
        /// Troca o tipo do parâmetro recebido de formulário para CadastroParams.
        /// </summary>
        protected override void setParamsForm(ParamsFrmColetor param)
        {
            // A plain ParamsFrmColetor is wrapped, copying only MenuForm and Obj; every other
            // field of the new ParamsCadastroColetor keeps its default.
            if (!(param is ParamsCadastroColetor))
            {
                ParamsCadastroColetor novo = new ParamsCadastroColetor();
                novo.MenuForm = param.MenuForm;
                novo.Obj = param.Obj;
                base.setParamsForm(novo);
            }
            else
            {
                base.setParamsForm(param);
            }

            MenuForm = ParamsCadastroForm.MenuForm;

            // The header shows the first-level abbreviation followed by ':', then its description,
            // replacing the designer's placeholder texts.
            lblTitulo.Text = ParamsCadastroForm.Nivel1Sigla + ":";
            lblConteudoTitulo.Text = ParamsCadastroForm.Nivel1Descricao;

            // Persistir opens like an insertion, but gravar stores it through
            // BaseDadoHelper.Persist. Any other Tipo sets neither record, so Activated binds
            // nothing new and the state stays Nenhum.
            if (ParamsCadastroForm.Tipo == TipoEstadoCadastro.Incluir)
            {
                SetDadoInclusao(ParamsCadastroForm.DadoCadastro);
            }
            else if (ParamsCadastroForm.Tipo == TipoEstadoCadastro.Alterar)
            {
                SetDadoAlteracao(ParamsCadastroForm.DadoCadastro);
            }
            else if (ParamsCadastroForm.Tipo == TipoEstadoCadastro.Persistir)
            {
                SetDadoInclusao(ParamsCadastroForm.DadoCadastro);
            }

            // A clickable title is shown as bold underlined with a hand cursor; otherwise it is
            // plain bold.
            if (ParamsCadastroForm.CadastroComConsulta)
            {
                lblConteudoTitulo.Cursor = Cursors.Hand;
                lblConteudoTitulo.Font = new Font("Tahoma", 9F, ((FontStyle)(FontStyle.Bold | FontStyle.Underline)), GraphicsUnit.Point, ((byte)(0)));
            }
            else
            {
                lblConteudoTitulo.Cursor = Cursors.Default;
                lblConteudoTitulo.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            }
        }
        #endregion

        #region Eventos do Form

        private void frmBaseCollectorCadastro_Load(object sender, EventArgs e)
        {
            // Only the designer's default caption is replaced: "frmBaseCollectorCadastro" starts
            // with "frm", so it becomes "Cadastro - " plus the table description of the bound
            // record's type. A caption a subclass has already set is kept.
            if (dado != null && Text.Length >= 3 && Text.Substring(0, 3).ToLower().Equals("frm"))
            {
                Text = "Cadastro - " + DatabaseUtils.GetTable(bdsPrincipal.Current.GetType()).Description;
            }
        }

        private void frmBaseCollectorCadastro_Activated(object sender, EventArgs e)
        {
            // Activated fires every time the form regains focus. The Nenhum guard makes the
            // start-up run only once, because setEstadoCadastro moves the state away from
            // Nenhum, unless the permission check returns early.
            if (((estadoCadastro == EstadoCadastroCollector.Nenhum))
                && (!this.DesignMode))
            {
                // The bindings are resolved before the binding-context pass and before any record
                // is bound.
                carregarPropriedades();
                // Mono attaches a box's binding only if the box has a BindingContext when it is bound or made: a box the
                // designer binds before putting it on a tab page not shown yet stays blank. Such a box gets the form's here.
                foreach (Control control in BaseControls())
                    if (control.DataBindings.Count > 0 && control.DataBindings[0].BindingManagerBase == null)
                        control.BindingContext = BindingContext;

                if ((dadoAlteracao != null)
                    || (dadoInclusao != null))
                {
                    if (dadoInclusao != null)
                    {
                        // Replaces the constructor's default instance with the one passed in and
                        // moves the PropertyChanged handler to it.
                        iniciaDado(dadoInclusao);

                        setEstadoCadastro(EstadoCadastroCollector.Inserindo);
                    }
                    else
                    {
                        // Only primary-key values are copied into the bound instance, so the rest
                        // comes from the database in CarregarDado. For example, a record with key
                        // Id 7 gives a bound instance with Id 7 that is then loaded in full.
                        foreach (Field field in DatabaseUtils.GetFields<Field>(dado.GetType()))
                        {
                            if (field.IsPK)
                            {
                                Reflection.SetMemberValue(dado, field.PropertyName, Reflection.GetMemberValue(dadoAlteracao, field.PropertyName));
                            }
                        }

                        CarregarDado();
                    }
                }

                // Cleared after the record is set up, so loading it does not count as a change.
                existemAlteracoes = false;
            }
        }

        #endregion

        #region Métodos Gerais.

        /// <summary>
        /// Carrega as Propriedades necessárias para o ucDBTabela resolver
        /// as amarrações de campo e gerar as consultas para as tabelas.
        /// </summary>
        protected virtual void carregarPropriedades()
        {
            // Subclasses with more binding sources override this and register them as well.
            carregarPropriedadeDBS(bdsPrincipal, bdsPrincipal);
        }

        /// <summary>
        /// The old instance is unhooked before being replaced, so edits to it no longer refresh the
        /// controls. With no argument, a fresh instance comes from criarInstanciaDado.
        /// </summary>
        protected void iniciaDado(IBaseDado dadoPadrao = null)
        {
            if (dado != null) dado.PropertyChanged -= dado_PropertyChanged;
            dado = null;
            if (dadoPadrao == null)
            {
                dado = criarInstanciaDado();
            }
            else
            {
                dado = dadoPadrao;
            }

            bdsPrincipal.DataSource = dado;
            if (dado != null) dado.PropertyChanged += dado_PropertyChanged;
        }

        /// <summary>
        /// Set only while ResetBindings runs, so a PropertyChanged raised during that refresh
        /// returns at once instead of starting another reset.
        /// </summary>
        private bool relendoDado;

        /// <summary>
        /// Screens whose boxes show values set from another (Qtd.UN from Qtd.CX) turn this on: Mono's
        /// BindingSource refreshes the bound boxes only on ResetBindings, not on the item's PropertyChanged.
        /// </summary>
        protected bool relerAoAlterarDado;

        /// <summary>
        /// Returns at once when the option is off, during a refresh already running, or when the
        /// change comes from another thread, such as the save worker, so controls are only
        /// refreshed on the UI thread.
        /// </summary>
        private void dado_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!relerAoAlterarDado || relendoDado || InvokeRequired) return;
            relendoDado = true;
            try { bdsPrincipal.ResetBindings(false); }
            finally { relendoDado = false; }
        }

        #endregion

        #region Métodos para Controlar os Estados do Form

        protected void setEstadoCadastro(EstadoCadastroCollector estadoCadastro)
        {
            // The state is stored before the permission check, so a refused state still stays set;
            // only the Modified reset and the timer are skipped.
            this.estadoCadastro = estadoCadastro;

            switch (this.estadoCadastro)
            {
                case EstadoCadastroCollector.Inserindo:
                    {
                        if (!this.Permite(PermissaoMenu.Inserir))
                        {
                            MsgC.Informa("PERMISSÃO",
                                "Seu usuário não tem permissão para inserir um novo registro. Entre em contato com o administrador do sistema e tente novamente.");


                            return;
                        }

                        // Values loaded or defaulted so far do not count as user edits, so
                        // cancelar and FormClosing ask only after real changes.
                        dado.Modified = false;

                        // The timer's 50 ms interval is set in the designer; the tick disables it
                        // before calling depoisDePrepararInsercao, so the hook runs once, on the
                        // UI thread, after the current event has finished.
                        tmrAposPrepInclusao.Enabled = true;

                        break;
                    }
                case EstadoCadastroCollector.Alterando:
                    {
                        // Consultar alone is enough to open the record; saving it later still
                        // needs Alterar, which verificaPermissaoGravacao checks.
                        if ((!this.Permite(PermissaoMenu.Alterar))
                            && (!this.Permite(PermissaoMenu.Consultar)))
                        {
                            MsgC.Informa("PERMISSÃO",
                                "Seu usuário não tem permissão para alterar o registro. Entre em contato com o administrador do sistema e tente novamente.");


                            return;
                        }

                        dado.Modified = false;

                        tmrAposPrepAlteracao.Enabled = true;

                        break;
                    }
            }
        }

        #endregion

        #region Métodos de Responsáveis por Controlar as Mensagens de Aguarde.

        protected override void setMenuForm(Market.Model.Entity.Sistema.Menu menuForm)
        {
            base.setMenuForm(menuForm);
            depoisDeIniciarCadastro();
        }

        protected virtual void mostrarMsgAguarde()
        {
            // The designer places the panel and the message off-screen and hidden; filling the
            // form with the panel and moving the message to (0, 45) covers the screen during the
            // save.
            pnlAguarde.Dock = DockStyle.Fill;
            ucMsgAguarde.HabilitaCancelar = false;

            // With a table attribute the text reads "Gravando " followed by the table description;
            // otherwise a generic text is shown.
            TableAttribute table = DatabaseUtils.GetTable(dado.GetType());
            if (table != null)
            {
                ucMsgAguarde.SetMensagem("Gravando " + table.Description, "Aguarde");
            }
            else
            {
                ucMsgAguarde.SetMensagem("Gravando... ", "Aguarde");
            }

            ucMsgAguarde.Location = new Point(0, 45);

            pnlAguarde.Visible = true;
            // The panel is brought to the front first and the message after it, so the message
            // ends up on top of the panel.
            pnlAguarde.BringToFront();
            ucMsgAguarde.Visible = true;
            ucMsgAguarde.BringToFront();
        }

        /// <summary>
        /// Lets subclasses change the wait text while a save is running.
        /// </summary>
        protected virtual void setMsgAguarde(String mensagem, String titulo = "Aguarde")
        {
            ucMsgAguarde.SetMensagem(mensagem, titulo);
        }

        protected virtual void ocultarMsgAguarde()
        {
            // Hiding is enough; the panel keeps its Fill dock until mostrarMsgAguarde runs again.
            pnlAguarde.Visible = false;
            ucMsgAguarde.Visible = false;
        }

        #endregion

        #region Evento e Métodos de Guardar

        private void btnGravar_Click(object sender, EventArgs e)
        {
            // Checked on the UI thread before any thread starts, so a refused save shows its
            // message there and starts no worker.
            if (!verificaPermissaoGravacao()) { return; }

            //O 'cross-thread operation not valid' deste formulário é controlada pelo 'Invoke' do C#
            CheckForIllegalCrossThreadCalls = false;
            // Kept in the field so FormClosing can tell whether a save is still running.
            threadCadastro = new System.Threading.Thread(() => gravarThread());
            threadCadastro.Start();
        }

        private void gravarThread()
        {
            // The worker gets its own connection rather than the default one, and the finally
            // block always disconnects and disposes it, including when saving throws or the thread
            // is aborted on close. An error outside gravar's own catch ends in a message on the UI
            // thread instead of ending the program.
            IConnection threadConnection = null;
            try
            {
                threadConnection = getNewConnection();
                //Começo do 'cross-thread operation not valid'
                Invoke(new beginThreadDelegate(beginThreadGravacao));

                // gravar receives false for useTransaction and the worker's connection; it catches
                // its own errors, so a failure usually comes back as false.
                gravouDado = gravar(false, threadConnection);

                //Final do 'cross-thread operation not valid'
                Invoke(new endThreadDelegate(endThreadGravacao));
            }
            catch (System.Threading.ThreadAbortException)
            {
                // Rethrown so an abort from FormClosing is not shown as a save error; the finally
                // block still releases the connection.
                throw;
            }
            catch (Exception ex)
            {
                // Marked as not saved so endThreadGravacao re-enables the buttons, hides the wait
                // panel and restores the detail controls before the error is shown.
                gravouDado = false;
                Invoke(new MethodInvoker(() => { endThreadGravacao(); MsgC.Erro("ERRO", "Falha ao gravar o registro.\r\n" + ex.Message); }));
            }
            finally
            {
                if (threadConnection != null)
                {
                    threadConnection.Disconnect();
                    threadConnection.Dispose();
                }
            }
        }

        delegate void beginThreadDelegate();
        /// <summary>
        /// Disabling both buttons keeps a second click from starting another worker or cancelling
        /// while one is running.
        /// </summary>
        protected virtual void beginThreadGravacao()
        {
            btnGravar.Enabled = false;
            btnCancelar.Enabled = false;
            mostrarMsgAguarde();
        }

        delegate void endThreadDelegate();
        /// <summary>
        /// Runs through Invoke while the worker waits, so when closeForm closes the screen,
        /// FormClosing still sees the thread alive; the Encerrando state set by closeForm makes it
        /// abort the worker instead of cancelling the close.
        /// </summary>
        protected virtual void endThreadGravacao()
        {
            btnGravar.Enabled = true;
            btnCancelar.Enabled = true;
            ocultarMsgAguarde();

            if (!gravouDado)
            {
                depoisDeInterromperGravacao();
            }
            else
            {
                depoisDeGravar(estadoCadastroAntesGravacao);
                closeForm();
            }
        }

        /// <summary>
        /// Only Inserindo and Alterando are checked, so any other state passes. Editing needs
        /// Alterar even when Consultar let the record be opened.
        /// </summary>
        private bool verificaPermissaoGravacao()
        {
            if (((estadoCadastro == EstadoCadastroCollector.Inserindo)
                && (!this.Permite(PermissaoMenu.Inserir))))
            {
                MsgC.Informa("PERMISSÃO",
                    "Seu usuário não tem permissão para inserir um novo registro. Entre em contato com o administrador do sistema e tente novamente.");


                return false;
            }
            else if (((estadoCadastro == EstadoCadastroCollector.Alterando)
                && (!this.Permite(PermissaoMenu.Alterar))))
            {
                MsgC.Informa("PERMISSÃO",
                    "Seu usuário não tem permissão para alterar o registro. Entre em contato com o administrador do sistema e tente novamente.");


                return false;
            }

            return true;
        }

        /// <summary>
        /// Controls are checked in BaseControls order and the first failure stops the loop, so one
        /// message is shown. A required field fails only when visible, empty and not read-only; an
        /// invalid lookup fails whether or not it is visible.
        /// </summary>
        protected virtual bool validaCamposObrigatorios()
        {
            bool valido = true;

            foreach (Control control in BaseControls())
            {
                if (((isControlSELRANEX(control)))
                    && (controlSELRANEX(control).Obrigatorio
                    && (controlSELRANEX(control).Vazio
                    && (control.Visible)
                    && !controlSELRANEX(control).SomenteLeitura)))
                {
                    valido = false;

                    MsgC.Informa("ATENÇÃO",
                        "O campo '" + controlSELRANEX(control).Titulo + "' está vazio. Seu preenchimento é obrigatório.");

                    break;
                }
                else if ((isControlSELRANEXLookup(control))
                    && (!controlSELRANEXLookup(control).Valido))
                {
                    valido = false;

                    MsgC.Informa("ATENÇÃO",
                        "O conteúdo do campo '" + controlSELRANEX(control).Titulo + "' está inválido, seu registro não existe. Altere o seu conteúdo e tente novamente.");


                    break;
                }
            }

            return valido;
        }

        /// <summary>
        /// Called with its defaults it uses the default connection with a transaction; the Gravar
        /// button path passes false and the worker's connection instead.
        /// </summary>
        protected virtual bool gravar(bool useTransaction = true, IConnection connection = null)
        {
            // The return type is set to Gravar before validation, so it stays Gravar even when
            // validation stops the save.
            RetornoForm.Tipo = TipoRetornoColetor.Gravar;
            bool gravou = false;
            estadoCadastroAntesGravacao = estadoCadastro;

            if (!validaGravacao())
            {
                return gravou;
            }

            IConnection conn = connection;
            if (conn == null) { conn = getDefaultConnection(); }
            try
            {
                PersistParams params0 = new PersistParams();
                // With the default gravarAtributosDetalhes this is true, so detail lists are left
                // out of the write.
                params0.IgnoreDetails = !gravarAtributosDetalhes();

                IBaseDado dadoGravado = (IBaseDado)bdsPrincipal.Current; ;
                antesDeGravar(conn);
                // The Persist path passes dadoAnterior as the prior copy; it is null on the
                // insertion path, where depoisDePrepararAlteracao never ran. In any state other
                // than Inserindo or Alterando the switch does nothing, and gravou stays false.
                if (persistDado())
                {
                    BaseDadoHelper.Persist(dadoGravado, conn, useTransaction, dadoAnterior, params0);
                    gravou = true;
                }
                else
                {
                    switch (estadoCadastro)
                    {
                        case EstadoCadastroCollector.Inserindo:
                            {
                                // Success means at least one affected row; zero counts as not
                                // saved.
                                gravou = BaseDadoHelper.Insert(dadoGravado, conn, useTransaction, params0) > 0;
                                break;
                            }
                        case EstadoCadastroCollector.Alterando:
                            {
                                gravou = BaseDadoHelper.Update(dadoGravado, conn, useTransaction, params0) > 0;
                                break;
                            }
                    }
                }

                // Only a save that stored the record turns the screen to editing an existing
                // record, so a second click on Gravar after a failed insert tries the insert again.
                if (gravou)
                {
                    // The state changes only after success; existemAlteracoes becomes true here.
                    estadoCadastro = EstadoCadastroCollector.Alterando;
                    existemAlteracoes = gravou;

                    // The caller receives the saved object and one affected record.
                    RetornoForm.RegistrosAfetados = 1;
                    RetornoForm.ObjRetorno = dadoGravado;
                }
            }
            catch (Market.Model.Business.BusinessException msg)
            {
                // Business errors show their own message; gravou stays false, so endThreadGravacao
                // goes down the interrupted path. Exceptions caught here never reach
                // gravarThread's catch.
                ocultarMsgAguarde();
                MsgC.Erro(msg);
            }
            catch (Exception ex)
            {
                string errorInfo = "";

                ocultarMsgAguarde();
                MsgC.Erro("ERRO", "Falha ao gravar o registro.\r\n" + ex.Message + (StringHelper.IsEmpty(errorInfo, true) ? "" : "\r\n\r\n" + errorInfo));
            }

            return gravou;
        }
        #endregion

        #region Evento e Métodos de Cancelar

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            cancelar();
        }

        protected virtual void cancelar()
        {
            // While inserting or editing, confirmation is asked only when the record is Modified;
            // in any other state the screen closes directly.
            if ((estadoCadastro == EstadoCadastroCollector.Inserindo) || (estadoCadastro == EstadoCadastroCollector.Alterando))
            {
                bool sair = true;
                if (dado.Modified)
                {
                    sair = MsgC.Confirmar("CONFIRMAÇÃO", "Cancelar as alterações no registro?",
                        "SIM", "NÃO",
                        RepositoryMButton.TipoBtn.Confirmar,
                        RepositoryMButton.TipoBtn.Voltar);
                }

                if (sair)
                {
                    RetornoForm.Tipo = TipoRetornoColetor.Cancelar;
                    antesDeCancelar();
                    // Replaces the edited instance in bdsPrincipal with a fresh one from
                    // criarInstanciaDado before closing.
                    iniciaDado();
                    // closeForm sets Encerrando, so FormClosing skips its own confirmation and the
                    // user is not asked twice.
                    closeForm();
                    depoisDeCancelar();
                }
            }
            else
            {
                antesDeCancelar();
                iniciaDado();
                closeForm();
                depoisDeCancelar();
            }
        }

        private void closeForm()
        {
            // Encerrando tells FormClosing that the screen itself asked to close: it aborts a
            // running save and skips the Modified prompt.
            estadoCadastro = EstadoCadastroCollector.Encerrando;
            Close();
        }

        #endregion

        #region Outros Eventos do Form

        private void frmBaseCollectorCadastro_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer turns on KeyPreview, so Esc reaches this handler even while a field has
            // focus.
            if (e.KeyCode == Keys.Escape)
            {
                cancelar();
                e.Handled = true;
            }
        }

        #endregion

        protected void focarCampoInicial()
        {
            tabControlCentral.TabIndex = 0;

            // Focuses the first control in BaseControls order on the main tab that is bound and
            // not read-only; tabs other than the main one are never searched.
            foreach (Control control in BaseControls(tabPagePrincipal))
            {
                if ((isControlSELRANEX(control))
                    && (((controlSELRANEX(control).DataBinding != null) && (!controlSELRANEX(control).SomenteLeitura))))
                {
                    control.Focus();
                    break;
                }
            }
        }

        #region Eventos do Timer Internos
        private void tmrAposPrepInclusao_Tick(object sender, EventArgs e)
        {
            // Disabled first, so the hook runs once for each time setEstadoCadastro enables the
            // timer.
            tmrAposPrepInclusao.Enabled = false;
            depoisDePrepararInsercao();
        }

        private void tmrAposPrepAlteracao_Tick(object sender, EventArgs e)
        {
            // Same one-shot pattern as the insertion timer, for the edit path.
            tmrAposPrepAlteracao.Enabled = false;
            depoisDePrepararAlteracao();
        }
        #endregion

        private void frmBaseCollectorCadastro_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While a save runs, a close started by closeForm aborts the worker; any other close,
            // such as the window's close button, is refused until the save ends.
            if ((threadCadastro != null) && (threadCadastro.IsAlive))
            {
                if (estadoCadastro == EstadoCadastroCollector.Encerrando)
                {
                    threadCadastro.Abort();
                }
                else
                {
                    e.Cancel = true;
                    return;
                }
            }

            // Only an insert or edit with changes asks for confirmation, and answering NÃO keeps
            // the screen open. After closeForm the state is Encerrando, so this is skipped.
            if ((estadoCadastro == EstadoCadastroCollector.Inserindo
                || (estadoCadastro == EstadoCadastroCollector.Alterando)))
            {
                if (dado.Modified)
                {
                    if (!MsgC.Confirmar("CONFIRMAÇÃO", "Cancelar as alterações no registro?",
                        "SIM", "NÃO",
                        RepositoryMButton.TipoBtn.Confirmar,
                        RepositoryMButton.TipoBtn.Voltar))
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Clicking the title opens the query only when the parameters set CadastroComConsulta;
        /// otherwise executarConsultaCadastro does nothing.
        /// </summary>
        private void lblConteudoTitulo_Click(object sender, EventArgs e)
        {
            executarConsultaCadastro();
        }
    }
}
