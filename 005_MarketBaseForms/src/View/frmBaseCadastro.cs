/*
 * Provides a base Windows Forms window for editing one record. It binds an IBaseDado entity to
 * bdsPrincipal and moves the form through the EmEspera, Inserindo, Alterando, Excluindo and
 * Encerrando states. Records are loaded, saved, deleted and cloned through BaseDadoHelper, and
 * derived forms supply the entity via criarInstanciaDado and join each phase through the virtual
 * antesDe/depoisDe hooks. On first activation the form waits for a key, opens a preset record for
 * insertion, or loads a given record for editing after a short timer. Saving runs gravar on a
 * separate thread with its own connection, marshals validation, hooks and error messages back to
 * the UI thread, and then either returns to EmEspera or closes the form in single-edit mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Market.Lib.Forms.Functions;
using Market.Model.Entity;
using Market.Base.Forms.Componentes.Button;
using Market.Base.Forms.View;

using Market.Base.Forms.Functions;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Entity.Sistema;
using System.Reflection;
using Market.Base.Forms.Componentes.SELRANEXLookup;
using Market.Base.Forms.Componentes.Button.Repository;
using Market.Lib;

namespace Market.Base.Forms.View {
    /// <summary>
    /// The base criarInstanciaDado returns null, so dado holds an entity only when a derived form
    /// overrides it or when SetDadoInclusao supplies one before activation.
    /// </summary>
    public class frmBaseCadastro : frmBase {

        #region Variáveis do usuário
        /// <summary>
        /// Filled by gravar with the key description after a successful insert, and cleared at the
        /// start of every save; endThreadGravacao shows it as a tooltip when it is not empty and
        /// the form stays open.
        /// </summary>
        private String msgNovoReg = String.Empty;
        /// <summary>
        /// The current state; it decides which fields and buttons are editable and whether gravar
        /// inserts or updates.
        /// </summary>
        protected EstadoCadastro estadoCadastro = EstadoCadastro.Nenhum;
        /// <summary>
        /// Captured at the start of gravar, because a successful save switches estadoCadastro to
        /// Alterando; depoisDeGravar receives it so it can tell whether the save was an insert.
        /// </summary>
        private EstadoCadastro estadoCadastroAntesGravacao = EstadoCadastro.Nenhum;
        /// <summary>
        /// The thread running the current save; FormClosing checks IsAlive on it before letting the
        /// form close.
        /// </summary>
        private Thread threadCadastro;

        /// <summary>
        /// The entity bound to bdsPrincipal; iniciaDado replaces it on every return to EmEspera and
        /// on cancel.
        /// </summary>
        protected IBaseDado dado;
        /// <summary>
        /// A record to open for editing, set through SetDadoAlteracao before first activation; its
        /// key is copied into dado and the record is then loaded from the database.
        /// </summary>
        protected IBaseDado dadoAlteracao;
        /// <summary>
        /// A prebuilt entity that first activation uses directly as dado in the Inserindo state.
        /// </summary>
        protected IBaseDado dadoInclusao;
        /// <summary>
        /// In single-edit mode this holds a separate instance with the same key, freshly loaded
        /// from the database; gravar passes it to Persist as the stored state.
        /// </summary>
        protected IBaseDado dadoAnterior;
        /// <summary>
        /// When true, save and cancel close the form instead of returning to EmEspera, and
        /// persistDado routes saves through Persist.
        /// </summary>
        protected bool modoUnicaAlteracao = false;

        /// <summary>
        /// Set by clonar so that persistDado returns false and the clone is inserted; gravar clears
        /// it in its finally block after every save attempt.
        /// </summary>
        private bool dadoClonado;
        /// <summary>
        /// Written by the save thread and read on the UI thread by endThreadGravacao, which Invoke
        /// runs after gravar returns.
        /// </summary>
        private bool gravouDado;
        /// <summary>
        /// When false and not in single-edit mode, a successful save leaves the form in Alterando
        /// on the saved record instead of resetting to EmEspera.
        /// </summary>
        protected bool alterarEstadoDoCadastroAposGravar = true;
        /// <summary>
        /// When false, gravar sets PersistParams.IgnoreDetails so detail attributes are not
        /// written.
        /// </summary>
        protected bool gravarAtributosDetalhes = true;
        /// <summary>
        /// On detail forms this is the header's list; depoisDeGravar adds each newly inserted
        /// record to it.
        /// </summary>
        protected BindingSource detalheBindingSource;
        public BindingSource DetalheBindingSource {
            get { return detalheBindingSource; }
            set { detalheBindingSource = value; }
        }
        /// <summary>
        /// The header entity for detail forms; setObjCabecalho assigns it into the main entity and
        /// throws when it is null.
        /// </summary>
        protected IBaseDado objCabecalho = null;
        public IBaseDado ObjCabecalho {
            get { return objCabecalho; }
            set { objCabecalho = value; }
        }

        //indica que foi feita alterações no registro
        protected bool existemAlteracoes = false;
        /// <summary>
        /// The state entered on first activation when neither SetDadoAlteracao nor SetDadoInclusao
        /// was called.
        /// </summary>
        protected EstadoCadastro estadoAposAbrir = EstadoCadastro.EmEspera;
        public EstadoCadastro EstadoAposAbrir {
            get { return estadoAposAbrir; }
            set { estadoAposAbrir = value; }
        }
        /// <summary>
        /// Set to true after a successful save or delete, so a caller can read it after the form
        /// closes to know whether data changed.
        /// </summary>
        public bool ExistemAlteracoes {
            get { return existemAlteracoes; }
            set { existemAlteracoes = value; }
        }

        #endregion

        #region Métodos abstrados que devem ser implementados pelo desenvolvedor
        /// <summary>
        /// Short-circuits, so required fields are not checked when the permission check fails; each
        /// check shows its own message.
        /// </summary>
        protected virtual bool validaGravacao() {
            return verificaPermissaoGravacao() && validaCamposObrigatorios();
        }
        /// <summary>
        /// Stops at the first failing control so the user sees one message. The required check
        /// skips hidden and read-only controls, but the lookup check applies to any lookup whose
        /// content did not resolve to a record.
        /// </summary>
        protected virtual bool validaCamposObrigatorios() {
            bool valido = true;
            foreach (Control c in BaseControls()) {
                if (isControlSELRANEX(c) && (controlSELRANEX(c).Obrigatorio && controlSELRANEX(c).Vazio && c.Visible) && !controlSELRANEX(c).SomenteLeitura) {
                    valido = false;
                    Msg.Informa("O campo '" + controlSELRANEX(c).Titulo + "' está vazio. Seu preenchimento é obrigatório.");
                    break;
                }
                if (isControlSELRANEXLookup(c) && !controlSELRANEXLookup(c).Valido) {
                    valido = false;
                    Msg.Informa("O conteúdo do campo '" + controlSELRANEX(c).Titulo + "' está inválido, seu registro não existe. Altere o seu conteúdo e tente novamente.");
                    break;
                }
            }
            return valido;
        }
        /// <summary>
        /// Only checks permission; override to add rules, and show a message when returning false.
        /// </summary>
        protected virtual bool validaExclusao() {
            if (!Permite(PermissaoMenu.Excluir)) {
                Msg.Informa("Seu usuário não tem permissão para excluir um registro. Entre em contato com o administrador do sistema e tente novamente.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true only in single-edit mode for a record that is not a clone; gravar then
        /// calls Persist with dadoAnterior, and otherwise it inserts or updates according to the
        /// state.
        /// </summary>
        protected virtual bool persistDado() {  //chama o método Persist para persistência do dado gerenciando as opções de alteração
            return modoUnicaAlteracao && !dadoClonado;
        }
        /// <summary>
        /// Places the tooltip relative to the form, 150 pixels left of its right edge and 40 down;
        /// the duration is in milliseconds.
        /// </summary>
        protected void showMsgToolTip(string msg, string titulo="", int duracao = 6000, ToolTipIcon icone = ToolTipIcon.Info){
            toolTipMsg.ToolTipTitle = titulo;
            toolTipMsg.ToolTipIcon = icone;

            toolTipMsg.Show(msg, this, this.Size.Width - 150, 40, duracao);
        }
        /// <summary>
        /// Builds one line per primary-key field in the form "label: value \n", using the field's
        /// DisplayText when it has a View and its property name otherwise. For example, a key
        /// Codigo = 7 without a View yields "Codigo: 7 \n". With null, it describes this.dado.
        /// </summary>
        protected string getDescricaoMsgObjDado(IBaseDado dado = null){
            IBaseDado dadoSource = dado;
            if (dadoSource == null)
                dadoSource = this.dado;
            String msg = String.Empty;
            Dictionary<Field, object> pk = DatabaseUtils.GetFieldsToPersist(dadoSource, null);
            if (pk != null) {
                foreach (var it in pk) {
                    if (it.Key.IsPK) {
                        msg += (it.Key.View == null ? it.Key.PropertyName : it.Key.View.DisplayText) + ": " + it.Value.ToString() + " \n";
                    }
                }
            }
            return msg;
        }
        /// <summary>
        /// Called from setMenuForm once the menu has been assigned.
        /// </summary>
        protected virtual void depoisDeIniciarCadastro() { }
        /// <summary>
        /// Detail forms skip waiting and go straight to Inserindo. Because Inserindo makes key
        /// fields read-only, the key-only HabilitaCamposKey call makes them editable again without
        /// touching the buttons.
        /// </summary>
        protected virtual void depoisDePrepararEmEspera() {
            if(FormularioDetalhe){
                setEstadoCadastro(EstadoCadastro.Inserindo);
                HabilitaCamposKey(this, bdsPrincipal, true, false);
                FocarPrimeiroCampoHabilitado(this, bdsPrincipal);
            }
        }
        /// <summary>
        /// Runs from tmrAposPrepInclusao. On detail forms it links the header and then clears
        /// Modified, so that link does not count as a user change when cancelling.
        /// </summary>
        protected virtual void depoisDePrepararInsercao() {
            if(FormularioDetalhe){
                setObjCabecalho();
                this.dado.Modified = false;
            }
        }
        /// <summary>
        /// Single-edit mode reloads the stored record into a separate instance so Persist can
        /// compare against it. Detail forms also get the header link and editable key fields.
        /// </summary>
        protected virtual void depoisDePrepararAlteracao() {
            if (modoUnicaAlteracao) {
                dadoAnterior = (IBaseDado)Activator.CreateInstance(dado.GetType());
                BaseDadoHelper.SetPKey(dadoAnterior, dado);
                BaseDadoHelper.Load(dadoAnterior);
            }
            if (FormularioDetalhe) {
                setObjCabecalho();
                HabilitaCamposKey(this, bdsPrincipal, true, false);
                FocarPrimeiroCampoHabilitado(this, bdsPrincipal);
                this.dado.Modified = false;
            }
        }
        protected virtual void antesDeGravar() { }
        protected virtual void antesDeGravarThread() { }
        protected virtual void depoisDeInterromperGravacao() { }
        /// <summary>
        /// Only inserts are added to the header's list.
        /// </summary>
        protected virtual void depoisDeGravar(EstadoCadastro estadoAnterior) {
            if (FormularioDetalhe && estadoAnterior == EstadoCadastro.Inserindo) {
                DetalheBindingSource.Add(bdsPrincipal.Current);
            }
        }
        protected virtual void antesDeExcluir() { }
        /// <summary>
        /// Shows the deleted record's key for 4 seconds.
        /// </summary>
        protected virtual void depoisDeExcluir(IBaseDado dadoExcluido) {
            showMsgToolTip(getDescricaoMsgObjDado(dadoExcluido), "Excluído", 4000, ToolTipIcon.Info);
        }
        protected virtual void antesDeCancelar() { }
        protected virtual void depoisDeCancelar() { }

        /// <summary>
        /// Decides whether Excluir is visible in Alterando; setEstadoCadastro calls it on every
        /// entry into that state.
        /// </summary>
        protected virtual bool habilitaExcluir() {
            return PossuiPermissaoTipo(PermissaoMenu.Excluir);
        }
        /// <summary>
        /// Decides whether Clonar is visible in Alterando.
        /// </summary>
        protected virtual bool habilitaClonar() {
            return PossuiPermissaoTipo(PermissaoMenu.Inserir);
        }
        #endregion

        #region Métodos disponíveis
        protected System.Type getTipoAtributo(string nomeAtributo) {
            return BaseDadoHelper.AtributeType(dado, nomeAtributo);
        }
        protected string DisplayTextAtribute(string atributo) {
            return BaseDadoHelper.AtributeDisplayText(dado, atributo);
        }
        protected string getDescricaoConteudoCabecalho() {
            return BaseDadoHelper.Description(dado);
        }
        #endregion

        #region Métodos abstratos Colaboradores
        /// <summary>
        /// Called by iniciaDado(null) on every reset and by clonar to obtain a blank key.
        /// </summary>
        protected virtual IBaseDado criarInstanciaDado() {
            return null;
        }
        #endregion

        #region Métodos Disponíveis
        /// <summary>
        /// iniciaDado must follow InitializeComponent because it binds bdsPrincipal. It also calls
        /// the virtual criarInstanciaDado, which therefore runs before any derived constructor
        /// body.
        /// </summary>
        public frmBaseCadastro() {
            InitializeComponent();

            iniciaDado();
            restaurarTamanhoTela = false;
        }
        /// <summary>
        /// The block runs only while the state is still Nenhum. setEstadoCadastro stores the new
        /// state before any permission check, so the block runs once unless EstadoAposAbrir is
        /// Nenhum. Field properties and key handlers are prepared before the first state change. In
        /// the edit case the form enters EmEspera with a blank entity, copies in the requested key,
        /// and lets tmrIniciaAlt load the record 200 ms later.
        /// </summary>
        private void frmBaseCadastro_Activated(object sender, System.EventArgs e) {
            if (estadoCadastro == EstadoCadastro.Nenhum) {
                carregarPropriedades();
                PreparaCamposCabecalhoPKey();
                if (dadoAlteracao == null && dadoInclusao == null) {
                    setEstadoCadastro(EstadoAposAbrir);
                } else if (dadoInclusao != null) {
                    iniciaDado(dadoInclusao);
                    setEstadoCadastro(EstadoCadastro.Inserindo);
                } else {
                    setEstadoCadastro(EstadoCadastro.EmEspera);
                    BaseDadoHelper.SetPKey(dado, dadoAlteracao);
                    tmrIniciaAlt.Enabled = true;
                }
                existemAlteracoes = false;
            }
        }

        /// <summary>
        /// Replaces the title only while it still begins with "frm" (the designer default), using
        /// the description of the table mapped to the bound entity's type.
        /// </summary>
        private void frmBaseCadastro_Load(object sender, EventArgs e) {
            if (dado != null && Text.Substring(0, 3).ToLower().Equals("frm"))
                Text = "Cadastro - " + DatabaseUtils.GetTable(bdsPrincipal.Current.GetType()).Description;
            atualizaPosicaoControls();
            //Guarda no form o ícone referente ao módulo do sistema
            Icon = FormUtils.getIconeModuloSistema();
        }

        /// <summary>
        /// Runs depoisDeIniciarCadastro only after the base class has stored the menu.
        /// </summary>
        protected override void setMenuForm(Market.Model.Entity.Sistema.Menu menuForm) {
            base.setMenuForm(menuForm);
            depoisDeIniciarCadastro();
        }

        /// <summary>
        /// Uses reflection to assign the header to the first public property whose type exactly
        /// equals the header's runtime type; a property declared as a base type or interface does
        /// not match. It throws when the header is missing or no property matches.
        /// </summary>
        private void setObjCabecalho(){
            if(ObjCabecalho == null)
                throw new Exception("Objeto referente ao cabeçalho não foi informado no atributo ObjCabecalho do formulário "  );
            bool existeAtributoCabecalho = false;
            foreach (PropertyInfo it in dado.GetType().GetProperties()) {
                if (it.PropertyType == ObjCabecalho.GetType()) {
                    it.SetValue(dado, ObjCabecalho);
                    existeAtributoCabecalho = true;
                    break;
                }
            }
            if (!existeAtributoCabecalho)
                throw new Exception("Não foi encontrado um atributo no objeto principal do cadastro com o mesmo tipo do objeto do cabeçalho 'ObjCabecalho' ");
        }

        /// <summary>
        /// Passing null asks the subclass to build a new instance through criarInstanciaDado, whose
        /// base version returns null. Either way, bdsPrincipal is rebound to the new object (setting
        /// DataSource replaces the list; Clear() throws under Mono when a detail list is bound to it).
        /// </summary>
        protected void iniciaDado( IBaseDado dadoPadrao = null ) {  //permite iniciar o dado como um parâmetro pre-instaciado, ou se não, ele cria uma nova instância.
            dado = null;
            if (dadoPadrao == null ) {
                dado = criarInstanciaDado();
            }else{
                dado = dadoPadrao;
            }
            bdsPrincipal.DataSource = dado;
        }
        #endregion
        #region Métodos para alteração de dados
        /// <summary>
        /// A one-shot timer: it disables itself before loading so the load runs once.
        /// </summary>
        private void tmrIniciaAlt_Tick(object sender, EventArgs e) {
            tmrIniciaAlt.Enabled = false;
            CarregarDado();
        }
        public IBaseDado GetDado() {
            return dado;
        }
        /// <summary>
        /// Takes effect only if called before the form is first activated; single-edit mode is the
        /// default.
        /// </summary>
        public void SetDadoAlteracao(IBaseDado dado, bool modoUnicaAlteracao = true) {
            this.dadoAlteracao = dado;
            this.modoUnicaAlteracao = modoUnicaAlteracao;
        }
        /// <summary>
        /// Always switches to single-edit mode, so the form closes after a save or cancel.
        /// </summary>
        public void SetDadoInclusao(IBaseDado dado) {
            this.dadoInclusao = dado;
            this.modoUnicaAlteracao = true;
        }
        #endregion

        #region Método Definição do Estado do Form
        /// Define estado do form:
        protected void setEstadoCadastro(EstadoCadastro estadoCadastro) {
            // The state is stored before the permission checks, so a denied Inserindo or Alterando
            // still leaves that state recorded. Excluir and Clonar are hidden first, and only
            // Alterando shows them again.
            this.estadoCadastro = estadoCadastro;
            btnExcluir.Visible = false;
            btnClonar.Visible = false;
            switch (this.estadoCadastro) {
                case EstadoCadastro.EmEspera: {
                        // EmEspera binds a fresh entity and makes key fields editable and other
                        // fields read-only. HabilitaCamposKey(true, true) disables the buttons
                        // except Cancelar and Ajuda, so Gravar cannot be used until a record is
                        // chosen.
                        iniciaDado();
                        HabilitaCamposKey(this, bdsPrincipal, true, true);
                        focarCampoPKey(this, bdsPrincipal);                      
                        depoisDePrepararEmEspera();
                        break;
                    }
                case EstadoCadastro.Inserindo: {
                        if (!Permite(PermissaoMenu.Inserir)) {
                            Msg.Informa("Seu usuário não tem permissão para inserir um novo registro. Entre em contato com o administrador do sistema e tente novamente.");
                            return;
                        }
                        // The entity is not reset here, so a key typed in EmEspera stays. Key
                        // fields become read-only, the other fields editable, and the buttons
                        // enabled.
                        HabilitaCamposKey(this, bdsPrincipal, false, true);
                        focarCampoNaoPKey(this, bdsPrincipal);
                        
                        // Clearing Modified means cancel and close prompt only after the user
                        // edits something.
                        dado.Modified = false;
                        // Defers depoisDePrepararInsercao to a 50 ms one-shot timer tick instead
                        // of calling it here.
                        tmrAposPrepInclusao.Enabled = true;
                        break;
                    }
                case EstadoCadastro.Alterando:{
                        // Entering edit mode needs Alterar, the permission that
                        // verificaPermissaoGravacao checks at save time.
                        if (!Permite(PermissaoMenu.Alterar)) {
                            Msg.Informa("Seu usuário não tem permissão para alterar o registro. Entre em contato com o administrador do sistema e tente novamente.");
                            return;
                        }
                        // Same field layout as Inserindo; in addition Excluir and Clonar appear
                        // according to the overridable checks.
                        HabilitaCamposKey(this, bdsPrincipal, false, true);
                        btnExcluir.Visible = habilitaExcluir();
                        btnClonar.Visible = habilitaClonar();
                        focarCampoNaoPKey(this, bdsPrincipal);
                        dado.Modified = false;
                        tmrAposPrepAlteracao.Enabled = true;
                        break;
                    }
            }
        }

        /// <summary>
        /// One-shot; it stops itself before running the hook.
        /// </summary>
        private void tmrAposPrepInclusao_Tick(object sender, EventArgs e) {
            tmrAposPrepInclusao.Enabled = false;
            depoisDePrepararInsercao();
        }

        /// <summary>
        /// One-shot; it stops itself before running the hook.
        /// </summary>
        private void tmrAposPrepAlteracao_Tick(object sender, EventArgs e) {
            tmrAposPrepAlteracao.Enabled = false;
            depoisDePrepararAlteracao();
        }

        #endregion

        #region Métodos alteração

        /// <summary>
        /// Loads using the key currently in the bound entity. If a record is found the form enters
        /// Alterando; otherwise it enters Inserindo and keeps the typed key for the new record.
        /// </summary>
        public virtual void CarregarDado() {
            if (BaseDadoHelper.Load(bdsPrincipal.Current as IBaseDado)) {
                bdsPrincipal.ResetBindings(false); // Mono refreshes bound boxes only on a reset
                setEstadoCadastro(EstadoCadastro.Alterando);
            }else
                setEstadoCadastro(EstadoCadastro.Inserindo);

        }

        /// <summary>
        /// KeyPreview is on, so the form sees these keys before the focused control. Escape
        /// cancels. Keys.Next shares its value with PageDown, and saving that way is allowed only
        /// while Gravar is enabled, which it is not in EmEspera.
        /// </summary>
        private void frmBaseCadastro_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape) {
                cancelar();
                e.Handled = true;
            }
            if (e.KeyCode.ToString().Equals("Next") && btnGravar.Enabled) {
                btnGravar_Click(btnGravar, e);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Keeps the two buttons a fixed distance from the right edge. For a form 516 pixels wide,
        /// Cancelar lands at x=392 and Gravar at x=288, the designer positions.
        /// </summary>
        private void atualizaPosicaoControls() {
            btnCancelar.Location = new System.Drawing.Point(Size.Width - 124, 7);
            btnGravar.Location = new System.Drawing.Point(Size.Width - 228, 7);
        }
        private void frmBaseCadastro_Resize(object sender, EventArgs e) {
            atualizaPosicaoControls();
        }

        /// <summary>
        /// Override to prepare properties for further binding sources.
        /// </summary>
        protected virtual void carregarPropriedades() {
            carregarPropriedadeDBS(bdsPrincipal, bdsPrincipal);
        }
        /// Habilita os campos key ou os que não são key pelo bds informado
        /// bds = origem dos campos para serem habilitados
        /// habilitado = true = habilita campos, false = desabilita campos
        /// alteraCamposNaoKey = true = altera campos not key, false = altera apenas campos key
        protected void HabilitaCamposKey(Control containerControl, BindingSource bds, bool habilitado, bool alteraCamposNaoKey = true) {
            // Only controls bound to bds are changed. With habilitado true, key fields become
            // editable and the rest read-only; with false, the reverse. When alteraCamposNaoKey is
            // false, only key controls change and the buttons are left alone. Buttons follow
            // bdsPrincipal only and are enabled exactly when the fields are in edit layout.
            foreach (Control control in BaseControls(containerControl)) {
                if (isControlSELRANEX(control) && (controlSELRANEX(control).DataBinding != null) && (controlSELRANEX(control).BindingSource == bds)) {
                    bool alterarCampo = true;
                    if (!alteraCamposNaoKey) alterarCampo = controlSELRANEX(control).PKey;
                    if (alterarCampo) {
                        if (habilitado)
                            controlSELRANEX(control).SomenteLeitura = !controlSELRANEX(control).PKey;
                        else
                            controlSELRANEX(control).SomenteLeitura = controlSELRANEX(control).PKey;

                        if (isControlSELRANEXLookup(control))
                            control.Refresh();
                    }
                }
                if (((isControlSELRANEXButton(control) && (bds == bdsPrincipal) && (control != btnCancelar) && (control != btnAjuda))) && alteraCamposNaoKey) {//Habilita e desabilita os botões, exceto o Cancelar e o Ajuda
                    control.Enabled = !habilitado;
                }
            }
        }
        /// <summary>
        /// Focuses the first editable non-key control bound to bds, in the order BaseControls
        /// returns them.
        /// </summary>
        protected void focarCampoNaoPKey(Control containerControl, BindingSource bds) {
            foreach (Control control in BaseControls(containerControl))
                if (isControlSELRANEX(control) && (controlSELRANEX(control).DataBinding != null) && (controlSELRANEX(control).BindingSource == bds) && (!controlSELRANEX(control).PKey && !controlSELRANEX(control).SomenteLeitura)) {
                    control.Focus();
                    break;
                }
        }
        /// <summary>
        /// Focuses the first key control bound to bds, even if it is read-only.
        /// </summary>
        protected void focarCampoPKey(Control containerControl, BindingSource bds) {
            foreach (Control control in BaseControls(containerControl))
                if (isControlSELRANEX(control) && (controlSELRANEX(control).DataBinding != null) && (controlSELRANEX(control).BindingSource == bds) && (controlSELRANEX(control).PKey)) {
                    control.Focus();
                    break;
                }
        }
        /// <summary>
        /// Focuses the first editable control bound to bds, key or not.
        /// </summary>
        protected void FocarPrimeiroCampoHabilitado(Control containerControl, BindingSource bds) {
            foreach (Control control in BaseControls(containerControl))
                if (isControlSELRANEX(control) && (controlSELRANEX(control).DataBinding != null) && (controlSELRANEX(control).BindingSource == bds) && (!controlSELRANEX(control).SomenteLeitura)) {
                    control.Focus();
                    break;
                }
        }

        /// <summary>
        /// No break here, so with several key controls only the last one found gets the load
        /// handlers. A lookup key loads on LookupChanged, and any other key loads on Validated;
        /// both also react to Enter.
        /// </summary>
        protected virtual void PreparaCamposCabecalhoPKey() {
            Control campoPKeyCabecalho = null;
            foreach (Control control in BaseControls())
                if (((isControlSELRANEX(control)) && (controlSELRANEX(control).DataBinding != null) && (controlSELRANEX(control).BindingSource == bdsPrincipal) && (controlSELRANEX(control).PKey))) {
                    campoPKeyCabecalho = control;
                }
            if (campoPKeyCabecalho != null) {
                if (campoPKeyCabecalho is MTextBoxLookup)
                    (campoPKeyCabecalho as MTextBoxLookup).LookupChanged +=
                        new Market.Model.Lookup.LookupChangedEvent(OnLookupChangedPkey);
                else
                    campoPKeyCabecalho.Validated += new EventHandler(OnValidatedCampoPKey);
                campoPKeyCabecalho.KeyDown += new KeyEventHandler(OnKeyDownCampoPkey);
                controlSELRANEX(campoPKeyCabecalho).DesabilitarFocoAutomatico = true;
            }
        }

        /// <summary>
        /// Loads only in EmEspera and only with a non-empty key, so leaving the key field while
        /// editing does not reload. Errors are shown rather than escaping the event.
        /// </summary>
        private void OnValidatedCampoPKey(object sender, EventArgs e) {
            try {
                if (!controlSELRANEX(sender as Control).Vazio && estadoCadastro == EstadoCadastro.EmEspera)
                    CarregarDado();
            } catch (Exception ex) {
                Msg.Erro("Erro ao carregar registro", ex);
            }
        }
        /// <summary>
        /// Same rule as the Validated handler, applied to the new lookup value.
        /// </summary>
        private void OnLookupChangedPkey(object sender, Market.Model.Lookup.LookupEventArgs e) {
            try {
                if ((e.LookupNew.ToString() != "") && (estadoCadastro == EstadoCadastro.EmEspera))
                    CarregarDado();
            } catch (Exception ex) {
                Msg.Erro("Erro ao carregar registro", ex);
            }
        }

        /// <summary>
        /// Handles both names the key can carry. An empty key starts a new record. Otherwise focus
        /// moves to the next control, searched from the first ancestor that is neither a GroupBox
        /// nor a Panel, and leaving the field raises the load handlers above.
        /// </summary>
        private void OnKeyDownCampoPkey(object sender, KeyEventArgs e) {
            try {
                if ((e.KeyCode == Keys.Enter) || (e.KeyCode.ToString() == "Return")) {
                    Control ctrlAtual = sender as Control;
                    if (controlSELRANEX(ctrlAtual).Vazio)    //troca o estado para inserção
                        setEstadoCadastro(EstadoCadastro.Inserindo);
                    else {
                        Control containerControl = ctrlAtual.Parent;
                        while (containerControl is GroupBox || containerControl is Panel)
                            containerControl = containerControl.Parent;
                        containerControl.SelectNextControl(ctrlAtual, true, true, true, true);
                    }
                    e.Handled = true;
                }
            } catch (Exception ex) {
                Msg.Erro("Erro ao carregar registro", ex);
            }
        }

        #endregion
        #region Métodos Aguarde salvar
        /// <summary>
        /// Mostra o box de processo de aguarde
        /// </summary>
        protected virtual void mostrarMsgAguarde() {
            // The panel covers the whole form and the box is centred 30 pixels above the middle.
            // For a 516x200 form and the 355x84 box, x = 258 - 177 = 81 and y = 100 - 42 - 30 =
            // 28. Cancelling is disabled because the save has no cancel path.
            pnlAguarde.Dock = DockStyle.Fill;
            ucAguardeProcesso.HabilitaCancelar = false;
            ucAguardeProcesso.SetMensagem("Gravando " + DatabaseUtils.GetTable(dado.GetType()).Description, "Aguarde");
            ucAguardeProcesso.Location = new Point(Width / 2 - ucAguardeProcesso.Size.Width / 2, Height / 2 - ucAguardeProcesso.Size.Height / 2 - 30);
            ucAguardeProcesso.Anchor = AnchorStyles.None;
            pnlAguarde.Visible = true;
            pnlAguarde.BringToFront();
            ucAguardeProcesso.Visible = true;
            ucAguardeProcesso.BringToFront();
        }
        /// <summary>
        /// Setar a mensagem presente no box aguarde
        /// </summary>
        /// <param name="mensagem">mensagem a ser exibida no box</param>
        /// <param name="titulo">mensagem do título do box</param>
        protected virtual void setMsgAguarde(string mensagem, string titulo = "Aguarde") {
            ucAguardeProcesso.SetMensagem(mensagem, titulo);
        }
        /// <summary>
        /// Oculta o box de aguarde
        /// </summary>
        protected virtual void ocultarMsgAguarde() {
            pnlAguarde.Visible = false;
            ucAguardeProcesso.Visible = false;
        }
        #endregion
        #region Método Gravação
        private void btnGravar_Click(object sender, EventArgs e) {
            // Validation runs on the UI thread before any thread starts, so invalid input never
            // opens a connection. antesDeGravarThread also runs here, on the UI thread.
            if (!validaGravacao())
                return;
            
            antesDeGravarThread();
            
            //roda em thread
            CheckForIllegalCrossThreadCalls = false;
            // Sets the Form's static CheckForIllegalCrossThreadCalls, so cross-thread control
            // access stops throwing in every form of the process, not just this one. The save runs
            // off the UI thread; validation, antesDeGravar and error messages are marshalled to the
            // UI thread, but overrides of gravar can still touch controls without marshalling.
            threadCadastro = new Thread(
                () => {
                    gravarThread();
                }
            );
            // The thread is not marked as background; FormClosing refuses to close while it is
            // alive unless the close comes from closeForm.
            threadCadastro.Start();
        }
        /// <summary>
        /// Used with Invoke to run the begin and end steps on the UI thread.
        /// </summary>
        private delegate void beginThreadDelegate();
        private delegate void endThreadDelegate();
        /// <summary>
        /// Método que pensa nos eventos disparados durante execução da thread
        /// </summary>
        private void gravarThread() {
            // Each save opens its own connection and passes it to gravar without a transaction;
            // the finally block disconnects and disposes it whatever happens.
            IConnection conn = null;
            try {
                conn = getNewConnection();
                this.Invoke(new beginThreadDelegate(beginThreadGravacao));
                gravouDado = this.gravar(false, conn);
                // If gravar or a hook throws, the catch below restores the buttons, hides the wait
                // box and shows the error on the UI thread.
                this.Invoke(new endThreadDelegate(endThreadGravacao));
            } catch (ThreadAbortException) {
                // Rethrown so an abort from FormClosing is not reported to the user as a failed
                // save.
                throw;
            } catch (Exception ex) {
                gravouDado = false;
                this.Invoke(new MethodInvoker(() => {
                    endThreadGravacao();
                    Msg.Erro("O registro não foi gravado.", ex);
                }));
            } finally {
                if (conn != null) {
                    conn.Disconnect();
                    conn.Dispose();
                }
            }
        }
        /// <summary>
        /// Evento disparado antes filha começar a gravação, antes inclusive, de chamar o método gravar.
        /// </summary>
        protected virtual void beginThreadGravacao() {
            // Blocks a second save, a cancel or a delete while the thread runs; Excluir is touched
            // only when visible.
            btnGravar.Enabled = false;
            btnCancelar.Enabled = false;
            if (btnExcluir.Visible) btnExcluir.Enabled = false;
            mostrarMsgAguarde();
        }
        /// <summary>
        /// Evento disparado depois do método gravar.
        /// </summary>
        protected virtual void endThreadGravacao() {
            // Runs on the UI thread after every save attempt. After a failure it refocuses the
            // fields and calls depoisDeInterromperGravacao. After a success it runs depoisDeGravar
            // with the state from before the save, then closes the form or resets it; the
            // new-record tooltip is shown after the reset, over the fresh form.
            btnGravar.Enabled = true;
            btnCancelar.Enabled = true;
            if (btnExcluir.Visible) btnExcluir.Enabled = true;
            ocultarMsgAguarde();
            if (!gravouDado) {
                focarCampoNaoPKey(this, bdsPrincipal);
                depoisDeInterromperGravacao();
            } else {
                depoisDeGravar(estadoCadastroAntesGravacao);
                if (modoUnicaAlteracao)
                    closeForm();
                else {
                    if (alterarEstadoDoCadastroAposGravar)
                        setEstadoCadastro(EstadoCadastro.EmEspera);
                    if (!msgNovoReg.Equals(string.Empty))
                        showMsgToolTip(msgNovoReg, "Novo registro", 6000, ToolTipIcon.Info);
                }
            }
        }
        private bool verificaPermissaoGravacao() {
            // Only Inserindo and Alterando are checked; any other state passes.
            if ((estadoCadastro == EstadoCadastro.Inserindo) &&
                (!Permite(PermissaoMenu.Inserir))) {
                Msg.Informa("Seu usuário não tem permissão para inserir um novo registro. Entre em contato com o administrador do sistema e tente novamente.");
                return false;
            }
            if ((estadoCadastro == EstadoCadastro.Alterando) && (!Permite(PermissaoMenu.Alterar))) {
                Msg.Informa("Seu usuário não tem permissão para alterar o registro. Entre em contato com o administrador do sistema e tente novamente.");
                return false;
            }
            return true;
        }
        private void naThreadDaTela(MethodInvoker acao) {
            // When gravar is called from the UI thread the action runs directly. Otherwise Invoke
            // blocks the save thread until the action finishes. Capture().Throw keeps the original
            // stack trace.
            if (!InvokeRequired) {
                acao();
                return;
            }
            // The action's exception is caught on the UI thread and thrown again here as it was,
            // so the save's catch shows its own message (Mono's Invoke wraps it otherwise).
            Exception erro = null;
            Invoke(new MethodInvoker(() => {
                try { acao(); } catch (Exception ex) { erro = ex; }
            }));
            if (erro != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(erro).Throw();
        }
        protected virtual bool gravar(bool useTransaction = true, IConnection connection = null) {
            // Returns true only when the record was stored. The Persist path counts as stored once
            // it returns, while Insert and Update must report more than zero rows. In any other
            // state neither runs and false is returned. Exceptions from the database calls and
            // antesDeGravar are shown here and end in false. Without a connection the default one
            // is used with a transaction.
            bool gravou = false;
            estadoCadastroAntesGravacao = estadoCadastro;
            msgNovoReg = String.Empty;
            // Validation runs again here because gravar is virtual and can be called directly. On
            // the button path it has already run once on the UI thread, and here it is run on the
            // UI thread again.
            bool valido = true;
            naThreadDaTela(() => valido = validaGravacao());
            if (!valido)
                return gravou;//false
            IConnection conn = connection;
            if (conn == null)
                conn = getDefaultConnection();
            try {
                PersistParams persistParams = new PersistParams(){
                    IgnoreDetails = !gravarAtributosDetalhes
                };
                // Saves the object currently bound, which is the same one the fields edit.
                IBaseDado dado = (IBaseDado)bdsPrincipal.Current;
                naThreadDaTela(antesDeGravar);
                if (persistDado()) {
                    BaseDadoHelper.Persist(dado, conn, useTransaction, dadoAnterior, persistParams);
					gravou = true;
                }
                else {
                    switch (estadoCadastro) {
                        case EstadoCadastro.Inserindo: //inserção
                            gravou = BaseDadoHelper.Insert(dado, conn, useTransaction, persistParams) > 0;
                            break;
                        case EstadoCadastro.Alterando:
                            gravou = BaseDadoHelper.Update(dado, conn, useTransaction, persistParams) > 0;
                            break;
                    }
                }
                // The state moves to Alterando only after a save that stored the record, so a
                // second click on Gravar after a failed insert tries the insert again.
                if (gravou) {
                    estadoCadastro = EstadoCadastro.Alterando;
                    // existemAlteracoes is true only here, after a successful save.
                    existemAlteracoes = gravou;
                    if (estadoCadastroAntesGravacao == EstadoCadastro.Inserindo)
                        msgNovoReg = getDescricaoMsgObjDado();
                }
            } catch (Exception ex) {
                naThreadDaTela(() => {
                    ocultarMsgAguarde();
                    Msg.Erro("O registro não foi gravado.", ex);
                });
            }finally{
                dadoClonado = false;
            }
            
            return gravou;
        }
        #endregion
        #region Métodos Exclusão
        private void btnExcluir_Click(object sender, EventArgs e) {
            Excluir();
        }
        /// <summary>
        /// Deletes dadoPadrao when it is given, otherwise the bound record. The state is Excluindo
        /// during the delete. On success the form returns to EmEspera with a fresh entity, and the
        /// hook receives the deleted object. On an exception the state goes back to Alterando. The
        /// method returns true only when rows were removed.
        /// </summary>
        public virtual bool Excluir(IBaseDado dadoPadrao=null) {
            IBaseDado dado = (IBaseDado)bdsPrincipal.Current;

            if ( dadoPadrao != null )
                dado = dadoPadrao;
            
            bool gravou = false;
            if (!validaExclusao())
                return gravou;//false
            if (Msg.Confirmar("Excluir o registro " + BaseDadoHelper.Description(this.dado) + "?")) {
                try {

                    antesDeExcluir();

                    estadoCadastro = EstadoCadastro.Excluindo;

                    gravou = BaseDadoHelper.Delete(dado) > 0;
                    if (gravou)
                    {
                        setEstadoCadastro(EstadoCadastro.EmEspera);
                        depoisDeExcluir(dado);
                        existemAlteracoes = true;
                    }
                } catch (Exception ex) {
                    Msg.Erro("O registro não foi removido.", ex);
                    estadoCadastro = EstadoCadastro.Alterando;
                }
            }
            
            return gravou;
        }
        #endregion

        #region Método Clonar
        private void btnClonar_Click(object sender, EventArgs e) {
            clonar();
        }

        /// <summary>
        /// Allowed only from Alterando. It keeps the current field values, copies the key of a
        /// fresh instance into them so the key is cleared, and switches to Inserindo directly
        /// without setEstadoCadastro, so the field layout is left as it was. dadoClonado makes the
        /// next save an insert.
        /// </summary>
        protected virtual void clonar() {
            if (estadoCadastro != EstadoCadastro.Alterando)
                return;
            if (Msg.Confirmar("Inserir um novo registro com base no atual?")) {
                if (!Permite(PermissaoMenu.Inserir)) {
                    Msg.Informa("Seu usuário não tem permissão para inserir um novo registro. Entre em contato com o administrador do sistema e tente novamente.");
                    return;
                }
                estadoCadastro = EstadoCadastro.Inserindo;
                dado.Modified = false;
                dadoClonado = true;
                IBaseDado dadoReset = criarInstanciaDado();
                BaseDadoHelper.SetPKey(dado, dadoReset);
                focarCampoNaoPKey(this, bdsPrincipal);
                tmrAposPrepInclusao.Enabled = true;
            }
        }
        #endregion

        #region Método Cancelar
        private void btnCancelar_Click(object sender, EventArgs e) {
            cancelar();
        }

        /// <summary>
        /// While inserting or editing, the user is asked only if something changed. Single-edit and
        /// detail forms then close, and other forms return to EmEspera. In any other state, such as
        /// EmEspera, cancel closes the form at once.
        /// </summary>
        protected virtual void cancelar() {
            if ((estadoCadastro == EstadoCadastro.Inserindo) || (estadoCadastro == EstadoCadastro.Alterando)) {
                bool confirm = true;
                if (dado.Modified)
                    confirm = Msg.Confirmar("Cancelar as alterações no registro?"); //Caso o usuario alterou e não gravou ele deverá confirmar se deseja descartar as alterações
                if (confirm) {
                    antesDeCancelar();
                    if (modoUnicaAlteracao || FormularioDetalhe) {
                        iniciaDado();
                        closeForm();
                    } else {
                        setEstadoCadastro(EstadoCadastro.EmEspera);
                        depoisDeCancelar();
                    }
                }
            } else {
                antesDeCancelar();
                iniciaDado();
                closeForm();
                depoisDeCancelar();
            }
        }
        /// <summary>
        /// Fecha a tela
        /// </summary>
        private void closeForm() { 
            estadoCadastro = EstadoCadastro.Encerrando;
            this.Close();
        }
        #endregion
        #region Ajuda
        private void btnAjuda_Click(object sender, EventArgs e) {
            ShowHelpForm("");
        }
        #endregion

        #region Eventos do form
        private void frmBaseCadastro_FormClosing(object sender, FormClosingEventArgs e) {
            // A close started by any route other than closeForm, such as the window's close box,
            // is refused while the save thread is alive.
            if (threadCadastro != null && threadCadastro.IsAlive) {
                if (estadoCadastro == EstadoCadastro.Encerrando) {
                    threadCadastro.Abort();
                } else {
                    e.Cancel = true;
                    return;
                }
            }
            
            // A close that does not come through closeForm while inserting or editing asks before
            // discarding changes.
            if ((estadoCadastro == EstadoCadastro.Inserindo) || (estadoCadastro == EstadoCadastro.Alterando)) {
                if (dado.Modified) {
                    if (!Msg.Confirmar("Cancelar as alterações no registro?"))
                        e.Cancel = true;
                }
            }
        }
        #endregion

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        protected Market.Base.Forms.Componentes.Button.MButton btnExcluir;
        protected System.Windows.Forms.StatusStrip statusStrip;
        public System.Windows.Forms.BindingSource bdsPrincipal;
        protected Market.Base.Forms.Componentes.Button.MButton btnAjuda;
        public Market.Base.Forms.Componentes.Button.MButton btnCancelar;
        public Market.Base.Forms.Componentes.Button.MButton btnGravar;
        public System.Windows.Forms.Panel pnlOpcoes;
        private System.Windows.Forms.Timer tmrAposPrepInclusao;
        private System.Windows.Forms.Timer tmrAposPrepAlteracao;
        private System.Windows.Forms.ToolTip toolTipMsg;
        private Market.Base.Forms.Componentes.SELRANEXPanel.MPanelTransparent pnlAguarde;
        private Market.Base.Forms.View.UserControls.Pesquisa.ucAguardeProcesso ucAguardeProcesso;
        protected Market.Base.Forms.Componentes.Button.MButton btnClonar;
        private System.Windows.Forms.Timer tmrIniciaAlt;

        /// <summary>
        /// The wait panel and box start hidden at x=-1000 and are placed by mostrarMsgAguarde. The
        /// two preparation timers tick after 50 ms and tmrIniciaAlt after 200 ms. KeyPreview routes
        /// keys to frmBaseCadastro_KeyDown first.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBaseCadastro));
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.pnlOpcoes = new System.Windows.Forms.Panel();
            this.btnClonar = new Market.Base.Forms.Componentes.Button.MButton();
            this.btnAjuda = new Market.Base.Forms.Componentes.Button.MButton();
            this.btnCancelar = new Market.Base.Forms.Componentes.Button.MButton();
            this.btnGravar = new Market.Base.Forms.Componentes.Button.MButton();
            this.btnExcluir = new Market.Base.Forms.Componentes.Button.MButton();
            this.bdsPrincipal = new System.Windows.Forms.BindingSource(this.components);
            this.tmrAposPrepInclusao = new System.Windows.Forms.Timer(this.components);
            this.tmrAposPrepAlteracao = new System.Windows.Forms.Timer(this.components);
            this.toolTipMsg = new System.Windows.Forms.ToolTip(this.components);
            this.pnlAguarde = new Market.Base.Forms.Componentes.SELRANEXPanel.MPanelTransparent();
            this.ucAguardeProcesso = new Market.Base.Forms.View.UserControls.Pesquisa.ucAguardeProcesso();
            this.tmrIniciaAlt = new System.Windows.Forms.Timer(this.components);
            this.pnlOpcoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPrincipal)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.Location = new System.Drawing.Point(0, 143);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(500, 22);
            this.statusStrip.TabIndex = 1;
            this.statusStrip.Text = "statusStrip1";
            // 
            // pnlOpcoes
            // 
            this.pnlOpcoes.Controls.Add(this.btnClonar);
            this.pnlOpcoes.Controls.Add(this.btnAjuda);
            this.pnlOpcoes.Controls.Add(this.btnCancelar);
            this.pnlOpcoes.Controls.Add(this.btnGravar);
            this.pnlOpcoes.Controls.Add(this.btnExcluir);
            this.pnlOpcoes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlOpcoes.Location = new System.Drawing.Point(0, 102);
            this.pnlOpcoes.Name = "pnlOpcoes";
            this.pnlOpcoes.Size = new System.Drawing.Size(500, 41);
            this.pnlOpcoes.TabIndex = 2;
            // 
            // btnClonar
            // 
            this.btnClonar.Image = ((System.Drawing.Image)(resources.GetObject("btnClonar.Image")));
            this.btnClonar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClonar.Location = new System.Drawing.Point(145, 7);
            this.btnClonar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnClonar.SELRANEXButton.ModoReduzido = false;
            this.btnClonar.SELRANEXButton.Selecionado = false;
            this.btnClonar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Copiar;
            this.btnClonar.Name = "btnClonar";
            this.btnClonar.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnClonar.Size = new System.Drawing.Size(87, 27);
            this.btnClonar.TabIndex = 5;
            this.btnClonar.Text = "C&lonar";
            this.btnClonar.UseVisualStyleBackColor = true;
            this.btnClonar.Click += new System.EventHandler(this.btnClonar_Click);
            // 
            // btnAjuda
            // 
            this.btnAjuda.Image = ((System.Drawing.Image)(resources.GetObject("btnAjuda.Image")));
            this.btnAjuda.Location = new System.Drawing.Point(13, 7);
            this.btnAjuda.SELRANEXButton.DesabilitaAutomatico = false;
            this.btnAjuda.SELRANEXButton.ModoReduzido = true;
            this.btnAjuda.SELRANEXButton.Selecionado = false;
            this.btnAjuda.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Ajuda;
            this.btnAjuda.Name = "btnAjuda";
            this.btnAjuda.Size = new System.Drawing.Size(35, 27);
            this.btnAjuda.TabIndex = 4;
            this.btnAjuda.UseVisualStyleBackColor = true;
            this.btnAjuda.Click += new System.EventHandler(this.btnAjuda_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelar.Location = new System.Drawing.Point(392, 7);
            this.btnCancelar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnCancelar.SELRANEXButton.ModoReduzido = false;
            this.btnCancelar.SELRANEXButton.Selecionado = false;
            this.btnCancelar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Cancelar;
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnCancelar.Size = new System.Drawing.Size(98, 27);
            this.btnCancelar.TabIndex = 2;
            this.btnCancelar.Text = "&Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnGravar
            // 
            this.btnGravar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnGravar.Image = ((System.Drawing.Image)(resources.GetObject("btnGravar.Image")));
            this.btnGravar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGravar.Location = new System.Drawing.Point(288, 7);
            this.btnGravar.SELRANEXButton.DesabilitaAutomatico = false;
            this.btnGravar.SELRANEXButton.ModoReduzido = false;
            this.btnGravar.SELRANEXButton.Selecionado = false;
            this.btnGravar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Gravar;
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnGravar.Size = new System.Drawing.Size(98, 27);
            this.btnGravar.TabIndex = 1;
            this.btnGravar.Text = "&Gravar";
            this.btnGravar.UseVisualStyleBackColor = true;
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // btnExcluir
            // 
            this.btnExcluir.Image = ((System.Drawing.Image)(resources.GetObject("btnExcluir.Image")));
            this.btnExcluir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExcluir.Location = new System.Drawing.Point(53, 7);
            this.btnExcluir.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnExcluir.SELRANEXButton.ModoReduzido = false;
            this.btnExcluir.SELRANEXButton.Selecionado = false;
            this.btnExcluir.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Excluir;
            this.btnExcluir.Name = "btnExcluir";
            this.btnExcluir.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnExcluir.Size = new System.Drawing.Size(88, 27);
            this.btnExcluir.TabIndex = 3;
            this.btnExcluir.Text = "&Excluir";
            this.btnExcluir.UseVisualStyleBackColor = true;
            this.btnExcluir.Click += new System.EventHandler(this.btnExcluir_Click);
            // 
            // tmrAposPrepInclusao
            // 
            this.tmrAposPrepInclusao.Interval = 50;
            this.tmrAposPrepInclusao.Tick += new System.EventHandler(this.tmrAposPrepInclusao_Tick);
            // 
            // tmrAposPrepAlteracao
            // 
            this.tmrAposPrepAlteracao.Interval = 50;
            this.tmrAposPrepAlteracao.Tick += new System.EventHandler(this.tmrAposPrepAlteracao_Tick);
            // 
            // toolTipMsg
            // 
            this.toolTipMsg.AutomaticDelay = 50000;
            this.toolTipMsg.AutoPopDelay = 5000000;
            this.toolTipMsg.InitialDelay = 500;
            this.toolTipMsg.ReshowDelay = 500;
            this.toolTipMsg.ShowAlways = true;
            this.toolTipMsg.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // pnlAguarde
            // 
            this.pnlAguarde.BackColor = System.Drawing.Color.Transparent;
            this.pnlAguarde.Location = new System.Drawing.Point(-1000, 100);
            this.pnlAguarde.Name = "pnlAguarde";
            this.pnlAguarde.Opacity = 100;
            this.pnlAguarde.Size = new System.Drawing.Size(344, 77);
            this.pnlAguarde.TabIndex = 5;
            this.pnlAguarde.Visible = false;
            // 
            // ucAguardeProcesso
            // 
            this.ucAguardeProcesso.BackColor = System.Drawing.SystemColors.Control;
            this.ucAguardeProcesso.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucAguardeProcesso.HabilitaCancelar = false;
            this.ucAguardeProcesso.Location = new System.Drawing.Point(-1000, 100);
            this.ucAguardeProcesso.MaximumSize = new System.Drawing.Size(355, 84);
            this.ucAguardeProcesso.MinimumSize = new System.Drawing.Size(355, 84);
            this.ucAguardeProcesso.Name = "ucAguardeProcesso";
            this.ucAguardeProcesso.Size = new System.Drawing.Size(355, 84);
            this.ucAguardeProcesso.TabIndex = 6;
            this.ucAguardeProcesso.Visible = false;
            // 
            // tmrIniciaAlt
            // 
            this.tmrIniciaAlt.Interval = 200;
            this.tmrIniciaAlt.Tick += new System.EventHandler(this.tmrIniciaAlt_Tick);
            // 
            // frmBaseCadastro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(500, 165);
            this.Controls.Add(this.ucAguardeProcesso);
            this.Controls.Add(this.pnlAguarde);
            this.Controls.Add(this.pnlOpcoes);
            this.Controls.Add(this.statusStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmBaseCadastro";
            this.Text = "frmBaseCadastro";
            this.Activated += new System.EventHandler(this.frmBaseCadastro_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBaseCadastro_FormClosing);
            this.Load += new System.EventHandler(this.frmBaseCadastro_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBaseCadastro_KeyDown);
            this.Resize += new System.EventHandler(this.frmBaseCadastro_Resize);
            this.pnlOpcoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bdsPrincipal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
