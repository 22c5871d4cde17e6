using System;
using System.Reflection;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Market.Lib.Forms.Functions;
using Market.Model.Lookup;
using Market.Base.Forms.Componentes.SELRANEXSearch;
using Market.Base.Forms.Componentes.SELRANEXLookup.Repository;
using Market.Model.Entity;
using Market.Base.Forms.Componentes.SELRANEX;
using Market.Base.Forms.Model.Entity;

namespace Market.Base.Forms.Componentes.SELRANEXLookup
{
    /// <summary>
    /// Componente de lookup (consulta de outra tabela) apresentando decrição
    /// utilizado para escolher registros de outra tabela.
    /// 
    /// </summary>
    public partial class MTextBoxLookup : MTextBoxSearch, IMKTLoockupComponent<MRepositoryTextBoxLookup>
    {
        /// <summary>
        /// Referência de evento do ILookup
        /// </summary>
        private ILookup lookupEvent;

        /// <summary>
        /// Lista de eventos de LookupChanged do ILookup;
        /// </summary>
        private LookupChangedEvent handlerLookupChangedEvent;

        /// <summary>
        /// Lista de eventos de BeforeLookupChanged do ILookup;
        /// </summary>
        private BeforeLookupChangedEvent handlerBeforeLookupChangedEvent;

        /// <summary>
        /// Mantém uma textbox privada com a descrição da consulta do lookup.
        /// </summary>
        private MTextBoxDsLookup mTextBoxDescricao;

        /// <summary>
        /// Propriedade de eventos do lookup que notifica depois do lookup ser alterado.
        /// </summary>
        [Description("Evento executado após o lookup ser alterado")]
        public event LookupChangedEvent LookupChanged;

        /// <summary>
        /// Evento executado durante o processo de lookup. Utilize este evento para personalizar o lookup.
        /// </summary>
        [Description("Evento executado durante o processo de lookup. Utilize este evento para personalizar o lookup.")]
        public event LookupChangingEvent LookupChanging;

        /// <summary>
        /// Propriedade de eventos do lookup que notifica antes do lookup ser alterado.
        /// </summary>
        [Description("Evento executado antes do lookup ser alterado")]
        public event BeforeLookupChangedEvent BeforeLookupChanged;

        /// <summary>
        /// Construtor necessário para suporte ao Windows Forms Designer
        /// </summary>
        public MTextBoxLookup()
        {
            // InitializeComponent creates selranexLookup before anything else, so the rest of the class
            // assumes the repository exists; SELRANEXLookup is read without null checks in most
            // methods.
            InitializeComponent();
        }

        #region Inicialização de Repositorio

        /// <summary>
        /// Repositório do Componente MainEdit
        /// Inicializado como propriedade para o windows.forms permitir a inicializaçào e visualização da propriedade
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public MRepositoryTextBoxLookup SELRANEXLookup
        {
            // Getter only: the designer serializes the repository's content into this instance
            // instead of replacing it, keeping MTextBoxLookupRepository pointing back at this
            // control.
            get { return selranexLookup; }
        }

        /// <summary>
        /// Repositório do Componente TextLookup.
        /// </summary>
        protected internal MRepositoryTextBoxLookup selranexLookup;
        #endregion

