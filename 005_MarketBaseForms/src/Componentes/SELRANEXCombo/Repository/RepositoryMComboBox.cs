/*
 * The companion object exposed as a combo's SELRANEX holds field settings (required, primary key,
 * read-only), applies them to the linked combo's back colour, tab stop and drop-down style, and
 * fills the combo with data. It fills the combo either from rows of a type loaded through
 * DatabaseLoader, using the members marked in ComboList attributes, or from an enum lookup list.
 * In both cases a "Text" binding points at the list and a "SelectedValue" binding points at the
 * bound field. DataBinding, BindingSource and CurrentObject then resolve the bound object from
 * those bindings. Nearly every member dereferences MComboBoxRepository, so the combo must be
 * linked first, as MComboBox's InitializeComponent does.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Market.Base.Forms.Componentes.SELRANEX.Interface;
using Market.Base.Forms.Componentes.SELRANEXCombo.Interface;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence.Database.SGDB;
using System.Drawing;
using Market.Lib.Functions;
using Market.Base.Forms.Componentes.SELRANEX.Repository;


namespace Market.Base.Forms.Componentes.SELRANEXCombo.Repository
{
    public class RepositoryMComboBox : MRepository, IMKTComboRepository
    {

        /// <summary>
        /// These are the names of the two bound control properties: "Text" carries the list's
        /// display member and "SelectedValue" writes the value member into the bound field.
        /// </summary>
        protected const string PARAM_DATABINDING = "Text";
        protected const string PARAM_DATABINDING_VALUE = "SelectedValue";

        /// <summary>
        /// This is the back reference to the owning combo.
        /// </summary>
        private MComboBox mComboBoxRepository;

        private bool pKey;
        private bool obrigatorio;
        private int maxTextLength;
        private TipoDado tipoDado;
        private bool somenteLeitura;
        private bool atributoSomenteLeitura;
        private CharacterCasing characterCasing;
        private string displayFormat = string.Empty;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MComboBox MComboBoxRepository{ 
            get { return mComboBoxRepository; }
            set { mComboBoxRepository = value; }
        }
        
        /// <summary>
        /// Componente Label responsável por armazenar o título do campo
        /// </summary>
        [Description("Componente Label responsável por armazenar o título do campo")]
        public Label LabelTitulo {
            get
            {
              // Both accessors forward to the combo, so assigning here runs its setter, which
              // detaches the old label and places the new one.
              return mComboBoxRepository.LabelTitulo;
            }
            set
            {
              mComboBoxRepository.LabelTitulo = value;
            }
        }

        /// <summary>
        /// Título do campo. Text do Label vinculado ao campo
        /// </summary>
        [Description("Título do campo. Text do Label vinculado ao campo")]
        public string Titulo
        {
            get
            {
                String retorno = String.Empty;
                if (MComboBoxRepository.LabelTitulo != null)
                {
                    retorno = MComboBoxRepository.LabelTitulo.Text;
                }
                return retorno;
            }
            set
            {
                // Without a label the new title is discarded. With one, the label is repositioned
                // because its width follows the text.
                if (MComboBoxRepository.LabelTitulo != null)
                {
                    MComboBoxRepository.LabelTitulo.Text = value;
                    MComboBoxRepository.AtualizaPosicaoLabel();
                }
            }
        }

        /// <summary>
        /// Atribui um hint ao componente conforme os padrões.
        /// </summary>
        [Description("Atribui um hint ao componente conforme padrões da Contoso.")]
        public string Hint {
            get
            {
              return MComboBoxRepository.GetToolTip();
            }
            set
            {
              // The tooltip title is always "Ajuda". Only the content comes from the assigned
              // value.
              MComboBoxRepository.SetToolTip(value, "Ajuda");
            }
        }

        /// <summary>
        /// Propriedade informativa sobre se o componenete esta associado a um campo que compoe a chave primária de uma tabela
        /// </summary>
        public bool PKey
        {
            get { return pKey; }
            set
            {

                // The colour is recomputed only when the value actually changes.
                if (value != pKey)
                {
                    pKey = value;
                    AtualizarCorFundo();
                }
            }
        }

        /// <summary>
        /// Retorna se o campo está vazio
        /// </summary>
        [Description("Retorna se o campo está vazio")]
        public Boolean Vazio
        {
            get
            {
                // This is true only for exactly empty text. Whitespace counts as a value.
                return MComboBoxRepository.Text == String.Empty;
            }
        }

        [Description("Data informada no componente")]
        public Nullable<DateTime> Date
        {
            get
            {
                // A Date is read from the first 10 characters of the text. Shorter text gives
                // null, and text that does not parse under the current culture also gives null.
                if (MComboBoxRepository.Text.Length < 10)
                {
                    return null;
                }
                DateTime data;
                if (!DateTime.TryParse(MComboBoxRepository.Text.Substring(0, 10), out data))
                {
                    return null;
                }
                return data;
            }
            // Assignments are ignored, so Date is read-only in practice.
            set { }
        }

        /// <summary>
        /// Informa que o componente só pode aceitar números.
        /// </summary>
        [Description("Informa que o componente só pode aceitar números.")]
        public Boolean SomenteNumeros
        {
            // This class only stores the flag and never reads it.
            get;
            set;
        }

        /// <summary>
        /// informa se o campo é obrigatório, e altera a cor do fundo para PapayaWhip (Laranja)
        /// </summary>
        [Description("Informa que o campo é obrigatório")]
        public bool Obrigatorio
        {
            get { return obrigatorio; }
            set
            {
                // Unlike PKey, every assignment recomputes the colour, even when the value does
                // not change.
                obrigatorio = value;
                AtualizarCorFundo();
            }
        }

        /// <summary>
        /// Desabilita o método que determina que a tecla enter, quando digitada, direciona para o próximo componente na aplicação.        
        /// </summary>
        [Description("Desabilita o método do Enter automático para o próximo controle.")]
        public bool DesabilitarFocoAutomatico
        {
            // When true, OnKeyDownPatrao still marks Return and Down as handled but moves focus
            // nowhere.
            get;
            set;
        }

         /// <summary>
        /// Opção para fixar o controle que deve ser dado foco automaticamente.
        /// </summary>
        [Description("Opção para fixar o controle que deve ser dado foco automaticamente.")]
        public Control ProximoControleFocoAutomatico
        {
            // When set, OnKeyDownPatrao focuses this control instead of the next one in order.
            get;
            set;
        }

        /// <summary>
        /// Formatação sempre vazia
        /// </summary>
        [Description("Formatação sempre vazia")]
        public string DisplayFormat
        {
            get { return displayFormat; }
            set
            {
                // Any assigned value is replaced by an empty string.
                displayFormat = string.Empty;
            }
        }

        /// <summary>
        /// Retorna sempre zero
        /// </summary>
        [Description("Retorna sempre zero")]
        public int MaxTextLength
        {
            get { return maxTextLength; }

            set
            {
                // Any assigned value is stored as 0.
                maxTextLength = 0;
            }
        }

        /// <summary>
        /// Propriedade somente para compatibilidade com a interface SELRANEX
        /// </summary>
        [Description("Propriedade somente para compatibilidade com a interface SELRANEX")]
        public decimal Valor
        {
            get
            {
                // The getter always yields 0 and the setter discards its value.
                return 0M;
            }
            set
            {
            }
        }

        /// <summary>
        /// Tipo do dado. Para um combo sempre retorna Texto 
        /// </summary>
        [Description("Tipo do dado. Para um combo sempre retorna Texto")]
        public TipoDado Tipo
        {
            get { return tipoDado; }
            set
            {
                // Any assignment stores Texto. Until the first assignment, the getter returns the
                // field's default value.
                tipoDado = TipoDado.Texto;
            }
        }

        #region Propriedades do IDecimalComponent

        /// <summary>
        /// Atributo somente para manter compatibilidade com a interface SELRANEX.
        /// </summary>
        [Description("Atributo somente para manter compatibilidade com a interface SELRANEX.")]
        public decimal ValorMaximo { get; set; }

        /// <summary>
        /// Atributo somente para manter compatibilidade com a interface SELRANEX.
        /// </summary>
        [Description("Atributo somente para manter compatibilidade com a interface SELRANEX.")]
        public decimal ValorMinimo { get; set; }

        #endregion

        /// <summary>
        /// Manter o componente com a aparência para somente leitura
        /// </summary>
        [Description("Manter o componente com a aparência para somente leitura")]
        public bool SomenteLeitura {
            get { return somenteLeitura; }
            set
            {
                // Setting the current value again has no effect at all, including on the colour.
                if (value != somenteLeitura)
                {
                    // While AtributoSomenteLeitura is true, a request for false still leaves the
                    // field true.
                    somenteLeitura = atributoSomenteLeitura ? true : value;
                    // A read-only combo is removed from the tab order.
                    MComboBoxRepository.TabStop = !somenteLeitura;
                    if (somenteLeitura)
                    {
                        // Read-only switches to the DropDown style. Leaving read-only restores
                        // DropDownList only when a DataSource is set, and otherwise keeps the
                        // current style.
                        mComboBoxRepository.DropDownStyle = ComboBoxStyle.DropDown;
                    }
                    else if (mComboBoxRepository.DataSource != null)
                    {
                        mComboBoxRepository.DropDownStyle = ComboBoxStyle.DropDownList;
                    }
                    AtualizarCorFundo();
                }
            }
        }

        /// <summary>
        /// Informa que o atributo do objeto é somente leitura, desse modo o componente sempre estará em modo somente leitura.
        /// </summary>
         [Description("Informa que o atributo do objeto é somente leitura, desse modo o componente sempre estará em modo somente leitura.")]
        public bool AtributoSomenteLeitura
         {
            get
            {
                return atributoSomenteLeitura;
            }
            set
            {
                if (value != atributoSomenteLeitura)
                {
                    atributoSomenteLeitura = value;
                    // Setting true forces read-only mode. Setting false does not clear
                    // SomenteLeitura, which must be turned off separately.
                    if (atributoSomenteLeitura)
                    {
                        SomenteLeitura = atributoSomenteLeitura;
                    }
                }
            }
        }
        /// <summary>
        /// DataBinding do objeto vinculado.
        /// </summary>
        [Description("DataBinding do objeto vinculado.")]
        public Binding DataBinding
        {
            get
            {
                Binding retorno = null;
                // Once FieldBindingSource is set, the SelectedValue binding to the field wins.
                // Otherwise the Text binding is returned, which both Populate methods point at the
                // list, or null if neither binding exists.
                if (mComboBoxRepository.FieldBindingSource != null && MComboBoxRepository.DataBindings[PARAM_DATABINDING_VALUE] != null)
                    retorno = MComboBoxRepository.DataBindings[PARAM_DATABINDING_VALUE];
                else
                    retorno = MComboBoxRepository.DataBindings[PARAM_DATABINDING];

                return retorno;
            }
        }
        /// <summary>
        /// BindingSource do objeto vinculado.
        /// </summary>
        [Description("BindingSource do objeto vinculado.")]
        public BindingSource BindingSource
        {
            get
            {
                BindingSource bs = null;
                // FieldBindingSource takes priority. Without it, the source comes from DataBinding
                // and only counts if that source is a BindingSource.
                if (mComboBoxRepository.FieldBindingSource != null)
                {
                    bs = mComboBoxRepository.FieldBindingSource;
                }
                else
                {
                    if (DataBinding != null)
                    {
                        if (DataBinding.DataSource is BindingSource)
                        {
                            bs = DataBinding.DataSource as BindingSource;
                        }
                    }
                }
                return bs;
            }
        }
        /// <summary>
        /// Objeto que o componente está vinculado.
        /// </summary>
        [Description("Objeto que o componente está vinculado.")]
        public Object CurrentObject
        {
            get
            {
                Object oRetorno = null;
                if (DataBinding != null)
                {
                    if (DataBinding.DataSource != null)
                    {
                        if (MComboBoxRepository.BindingContext != null)
                        {
                            // The BindingContext gives a PropertyManager for a single object and a
                            // CurrencyManager for a list. Both branches read Current only when
                            // Count is above zero, so an empty source yields null.
                            if (MComboBoxRepository.BindingContext[DataBinding.DataSource] is PropertyManager)
                            {
                                PropertyManager objetoCurrency = (PropertyManager)(MComboBoxRepository.BindingContext[DataBinding.DataSource]);
                                if (objetoCurrency != null && objetoCurrency.Count > 0)
                                {
                                    oRetorno = objetoCurrency.Current;
                                }
                            }
                            else 
                            {
                                CurrencyManager objetoCurrency = (CurrencyManager)(MComboBoxRepository.BindingContext[DataBinding.DataSource]);
                                if (objetoCurrency != null && objetoCurrency.Count > 0)
                                {
                                    oRetorno = objetoCurrency.Current;
                                }
                            }
                        }
                    }
                }
                return oRetorno;
            }
        }
        /// <summary>
        /// Retorna o nome do Field que está vinculado ao componente.
        /// </summary>
        [Description("Retorna o nome do Field que está vinculado ao componente.")]
        public string BindingField
        {
            get
            {
                // This is empty when there is no binding.
                string sRetorno = string.Empty;
                if (DataBinding != null)
                {
                    sRetorno = DataBinding.BindingMemberInfo.BindingField;
                }
                return sRetorno;
            }
        }

        /// <summary>
        /// Tipo dos caracteres. Pode ser Upper, Lower ou Normal
        /// </summary>
        [Description("Tipo dos caracteres. Pode ser Upper, Lower ou Normal")]
        public CharacterCasing CharacterCasing
        {
            get { return characterCasing; }
            // This class only stores the value and does not apply it to the combo.
            set { characterCasing = value; }
        }

        /// <summary>
        /// Método que popula o combo a partir de um BindingSource
        /// </summary>
        /// <param name="nameField"></param>
        /// <param name="type"></param>
        /// <param name="dataSourceComboFiltro"></param>
        /// <param name="dataSourceComboOrder"></param>
        public void PopulateCombo(BindingSource principalBindingSource, String nameField, Type type, string dataSourceComboFiltro = "", String dataSourceComboOrder = "")
        {

            // Both member names come from ComboList attributes on the type. The display member is
            // checked first, and any failure throws before anything is loaded.
            string displayMemberString = GetDisplayMember(type); ;
            string valueMemberString = GetValueMember(type); ;

            if (displayMemberString.Equals(string.Empty))
            {
                throw new Exception("Nenhum atributo do tipo " + type.ToString() + " foi marcado como  'IsDisplayMember = true' ");
            }

            if (valueMemberString.Equals(string.Empty))
            {
                throw new Exception("Nenhum atributo do tipo " + type.ToString() + " foi marcado como  'IsValueMember = true' ");
            }

            // This loads every row of the type with the given filter and order. Its result
            // replaces the list shared by the combo.
            mComboBoxRepository.ListBindingSource.DataSource = DatabaseLoader.LoadAll(type, null, dataSourceComboFiltro, string.Empty, dataSourceComboOrder, null);


            // Existing bindings are cleared first so that repeated calls do not add a second
            // binding for Text or SelectedValue.
            mComboBoxRepository.DataBindings.Clear();
            mComboBoxRepository.DataBindings.Add(new Binding(PARAM_DATABINDING, mComboBoxRepository.ListBindingSource, displayMemberString, true));
            mComboBoxRepository.DataBindings.Add(new Binding(PARAM_DATABINDING_VALUE, principalBindingSource, nameField, true));
             
            // DataSource is set after the bindings. Only then does the Items collection hold the
            // loaded rows that getDropDownWidth measures at the end.
            mComboBoxRepository.DataSource = mComboBoxRepository.ListBindingSource;
            mComboBoxRepository.DisplayMember = displayMemberString;
            mComboBoxRepository.ValueMember = valueMemberString;
            // DropDownList stops free typing, so only listed items can be chosen.
            mComboBoxRepository.DropDownStyle = ComboBoxStyle.DropDownList;
            mComboBoxRepository.FormattingEnabled = false;
            // Recording the principal source makes DataBinding and BindingSource resolve to the
            // field side instead of the list.
            mComboBoxRepository.FieldBindingSource = principalBindingSource;
            mComboBoxRepository.DropDownWidth = getDropDownWidth();

        }

        /// <summary>
        /// Método que popula o combo com a lista de itens de um tipo Enum ou Nullable<Enum>
        /// </summary>
        /// <param name="principalBindingSource">BindingSource que contém o objeto ligador (contém o campo nameMember)</param>
        /// <param name="nameMember">Nome do campo ligador</param>
        /// <param name="type">Type do Enum || Nullable<Enum></param>
        public void PopulateComboEnum(BindingSource principalBindingSource, string nameMember, Type type)
        {
            // A type that is neither an enum nor a nullable enum leaves the combo untouched, and
            // no exception is thrown.
            if (Reflection.IsNullableEnum(type) || Reflection.IsEnum(type, true))
            {
                // The lookup items are bound through their DisplayText and ValueEnum members.
                mComboBoxRepository.ListBindingSource.DataSource = EnumHelper.ToLookupList(type);

                mComboBoxRepository.DataBindings.Clear();
                mComboBoxRepository.DataBindings.Add(new Binding(PARAM_DATABINDING, mComboBoxRepository.ListBindingSource, "DisplayText", true));
                mComboBoxRepository.DataBindings.Add(new Binding(PARAM_DATABINDING_VALUE, principalBindingSource, nameMember, true));

                mComboBoxRepository.DataSource = mComboBoxRepository.ListBindingSource;
                mComboBoxRepository.DisplayMember = "DisplayText";
                mComboBoxRepository.ValueMember = "ValueEnum";
                mComboBoxRepository.FieldBindingSource = principalBindingSource;
                mComboBoxRepository.DropDownStyle = ComboBoxStyle.DropDownList;
                mComboBoxRepository.FormattingEnabled = false;
                mComboBoxRepository.DropDownWidth = getDropDownWidth();
            }
        }

        /// <summary>
        /// This overload binds SelectedValue to any object and does not touch FieldBindingSource.
        /// DataBinding therefore falls back to the Text binding unless FieldBindingSource was
        /// already set.
        /// </summary>
        public void PopulateComboEnum(Object objectBindingSource, string nameMember, Type type)
        {
            if (Reflection.IsNullableEnum(type) || Reflection.IsEnum(type, true))
            {
                mComboBoxRepository.ListBindingSource.DataSource = EnumHelper.ToLookupList(type);

                mComboBoxRepository.DataBindings.Clear();
                mComboBoxRepository.DataBindings.Add(new Binding(PARAM_DATABINDING, mComboBoxRepository.ListBindingSource, "DisplayText", true));
                mComboBoxRepository.DataBindings.Add(new Binding(PARAM_DATABINDING_VALUE, objectBindingSource, nameMember, true));

                mComboBoxRepository.DataSource = mComboBoxRepository.ListBindingSource;
                mComboBoxRepository.DisplayMember = "DisplayText";
                mComboBoxRepository.ValueMember = "ValueEnum";
                mComboBoxRepository.DropDownStyle = ComboBoxStyle.DropDownList;
                mComboBoxRepository.FormattingEnabled = false;
                mComboBoxRepository.DropDownWidth = getDropDownWidth();
            }
        }

        /// <summary>
        /// The result is the width of the widest item text in the combo's font plus the width of a
        /// vertical scroll bar. Items measuring 80 and 120 with a 17-pixel bar give 137, and an
        /// empty list gives just the bar width.
        /// </summary>
        private int getDropDownWidth()
        {
            int maxWidth = 0;
            int tempWidth = 0;
            foreach (object obj in mComboBoxRepository.Items)
            {
                tempWidth = TextRenderer.MeasureText(mComboBoxRepository.GetItemText(obj), mComboBoxRepository.Font).Width;
                if (tempWidth > maxWidth)
                {
                    maxWidth = tempWidth;
                }
            }

            return maxWidth + SystemInformation.VerticalScrollBarWidth;
        }

        /// <summary>
        /// Pega o nome do campo que mostra o value do campo no combo
        /// </summary>
        /// <param name="typeObject"></param>
        /// <returns></returns>
        private string GetValueMember(Type typeObject)
        {
            string value = string.Empty;
            FilterField<ComboList> filter = null;

            // The first ComboList attribute with IsValueMember set decides the value member. If
            // none has it, the result is empty and PopulateCombo throws.
            foreach (ComboList attr in DatabaseUtils.GetFields<ComboList>(typeObject, filter))
            {
                if (attr.IsValueMember)
                {
                    value = attr.PropertyName;
                    break;
                }
            }
            return value ;
        }

        /// <summary>
        /// Pega o nome do campo que deverá ser exibido no combo
        /// </summary>
        /// <param name="typeObject"></param>
        /// <returns></returns>
        private string GetDisplayMember(Type typeObject)
        {
            string displayMember = string.Empty;
            FilterField<ComboList> filter = null;

            // The first ComboList attribute with IsDisplayMember set decides the display member.
            // If none has it, the result is empty.
            foreach (ComboList attr in DatabaseUtils.GetFields<ComboList>(typeObject, filter))
            {
                if (attr.IsDisplayMember)
                {
                    displayMember = attr.PropertyName;
                    break;
                }
            }
            return displayMember;
        }


        /// <summary>
        /// Each step can override the one before it.
        /// </summary>
        public void AtualizarCorFundo()
        {
            Color corAtual = Color.White;
            // This starts from white and uses PapayaWhip for a required field.
            MComboBoxRepository.BackColor = obrigatorio ? Color.PapayaWhip : corAtual;

            corAtual = MComboBoxRepository.BackColor;
            // The read-only colour from getBackColorReadOnly, inherited from MRepository,
            // overrides the required colour.
            MComboBoxRepository.BackColor = somenteLeitura ? getBackColorReadOnly() : corAtual;

            corAtual = MComboBoxRepository.BackColor;
            // LightCyan wins for a key field, but only when it is not read-only. For example, a
            // required key field that is editable ends up LightCyan, and a read-only one gets the
            // read-only colour.
            MComboBoxRepository.BackColor = pKey && !somenteLeitura ? Color.LightCyan : corAtual;

        }

        /// <summary>
        /// Unifica o comportamento das teclas de acordo com o padrão
        /// </summary>
        public void OnKeyDownPatrao(Object sender, KeyEventArgs e)
        {
            // Up, Down and Return only move focus while the linked combo's list is closed, so that
            // the arrows can still browse an open list. Return moves focus even with the list
            // open.
            if (e.KeyCode == Keys.Up && !MComboBoxRepository.DroppedDown)
            {
                FocarControleAnterior(sender as Control);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Return || (e.KeyCode == Keys.Down && !MComboBoxRepository.DroppedDown))
            {
                if (!DesabilitarFocoAutomatico)
                {
                    if (ProximoControleFocoAutomatico != null)
                    {
                        ProximoControleFocoAutomatico.Focus();
                    }
                    else
                    {
                        FocarProximoControle(sender as Control);
                    }
                }
                // The key is marked handled even when automatic focus is disabled.
                e.Handled = true;
            }
        }

        /// <summary>
        /// This overload moves focus on from the linked combo itself, for callers that have no
        /// sender.
        /// </summary>
        public void FocarProximoControle()
        {
            FocarProximoControle(MComboBoxRepository);        
        }
    }
}
