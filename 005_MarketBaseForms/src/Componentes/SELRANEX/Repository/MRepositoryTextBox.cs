/*
 * Holds the settings of one MTextBox and the handlers that the box forwards its events to. Data
 * type, casing, limits and the required, key and read-only flags all work by reading and rewriting
 * the owning box's Text, alignment, colour and focus. MTextBoxRepository must be set before any
 * property touches the box, and the box's own initialisation does this. Key presses filter
 * characters, and text changes enforce casing and reject unparsable numbers. Entering the box
 * strips grouping for editing, validating reformats decimals and applies limits, and Enter and the
 * arrow keys move focus.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Market.Base.Forms.Componentes.SELRANEX.Interface;

namespace Market.Base.Forms.Componentes.SELRANEX.Repository
{
    /// <summary>
    /// Classe especialista do componente MTextBox 
    /// </summary>
    public class MRepositoryTextBox : MRepository, IMKTRepository
    {
        #region Constants
        /// <summary>
        /// Key of the bound property. DataBinding looks up the Text binding under this key and
        /// gives null when there is none.
        /// </summary>
        public const string PARAM_DATABINDING = "Text";
        /// <summary>
        /// With a comma-decimal culture, 1234.5 displays as "1.234,50" and zero as "0,00", because
        /// of the 0 placeholders.
        /// </summary>
        public const string DISPLAY_FORMAT_DEFAULT = "###,##0.00";
        public const string TITULO_HINT = "Ajuda";
        /// <summary>
        /// Setting ToolTip.AutomaticDelay recomputes the other three delays. Because the designer
        /// assigns it first, the explicit values below are the ones that stay.
        /// </summary>
        public const int HINT_AUTOMATIC_DELAY = 50000;
        /// <summary>
        /// 50,000 × 10,000 = 500,000,000 milliseconds, which still fits in an int.
        /// </summary>
        public const int HINT_AUTO_POP_DELAY = HINT_AUTOMATIC_DELAY * 10000;
        public const int HINT_INITIAL_DELAY = 500;
        public const int HINT_RESHOW_DELAY = 500;
        #endregion // Constants

        #region Members

        private string displayFormat = DISPLAY_FORMAT_DEFAULT;
        /// <summary>
        /// Casing is applied by OnKeyPressPadrao and OnTextChangedPadrao, not by the box itself.
        /// </summary>
        private CharacterCasing characterCasing;
        private TipoDado tipoDado = TipoDado.Texto;
        /// <summary>
        /// The next three flags feed AtualizarCorFundo. atributoSomenteLeitura forces
        /// somenteLeitura to stay true.
        /// </summary>
        private bool pKey;
        private bool obrigatorio = false;
        private bool somenteLeitura = false;
        private bool atributoSomenteLeitura = false;
        private bool somenteNumeros = false;
        /// <summary>
        /// Zero means no limit: MaxTextLength 0 allows any length, and ValorMaximo 0 turns off
        /// integer clamping.
        /// </summary>
        private int maxTextLength = 0;
        private Decimal numeroMaximo = 0;
        private Decimal numeroMinimo = 0;
        /// <summary>
        /// Owning box. Nearly every member dereferences it.
        /// </summary>
        private MTextBox mTextBoxRepository;

        #endregion //Members

        #region Contructors

        public MRepositoryTextBox()  { }
       
        #endregion // Contructors

        #region Properties
        
        /// <summary>
        /// Componente MTextBox vinculado ao MRepository MRepositoryTextBox
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MTextBox MTextBoxRepository
        {
            get { return mTextBoxRepository; }
            set
            {
                mTextBoxRepository = value;
            }
        }

        /// <summary>
        /// Passes through to the box, so assigning a label also positions it and subscribes it.
        /// </summary>
        [Description("Componente Label responsável por armazenar o título do campo")]
        public Label LabelTitulo
        {
            get
            {
                return MTextBoxRepository.LabelTitulo;
            }
            set
            {
                MTextBoxRepository.LabelTitulo = value;
            }
        }

        /// <summary>
        /// Retorna o título do campo
        /// </summary>
        [Description("Título do campo. Text do Label vinculado ao campo")]
        public String Titulo
        {
            get
            {
                // Empty when no label is attached. The setter is ignored in that case, and
                // otherwise it places the label again because its width changes.
                string labelTitulo = string.Empty;
                if (MTextBoxRepository.LabelTitulo != null)
                {
                    labelTitulo = MTextBoxRepository.LabelTitulo.Text;
                }
                return labelTitulo;
            }
            set
            {
                if (MTextBoxRepository.LabelTitulo != null)
                {
                    MTextBoxRepository.LabelTitulo.Text = value;
                    MTextBoxRepository.AtualizaPosicaoLabel();
                }
            }
        }

        /// <summary>
        /// Retorna o Hint do componente
        /// </summary>
        [Description("Atribui um hint ao componente conforme padrões da market.")]
        public string Hint
        {
            get { return MTextBoxRepository.GetToolTip(); }
            // Every hint shows under the fixed title TITULO_HINT.
            set { MTextBoxRepository.SetToolTip(value, TITULO_HINT); }
        }

        /// <summary>
        /// Retorna o tipo dos caracteres
        /// </summary>
        [Description("Tipo dos caracteres. Pode ser Upper, Lower ou Normal")]
        public CharacterCasing CharacterCasing
        {
            get { return characterCasing; }
            set { characterCasing = value; }
        }

        /// <summary>
        /// Retorna a forma de exibição dos campos decimais
        /// </summary>
        [Description("Formatação de campos decimais")]
        public string DisplayFormat
        {
            get { return this.displayFormat; }
            set
            {
                // Null falls back to the default. The binding's FormatString is updated only when
                // the type is already Decimal at the moment of this assignment.
                this.displayFormat = value == null ? DISPLAY_FORMAT_DEFAULT : value; 
                if (Tipo == TipoDado.Decimal && DataBinding != null)
                {
                    DataBinding.FormatString = this.displayFormat;
                }
            }
        }
        
        /// <summary>
        /// Retorna o máximo do tamanho do texto
        /// </summary>
        [Description("Máximo do tamanho do texto")]
        public int MaxTextLength
        {
            get { return maxTextLength; }
            set { maxTextLength = value; }
        }

        /// <summary>
        /// Retorna o tipo do dado do campo
        /// </summary>
        [Description("Tipo do dado. Algumas propriedades são setadas por padrão")]
        public TipoDado Tipo
        {
            get { return tipoDado; }
            set
            {
                // Runs only on a real change. Text aligns left, and both numeric types align
                // right.
                if (tipoDado != value)
                {
                    tipoDado = value;
                    MTextBoxRepository.TextAlign = HorizontalAlignment.Left;

                    if (tipoDado == TipoDado.Texto)
                    {
                        MTextBoxRepository.TextAlign = HorizontalAlignment.Left;
                    }
                    else
                    {
                        MTextBoxRepository.TextAlign = HorizontalAlignment.Right;
                    }
                }
            }
        }

        /// <summary>
        /// Retorna o máximo de valores do campo numérico
        /// </summary>
        [Description("Atributo utilizado quando o tipo for Número ou Decimal. Valor máximo permitido.")]
        public Decimal ValorMaximo
        {
            get { return numeroMaximo; }
            set { numeroMaximo = value; }
        }

        /// <summary>
        /// Retorna o mínimo de valores aceitos no numérico
        /// </summary>
        [Description("Atributo utilizado quando o tipo for Número ou Decimal. Valor mínimo permitido.")]
        public Decimal ValorMinimo
        {
            get { return numeroMinimo; }
            set { numeroMinimo = value; }
        }

        /// <summary>
        /// Retorna se o campo é primária
        /// </summary>
        [Description("Se o campo se refere a uma chave primária no banco")]
        public bool PKey
        {
            get { return pKey; }
            set
            {
                // The background is recoloured only when the flag actually changes.
                if (value != pKey)
                {
                    pKey = value;
                    AtualizarCorFundo();
                }
            }
        }

        /// <summary>
        /// Verificar se o campo está vazio
        /// </summary>
        [Description("Se o campo está vazio")]
        public bool Vazio
        {
            get
            {
                return MTextBoxRepository.Vazio;
            }
        }

        /// <summary>
        /// Databinding do objeto Vinculado.
        /// </summary>
        [Description("DataBinding do objeto vinculado.")]
        public Binding DataBinding
        {
            get
            {
                return MTextBoxRepository.DataBindings[PARAM_DATABINDING];
            }
        }

        /// <summary>
        /// BindingSource do objeto Vinculado.
        /// </summary>
        [Description("BindingSource do objeto vinculado.")]
        public System.Windows.Forms.BindingSource BindingSource
        {
            get
            {
                System.Windows.Forms.BindingSource bindingSource = null;

                // Null when the box is unbound or bound straight to a list or object rather than
                // through a BindingSource.
                if (DataBinding != null && DataBinding.DataSource is System.Windows.Forms.BindingSource)
                {
                    bindingSource = (BindingSource)DataBinding.DataSource;
                }

                return bindingSource;
            }
        }

        /// <summary>
        /// Objeto que o componente está vinculado.
        /// </summary>
        [Description("Objeto que o componente está vinculado.")]
        public object CurrentObject
        {
            get
            {
                Object objeto = null;

                // The BindingContext gives a PropertyManager for a single object and a
                // CurrencyManager for a list. Either way, Current is read only when Count is above
                // zero, otherwise null is returned.
                if (DataBinding != null && DataBinding.DataSource != null && MTextBoxRepository.BindingContext != null)
                {
                    if (MTextBoxRepository.BindingContext[DataBinding.DataSource] is PropertyManager)
                    {
                        PropertyManager propertyManager = (PropertyManager)MTextBoxRepository.BindingContext[DataBinding.DataSource];

                        if (propertyManager != null && propertyManager.Count > 0)
                        {
                            objeto = propertyManager.Current;
                        }
                    }
                    else
                    {
                        CurrencyManager currencyManager = (CurrencyManager)MTextBoxRepository.BindingContext[DataBinding.DataSource];

                        if (currencyManager != null && currencyManager.Count > 0)
                        {
                            objeto = currencyManager.Current;
                        }
                    }
                }
                return objeto;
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
                string fieldName = string.Empty;

                if (DataBinding != null)
                {
                    fieldName = DataBinding.BindingMemberInfo.BindingField;
                }

                return fieldName;
            }
        }

        /// <summary>
        /// Retorna o valor decimal do componente.
        /// </summary>
        [Description("Valor decimal do componente.")]
        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public decimal Valor
        {
            get
            {
                decimal valor = 0;

                // Dots are removed as group separators before parsing with the current culture.
                // Under a comma-decimal culture "1.234,56" becomes "1234,56", which is 1234.56.
                // Blank or unparsable text gives 0.
                if (MTextBoxRepository.Text.Trim().Equals(string.Empty) == false)
                {
                    if (Decimal.TryParse(MTextBoxRepository.Text.Replace(".", ""), out valor) == false)
                    {
                        valor = 0;
                    }
                }

                return valor;
            }
            set
            {
                if (Tipo == TipoDado.Numerico)
                {
                    // "###,###" rounds to a whole number and formats zero as an empty string.
                    // Removing the signs and dots then turns 1234 into "1234" under a dot-grouping
                    // culture, -5 into "5", and 0 into blank text.
                    MTextBoxRepository.Text = value.ToString("###,###");
                    MTextBoxRepository.Text = MTextBoxRepository.Text.Replace("-", "").Replace(".", "");
                }
                else if (Tipo == TipoDado.Decimal)
                {
                    // While focused the value is written without grouping so it can be edited.
                    // Otherwise it uses DisplayFormat, for example "1.234,50" under a
                    // comma-decimal culture.
                    if (MTextBoxRepository.Focused == true)
                    {
                        MTextBoxRepository.Text = value.ToString();
                    }
                    else
                    {
                        MTextBoxRepository.Text = value.ToString(DisplayFormat);
                    }
                }
                else
                {
                    MTextBoxRepository.Text = value.ToString();
                }
            }
        }

        /// <summary>
        /// Data atual do campo
        /// </summary>
        [Description("Data informada no componente")]
        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime? Date
        {
            get
            {
                // Anything shorter than 10 characters, blank, or the empty date mask gives null.
                // Otherwise only the first 10 characters are parsed with the current culture.
                if (MTextBoxRepository.Text.Length < 10 ||
                    MTextBoxRepository.Text.Trim().Equals("") ||
                    MTextBoxRepository.Text.Equals("  /  /    "))
                {
                    return null;
                }
                else
                {
                    DateTime data;

                    try
                    {
                        if (DateTime.TryParse(MTextBoxRepository.Text.Substring(0, 10), out data) == false)
                        {
                            return null;
                        }
                        else
                        {
                            return data;
                        }
                    }
                    catch
                    {
                        return null;
                    }
                }
            }
            set
            {
                try
                {
                    // The mask is cleared so the formatted date is not filtered by an earlier
                    // mask. The finally block restores GetMascaraDataAtual even if formatting
                    // throws.
                    MTextBoxRepository.Mask = string.Empty;
                    MTextBoxRepository.Text = (value == null) ? string.Empty : value.Value.ToString(MTextBoxRepository.GetFormatDate());
                }
                finally
                {
                    MTextBoxRepository.Mask = MTextBoxRepository.GetMascaraDataAtual();
                }
            }
        }

        /// <summary>
        /// Retorna se o campo é obrigatório ou optativo
        /// </summary>
        [Description("Informa que o campo é obrigatório")]
        public bool Obrigatorio
        {
            get { return obrigatorio; }
            set
            {
                // Recolours on every assignment, even when the value is unchanged.
                obrigatorio = value;
                AtualizarCorFundo();
            }
        }

        /// <summary>
        /// Desabilita o focus automático para o próximo controle.
        /// </summary>
        [Description("Desabilita o método do Enter automático para o próximo controle.")]
        public bool DesabilitarFocoAutomatico
        {
            // When true, Enter and Down still count as handled, so they are swallowed without
            // moving focus.
            get;
            set;
        }

        /// <summary>
        /// Próximo controle do focus.
        /// </summary>
        [Description("Opção para fixar o controle que deve ser dado foco automaticamente.")]
        public Control ProximoControleFocoAutomatico
        {
            // When set, Enter and Down focus this control instead of searching the tab order.
            get;
            set;
        }

        /// <summary>
        /// Retorna se o campo aceita apenas números
        /// </summary>
        [Description("Informa que o componente só pode aceitar números.")]
        public bool SomenteNumeros
        {
            // Applies the digits-plus-backspace key filter even when Tipo is Texto.
            get { return somenteNumeros; }
            set { somenteNumeros = value; }
        }

        /// <summary>
        /// Retorna se o campo é apenas para leitura
        /// </summary>
        [Description("Manter o componente com a aparência para somente leitura")]
        public bool SomenteLeitura
        {
            get { return somenteLeitura; }
            set
            {
                if (value != somenteLeitura)
                {
                    // A false value cannot clear the flag while AtributoSomenteLeitura is true.
                    // For example, with both flags true, assigning false leaves somenteLeitura
                    // true.
                    somenteLeitura = atributoSomenteLeitura ? true : value;
                    MTextBoxRepository.ReadOnly = somenteLeitura;
                    // Read-only boxes leave the tab order, so tab-order navigation skips them.
                    MTextBoxRepository.TabStop = !somenteLeitura;
                    AtualizarCorFundo();
                    // Reformats a non-empty decimal with DisplayFormat, for example "1234,5" into
                    // "1.234,50".
                    if (Tipo == TipoDado.Decimal && !MTextBoxRepository.Text.Equals(string.Empty))
                    {
                        MTextBoxRepository.Text = Valor.ToString(DisplayFormat);
                    }
                }
            }
        }

        /// <summary>
        /// Indica que a propriedade do objeto é somente leitura, desse modo o componente sempre estará em modo somente leitura.
        /// </summary>
        [Description("Informa que o atributo do objeto é somente leitura, desse modo o componente sempre estará em modo somente leitura.")]
        public bool AtributoSomenteLeitura
        {
            get { return atributoSomenteLeitura; }
            set 
            {
                if (value != atributoSomenteLeitura)
                {
                    atributoSomenteLeitura = value;

                    // Turning the attribute off does not turn SomenteLeitura off. That has to be
                    // done separately.
                    if (atributoSomenteLeitura)
                    {
                        SomenteLeitura = atributoSomenteLeitura;
                    }
                }
            }
        }

        #endregion //Properties

        #region Methods

        /// <summary>
        /// The colours are layered: white, then PapayaWhip if required, then grey if read-only,
        /// then LightCyan if key and not read-only. A required key field is LightCyan, and a
        /// required, read-only key field is grey.
        /// </summary>
        private void AtualizarCorFundo()
        {
            Color color = Color.White;

            MTextBoxRepository.BackColor = obrigatorio ? Color.PapayaWhip : color;

            color = MTextBoxRepository.BackColor;

            MTextBoxRepository.BackColor = somenteLeitura ? MRepositoryTextBox.getBackColorReadOnly() : color;

            color = MTextBoxRepository.BackColor;

            MTextBoxRepository.BackColor = (pKey && !somenteLeitura) ? Color.LightCyan : color;
        }

        #region IMKTextBox

        /// <summary>
        /// Runs after validation succeeded. For the integer type, a ValorMaximo above zero enables
        /// clamping: with a range of 10 to 100, "150" becomes "100" and "5" becomes "10". Decimals
        /// are compared the same way through Convert.ToDecimal.
        /// </summary>
        public void OnValidatedPadrao(object sender, EventArgs e)
        {
            if (Tipo == TipoDado.Numerico)
            {
                if (!(sender as MTextBox).Text.Equals(string.Empty) && ValorMaximo > 0)
                {
                    if (Convert.ToInt64((sender as MTextBox).Text.Trim()) > Convert.ToInt64(ValorMaximo))
                    {
                        (sender as MTextBox).Text = ValorMaximo.ToString();
                    }
                    if (Convert.ToInt64((sender as MTextBox).Text.Trim()) < Convert.ToInt64(ValorMinimo))
                    {
                        (sender as MTextBox).Text = ValorMinimo.ToString();
                    }
                }
            }
            else if (Tipo == TipoDado.Decimal)
            {
                if (!(sender as MTextBox).Text.Equals(string.Empty) && ValorMaximo > 0)
                {
                    if (Convert.ToDecimal((sender as MTextBox).Text.Trim()) > ValorMaximo)
                    {
                        (sender as MTextBox).Text = ValorMaximo.ToString();
                    }
                    if (Convert.ToDecimal((sender as MTextBox).Text.Trim()) < ValorMinimo)
                    {
                        (sender as MTextBox).Text = ValorMinimo.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Leaving a decimal field replaces its text with Valor in DisplayFormat. Under a
        /// comma-decimal culture "1234,5" becomes "1.234,50".
        /// </summary>
        public void OnValidatingPadrao(object sender, CancelEventArgs e)
        {
            if (Tipo == TipoDado.Decimal && !(sender as MTextBox).Text.Equals(string.Empty))
            {
                (sender as MTextBox).Text = Valor.ToString(DisplayFormat);
            }
        }

        public void OnEnterPadrao(object sender, EventArgs e)
        {
            // Entering reverses the grouping for editing: "1.234,50" becomes "1234,50", because
            // the group dots are removed after formatting.
            if (Tipo == TipoDado.Decimal)
            {
                (sender as MTextBox).Text = Valor.ToString(DisplayFormat);
                (sender as MTextBox).Text = (sender as MTextBox).Text.Replace(".", "");
            }

            // Numeric fields select everything so typing replaces the value. Text fields put the
            // caret at the start.
            if (Tipo == TipoDado.Decimal || Tipo == TipoDado.Numerico)
            {
                (sender as MTextBox).SelectAll();
            }
            else
            {
                (sender as MTextBox).SelectionStart = 0;
            }
        }

        public void OnKeyPressPadrao(object sender, KeyPressEventArgs e)
        {
            //Validar quantidade máxima de caracteres
            if (MaxTextLength > 0 && (sender as MTextBox).Text.Length >= MaxTextLength && e.KeyChar.ToString() != "\b")
            {
                // Once the length limit is reached, every key except backspace is rejected, even
                // while text is selected.
                e.Handled = true;
                return;
            }

            //Verificar se existe formatação
            if (CharacterCasing == CharacterCasing.Lower)
            {
                // The character is converted before the filters below, so those filters see the
                // converted character.
                e.KeyChar = Char.ToLowerInvariant(e.KeyChar);
            }
            else if (CharacterCasing == CharacterCasing.Upper)
            {
                e.KeyChar = Char.ToUpperInvariant(e.KeyChar);
            }

            if (Tipo == TipoDado.Numerico || SomenteNumeros == true)
            {
                // Only digits and backspace get through. Setting Handled stops the box from
                // inserting the character.
                e.Handled = (!Char.IsDigit(e.KeyChar) && e.KeyChar.ToString() != "\b");
            }
            else if (Tipo == TipoDado.Decimal)
            {
                // Decimals also allow a comma and a minus sign. The checks below then restrict
                // where those two can go.
                e.Handled = (!Char.IsDigit(e.KeyChar) && e.KeyChar.ToString() != "\b" && e.KeyChar.ToString() != "," && e.KeyChar.ToString() != "-");

                if (e.KeyChar.ToString() == "," && e.Handled == false)
                {
                    // A comma is refused on empty text or when a comma is already present.
                    e.Handled = ((sender as MTextBox).Text.IndexOf(",") > 0 || (sender as MTextBox).Text.Equals(string.Empty));
                }

                if (e.KeyChar.ToString() == "-" && e.Handled == false)
                {
                    // A minus sign is accepted only on empty text or when the whole text is
                    // selected, so it can only start a value.
                    e.Handled = (!(sender as MTextBox).Text.Equals(string.Empty) && (sender as MTextBox).SelectedText.Equals((sender as MTextBox).Text) == false);
                }
            }
        }

        public void OnTextChangedPadrao(object sender, EventArgs e)
        {
            if (CharacterCasing == CharacterCasing.Lower)
            {
                // Rewriting Text raises TextChanged again. That nested pass finds the casing
                // already correct, so it stops.
                if ((sender as MTextBox).Text.Equals((sender as MTextBox).Text.ToLower()) == false)
                {
                    (sender as MTextBox).Text = (sender as MTextBox).Text.ToLower();
                }
            }
            else if (CharacterCasing == CharacterCasing.Upper)
            {
                if ((sender as MTextBox).Text.Equals((sender as MTextBox).Text.ToUpper()) == false)
                {
                    (sender as MTextBox).Text = (sender as MTextBox).Text.ToUpper();
                }
            }

            if (Tipo == TipoDado.Numerico)
            {
                long valor;
                string valorTratado = (sender as MTextBox).Text;
                // Anything from the first comma on is dropped and written back, so "12,5" becomes
                // "12". The nested TextChanged then checks "12".
                if (valorTratado.IndexOf(",") > 0)
                {
                    valorTratado = valorTratado.Substring(0, valorTratado.IndexOf(","));
                    (sender as MTextBox).Text = valorTratado;
                }
                if ((sender as MTextBox).Text.Equals(string.Empty) == false && long.TryParse(valorTratado, out valor) == false)
                {
                    // Text that is not a whole number, such as a pasted "12a", is refused as a key
                    // would be: the box is cleared.
                    (sender as MTextBox).Text = string.Empty;
                }
            }
            else if (Tipo == TipoDado.Decimal)
            {
                decimal valor;
                // Group dots and minus signs are removed before the check, so "-1.234,5" is tested
                // as "1234,5".
                string valorTratado = (sender as MTextBox).Text.Replace(".", "").Replace("-", "");
                if (valorTratado.Equals(string.Empty) == false && decimal.TryParse(valorTratado, out valor) == false)
                {
                    (sender as MTextBox).Text = string.Empty;
                }
            }
        }

        public void OnKeyDownPatrao(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                // Up moves to the previous control and is swallowed.
                FocarControleAnterior((Control)sender);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down)
            {
                // Enter and Down are always marked handled, whether or not focus moves.
                if (!DesabilitarFocoAutomatico)
                {
                    if (ProximoControleFocoAutomatico != null)
                    {
                        ProximoControleFocoAutomatico.Focus();
                    }
                    else
                    {
                        FocarProximoControle((Control)sender);
                    }
                }

                e.Handled = true;
            }
        }

        /// <summary>
        /// Public entry point that moves focus onward from the owning box.
        /// </summary>
        public void FocarProximoControle()
        {
            this.FocarProximoControle(this.MTextBoxRepository);
        }

        #endregion //IMKTextBox

        #endregion //Methods
    }
}