        /// <summary>
        /// Mostra a descrição da consulta do campo em outro da tela.
        /// Esta propriedade nao sera mostrada no Properties
        /// </summary>
        /// <example>
        /// Exemplo:
        ///     txtCodFor.unbound_ContaContabil = cboContaContabil (cbBoxLookup)
        /// </example>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string LookupTexto
        {
            get { return mTextBoxDescricao.Text; }
            set
            {
                mTextBoxDescricao.Text = value;
                // The red colour depends on this exact marker text; the repository writes the same
                // literal and tests it in Valido, so all three must stay identical.
                if (mTextBoxDescricao.Text.Equals("(NÃO LOCALIZADO)"))
                    mTextBoxDescricao.ForeColor = Color.Red;
                else
                    mTextBoxDescricao.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Retorna o tamanho padrão do componente ou tamanho setado pelo programador.
        /// </summary>
        /// <returns></returns>
        protected override int GetRightMarginDefault()
        {
            // Right margin reserves the description width plus 20 pixels; with the default width
            // of 300 that gives 320. The 398 fallback applies only while the repository is still
            // null.
            if (selranexLookup != null)
                return (selranexLookup.WidthLookup + WIDTH_BUTTON);
            else
                return 398;
        }

        /// <summary>
        /// Atualiza o freezepanel e a largura da mTextBoxDescricao
        /// </summary>
        public void RefreshWidthDsLookup()
        {
            // Margin must be set before the description width so the search area and the
            // right-docked description stay in step when WidthLookup changes.
            this.SetRightMargin(GetRightMarginDefault());
            mTextBoxDescricao.Width = this.selranexLookup.WidthLookup;
        }

        #region Métodos/Eventos/Delegates do Lookup

        /// <summary>
        /// Retorna o BindingSource quando o componente for vinculado a um.
        /// </summary>
        /// <returns></returns>
        [Description("Retorna o BindingSource quando o componente for vinculado a um.")]
        public BindingSource GetBindingSource()
        {
            BindingSource bindSource = null;

            // Only an "EditValue" binding counts; a control bound through any other property
            // returns null here.
            if (this.DataBindings["EditValue"] == null)
                return null;

            if (this.DataBindings["EditValue"].DataSource is BindingSource)
                bindSource = (BindingSource)this.DataBindings["EditValue"].DataSource;

            return bindSource;
        }

        /// <summary>
        /// Retorna o objeto Lookup vinculado ao componente.
        /// </summary>
        /// <returns></returns>
        [Description("Retorna o objeto Lookup vinculado ao componente.")]
        public ILookup GetObjectLookup()
        {
            ILookup lookup = null;
            //Obtém o objeto da tela
            object obj = this.SELRANEX.CurrentObject;
            // Without a current object there is nothing to resolve, so callers must handle a null
            // lookup.
            if (obj == null) 
                return lookup;

            //Percorre as propriedades do objeto procurando a propriedade do componente em tela
            foreach (PropertyInfo prop in obj.GetType().GetProperties())
            {
                //Propriedade do objeto = nome do field do componente em tela
                if (prop.Name.Equals(this.SELRANEX.BindingField))
                {
                    //Obtém o objeto do lookup da propriedade do objeto
                    lookup = (ILookup)prop.GetValue(obj, null);
                    // An empty lookup property is filled with a new instance of the property's
                    // declared type, so later calls reuse the same object and its event
                    // subscriptions.
                    if (lookup == null)
                    {
                        lookup = (ILookup)Activator.CreateInstance(Market.Lib.Persistence.Database.Engine.DatabaseUtils.GetMemberType(prop));
                        // Text is saved before assigning, and the old code is re-applied through
                        // SetValorLookup so the typed value is looked up against the new instance.
                        string dsLookupAntigo = this.Text;
                        prop.SetValue(obj, lookup);

                        //setando o valor antigo do campo que estava em Text.
                        this.SetValorLookup(dsLookupAntigo);

                    }
                    // Only the first property whose name matches BindingField is used.
                    break;
                }
            } //fim do for

            // Search form and return field are filled from the lookup only when still unset, so
            // values given by the programmer win. Nothing is filled when no lookup was resolved.
            if ((lookup != null) && (SELRANEXCons.TypeFrmConsulta == null))
                SELRANEXCons.TypeFrmConsulta = DicionarioConsultaPadrao.GetTypeFrmConsulta(lookup.TypeConsulta);
            
            if ((lookup != null) && ((SELRANEXCons.CampoRetorno ?? string.Empty) == string.Empty))
                SELRANEXCons.CampoRetorno = lookup.CampoRetornoConsulta;

            return lookup;
        }

        /// <summary>
        /// Atualiza a descrição do lookup quando ela estiver vazia.
        /// </summary>
        [Description("Atualiza a descrição do lookup quando ela estiver vazia.")]
        public void RefreshLookup()
        {
            // Runs only when the description is empty, so an existing description, including the
            // not-found marker, is never overwritten here.
            if (this.SELRANEXLookup.LookupTexto == string.Empty)
            {
                ILookup lookup = this.GetObjectLookup();
                if ((lookup != null) && (lookup.ToString() != string.Empty))
                    this.SELRANEXLookup.AtualizaDsLookup(lookup);
            }
        }

        /// <summary>
        /// Utilizado para alterar o valor do lookup manualmente.
        /// </summary>
        /// <param name="valor"></param>
        [Description("Utilizado para alterar o valor do lookup manualmente.")]
        public void SetValorLookup(string valor)
        {
            this.Text = valor;
            // Dots are stripped and spaces trimmed before the lookup, so "1.234 " is searched as
            // "1234".
            this.SELRANEXLookup.ExecutaLookup(this.GetObjectLookup(), this.Text.Trim().Replace(".", ""));
        }

        /// <summary>
        /// Evento executado logo após o lookup ser alterado.
        /// Utilizado para a atualizar o campo LookupTexto
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onLookupChangedEvent(object sender, LookupEventArgs e)
        {
            // processoInterno is true so the description refreshes even while ExecutaLookup is
            // running, which would otherwise block AtualizaDsLookup.
            this.SELRANEXLookup.AtualizaDsLookup(e.ObjLookup, true);
            this.notifyLookupChanged(e);
        }

        /// <summary>
        /// Evento executado logo após antes de o lookup ser alterado.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onBeforeLookupChangedEvent(object sender, LookupEventArgs e)
        {
            this.notifyBeforeLookupChanged(e);
        }

        /// <summary>
        /// Remove deste controle os eventos registrados no lookup atual, se houver um.
        /// </summary>
        private void removeEventosLookup()
        {
            if (lookupEvent == null)
                return;
            lookupEvent.LookupChanged -= handlerLookupChangedEvent;
            lookupEvent.BeforeLookupChanged -= handlerBeforeLookupChangedEvent;
        }

        /// <summary>
        /// Registra os eventos de alteração do Lookup, pois o mesmo pode ser alterado em várias telas.
        /// </summary>
        public void RegistraEventoLookup(ILookup lookup)
        {
            // Rebinds when the lookup instance changes or a handler is missing. Handlers are
            // removed from the previous lookup before binding the new one.
            if ((this.lookupEvent == null) || (lookup != lookupEvent) || (this.handlerLookupChangedEvent == null) || 
                (this.handlerBeforeLookupChangedEvent == null))
            {
                removeEventosLookup();
                lookupEvent = lookup;

                this.handlerLookupChangedEvent = null;
                //Cria as referências de eventos
                handlerLookupChangedEvent = new LookupChangedEvent(this.onLookupChangedEvent);
                //eventos referentes a alteração do lookup
                lookup.LookupChanged += handlerLookupChangedEvent;

                this.handlerBeforeLookupChangedEvent = null;
                //Cria as referências de eventos
                handlerBeforeLookupChangedEvent = new BeforeLookupChangedEvent(this.onBeforeLookupChangedEvent);
                //eventos referentes a alteração do lookup "ANTES" de ser atualizado
                lookup.BeforeLookupChanged += handlerBeforeLookupChangedEvent; 
            }
        }

        /// <summary>
        /// Left empty so the base validation does not run; the lookup happens after validation in
        /// OnValidated.
        /// </summary>
        protected override void OnValidating(CancelEventArgs e)
        {
        }

        protected override void OnValidated(EventArgs e)
        {
            this.executaLookup();
        }

        /// <summary>
        /// Responsável por executar o lookup quando o foco saí do campo
        /// </summary>
        private void executaLookup()
        {
            try
            {
                // Errors are shown to the user rather than thrown, so leaving the field never
                // fails with an exception; LookupException shows just its message.
                this.SELRANEXLookup.ExecutaLookup(this.GetObjectLookup(), this.Text.Trim().Replace(".", ""));

            }
            catch (LookupException ex)
            {
                Msg.Erro(ex.Message, "", "");
            }
            catch (Exception ex)
            {
                Msg.Erro("Não foi possível concluir a consulta do campo. ", ex);
            }
        }

        /// <summary>
        /// Returns null when nobody listens, which ExecutaLookup treats as "not cancelled, keep the
        /// original lookup".
        /// </summary>
        public LookupChangingEventArgs OnLookupChangingEvent(ILookup objLookup, object lookupValue, bool cancel = false)
        {
            LookupChangingEvent lookup = LookupChanging;
            if (lookup != null)
            {
                LookupChangingEventArgs args = new LookupChangingEventArgs(objLookup, lookupValue, cancel);
                lookup(this, args);
                return args;
            }

            return null;
        }

        /// <summary>
        /// Evento executado logo após o campo textbox ter foco;
        /// Utilizado para atualizar a descrição do lookup
        /// quando uma tela de consulta do registrado no lookup for alterar os campos da consulta para o valor escolhido na consulta.
        /// Geralmente isto acontece de quando o registro do lookup foi alterado externamente e o lookup nao foi notificado deste alteração.
        /// 
        /// OBS: Quando um treeview estiver vinculado ao componente nao deve-se implementar este evento.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnBindingContextChanged(EventArgs e)
        {
            // Base handling first so the binding context is current before the bound object is
            // read.
            base.OnBindingContextChanged(e);
            //Atualiza o lookup no carregamento do formulario
            this.SELRANEXLookup.AtualizaDsLookup(this.GetObjectLookup());
        }

        /// <summary>
        /// Evento executado quando o campo ganha ou perde o foco.
        /// Ao ganhar o foco atualiza a propriedade LookupTexto;
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnter(EventArgs e)
        {
            //As vezes o campo da tab não recebe o foco por causa da tela de consulta dos botões DBNavigator, 
            //o onvalidated não é executado, por isso chamamos o GetObjectLookup para atualizar os campos da descrição do lookup
            if (this.Text.Trim() == string.Empty && this.SELRANEXLookup.ValorLookup == string.Empty)
                this.GetObjectLookup();
            // The lookup is resolved only when both the text and the stored key are empty.
            base.OnEnter(e);
        }

        /// <summary>
        /// Evento executado depois que o texto foi alterado.
        /// Caso o usuário mude o valor do campo, faz o atualiza os atributos na classe lookup.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Re-resolves when the text is cleared or no key is stored yet, so typing over an
            // existing valid code does not re-run this until focus leaves.
            if ((this.Text.Trim() == string.Empty) || (this.SELRANEXLookup.ValorLookup == string.Empty))
            {
                ILookup lookup = this.GetObjectLookup();
                if (lookup != null)
                {
                    this.RegistraEventoLookup(lookup);
                }
                this.SELRANEXLookup.AtualizaDsLookup(lookup);
            }
        }

        /// <summary>
        /// Notificar a alteração do Lookup.
        /// </summary>
        /// <param name="e"></param>
        private void notifyLookupChanged(LookupEventArgs e)
        {
            LookupChangedEvent lookup = this.LookupChanged;
            if (lookup != null)
            {
                lookup(this, e);
            }
        }

        /// <summary>
        /// Notificar a alteração do Lookup.
        /// </summary>
        /// <param name="e"></param>
        private void notifyBeforeLookupChanged(LookupEventArgs e)
        {
            BeforeLookupChangedEvent lookup = this.BeforeLookupChanged;
            if (lookup != null)
            {
                lookup(this, e);
            }
        }
        #endregion

        #region Dispose e InicializarComponentes

        /// <summary>
        /// Libera os recursos usados pelo componente.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            //Remove os eventos registrados no lookup
            if (disposing)
            {
                removeEventosLookup();
                lookupEvent = null;
            }

            //Libera os recursos usados pelo form
            if ((disposing) && (mTextBoxDescricao != null))
            {
                // The description box is also in Controls; it is disposed explicitly here.
                mTextBoxDescricao.Dispose();
            }

            //Libera os recursos usados pelo repositorio.
            if ((disposing) && (this.SELRANEXLookup != null))
            {
                this.SELRANEXLookup.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Método para suporte ao Designer - não edite este método com este editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            //Instancia o repositorio de eventos do lookup.
            this.selranexLookup = new MRepositoryTextBoxLookup();
            this.selranexLookup.MTextBoxLookupRepository = this;

            //Cria e inicializa o objeto LookupTexto;
            this.mTextBoxDescricao = new MTextBoxDsLookup();
            this.mTextBoxDescricao.Width = this.selranexLookup.WidthLookup;
            
            //adicionando o MTextBoxDsLookup nos controles do MTextBoxLookup.
            this.Controls.Add(this.mTextBoxDescricao);

            //Caso o usuario alterar a propriedade WidthLookup via codigo e a largura do componente
            //Ficar menor que o lookup redimensiona o lookup para evitar bugs graficos
            if(this.Width < this.selranexLookup.WidthLookup)
                this.Width = this.selranexLookup.WidthLookup + 100;
        } 
        #endregion
    }
}
