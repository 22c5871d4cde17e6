/*
 * Adapts an MCheckBox to the IMKTRepository contract that the other field repositories share.
 * Titulo and Hint are forwarded to the wrapped check box. The binding properties start from its
 * "Checked" binding and walk to the BindingSource, the current record and the field name.
 * OnKeyDownPatrao moves focus between fields. Members that make no sense for a check box (value,
 * date, format, length, casing) return fixed values and ignore what is assigned to them.
 * MCheckBoxRepository must be set before Titulo, Hint, the binding properties or
 * FocarProximoControle are used, because they read it without a null check.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Market.Base.Forms.Componentes.SELRANEX.Interface;
using Market.Base.Forms.Componentes.SELRANEX.Repository;

namespace Market.Base.Forms.Componentes.SELRANEXCheck.Repository
{
    public class RepositoryMCheckBox : MRepository, IMKTRepository
    {
        #region Constantes

        /// <summary>
        /// Property name under which DataBinding looks up the binding. The forms bind Checked (Mono
        /// cannot convert a bool into CheckState); another binding is not found, so every binding
        /// property then returns null or empty.
        /// </summary>
        public const string PARAM_DATABINDING = "Checked";

        #endregion

        #region Variáveis

        /// <summary>
        /// Only stored and returned here, because the title text lives in the check box's own Text.
        /// </summary>
        private Label labelTitulo;
        private bool pKey;
        private bool obrigatorio;
        private string displayFormat = string.Empty;
        private bool somenteLeitura;
        private bool atributoSomenteLeitura;
        private int maxTextLength = 0;

        private TipoDado tipoDado = TipoDado.Texto;

        #endregion

        #region Objetos

        /// <summary>
        /// The wrapped check box that every forwarding member and the binding lookup read. It stays
        /// null until it is assigned.
        /// </summary>
        private MCheckBox mCheckBoxRepository;

        #endregion

        #region Propriedades

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MCheckBox MCheckBoxRepository
        {
            get { return mCheckBoxRepository; }
            set
            {
                mCheckBoxRepository = value;
            }
        }

        [Description("Informa que o campo é chave primária")]
        public Boolean PKey
        {
            get { return pKey; }
            set
            {
                if (value != pKey)
                {
                    pKey = value;
                }
            }
        }

        [Description("Propriedade não utilizada neste objeto")]
        public Label LabelTitulo
        {
            get { return labelTitulo; }
            set { labelTitulo = value; }
        }

        [Description("Título do campo. Text do Label vinculado ao campo")]
        public String Titulo
        {
            get
            {
                return MCheckBoxRepository.Text;
            }
            set
            {
                MCheckBoxRepository.Text = value;
            }
        }

        [Description("Atribui um hint ao componente conforme padrões da Contoso.")]
        public String Hint
        {
             get
            {
                return MCheckBoxRepository.GetToolTip();
            }
            set
            {
                // Stores the text through the check box's SetToolTip with a fixed second argument.
                // The getter reads it back through GetToolTip.
                MCheckBoxRepository.SetToolTip(value, "Ajuda");
            }
        }

        [Description("Informa que o campo é obrigatório")]
        public Boolean Obrigatorio
        {
            get { return obrigatorio; }
            set
            {
                obrigatorio = value;
            }
        }

        [Description("Desabilita o método do Enter automático para o próximo controle.")]
        public bool DesabilitarFocoAutomatico { get; set; }

        [Description("Opção para fixar o controle que deve ser dado foco automaticamente.")]
        public Control ProximoControleFocoAutomatico { get; set; }

        [Description("Manter o componente com a aparência para somente leitura")]
        public Boolean SomenteLeitura
        {
            get { return somenteLeitura; }
            set
            {
                // While atributoSomenteLeitura is true every assignment stores true. For example,
                // after AtributoSomenteLeitura = true, setting SomenteLeitura = false still leaves
                // it true.
                somenteLeitura = atributoSomenteLeitura ? true : value;
            }
        }
        
        [Description("Informa que o componente só pode aceitar números.")]
        public Boolean SomenteNumeros { get; set; }

        [Description("Propriedade criada somente para manter compatibilidade com a interface da SELRANEX")]
        public DateTime? Date
        {
            get
            {
                // Always null, and assignments are discarded.
                return null;
            }
            set
            {
                
            }
        }

        [Description("Informa que o atributo do objeto é somente leitura, desse modo o componente sempre estará em modo somente leitura.")]
        public Boolean AtributoSomenteLeitura
        {
            get { return atributoSomenteLeitura; }
            set
            {
                if (value != atributoSomenteLeitura)
                {
                    atributoSomenteLeitura = value;
                    // Only turning the flag on is pushed into SomenteLeitura. Turning it off
                    // leaves SomenteLeitura true until it is set to false explicitly.
                    if (atributoSomenteLeitura)
                        SomenteLeitura = atributoSomenteLeitura;
                }
            }
        }

        [Description("Formatação sempre vazia")]
        public String DisplayFormat
        {
            get { return displayFormat; }
            set
            {
                // Whatever is assigned is replaced by an empty string.
                displayFormat = String.Empty;
            }
        }

        [Description("Retorna sempre zero")]
        public Int32 MaxTextLength
        {
            get { return maxTextLength; }
            // Assignments are discarded, so the value stays zero.
            set { maxTextLength = 0; }
        }

        [Description("Propriedade somente para compatibilidade com a interface SELRANEX")]
        public Decimal Valor
        {
            get
            {
                return Decimal.Zero;
            }
            set
            {
                
            }
        }

        [Description("Em um check box nunca retorna vazio")]
        public Boolean Vazio
        {
            get
            {
                return false;
            }
        }

        [Description("Tipo do dado. Para um checkBox retorna sempre Texto")]
        public TipoDado Tipo
        {
            get { return tipoDado; }
            set
            {
                // Any assigned type is replaced by Texto.
                tipoDado = TipoDado.Texto;
            }
        }

        [Description("Atributo somente para manter compatibilidade com a interface SELRANEX.")]
        public Decimal ValorMaximo { get; set; }

        [Description("Atributo somente para manter compatibilidade com a interface SELRANEX.")]
        public Decimal ValorMinimo { get; set; }

        #region CurrentObject

        [Description("DataBinding do objeto vinculado.")]
        public Binding DataBinding
        {
            get
            {
                // Null when the check box has no binding registered for "Checked".
                return MCheckBoxRepository.DataBindings[PARAM_DATABINDING];
            }
        }

        [Description("BindingSource do objeto vinculado.")]
        public BindingSource BindingSource
        {
            get
            {
                BindingSource b = null;
                // Null when the check box is unbound or is bound directly to a list or an object
                // rather than a BindingSource.
                if (DataBinding != null && DataBinding.DataSource is BindingSource)
                {
                    b = (DataBinding.DataSource as BindingSource);
                }
                return b;
            }
        }

        [Description("Objeto que o componente está vinculado.")]
        public Object CurrentObject
        {
            get
            {
                Object obj = null;
                if (DataBinding != null && DataBinding.DataSource != null
                    && MCheckBoxRepository.BindingContext != null)
                {
                    // The binding context gives a PropertyManager for a single object and a
                    // CurrencyManager for a list. Either way, Count is checked first, so an empty
                    // source yields null instead of reading Current.
                    if ((object)MCheckBoxRepository.BindingContext[DataBinding.DataSource] is PropertyManager)
                    {
                        PropertyManager po = (PropertyManager)(object)MCheckBoxRepository.BindingContext[DataBinding.DataSource];
                        if (po != null && po.Count > 0)
                        {
                            obj = po.Current;
                        }
                    }
                    else
                    {
                        // Every manager that is not a PropertyManager is cast to CurrencyManager.
                        CurrencyManager cm = (CurrencyManager)MCheckBoxRepository.BindingContext[DataBinding.DataSource];
                        if (cm != null && cm.Count > 0)
                        {
                            obj = cm.Current;
                        }
                    }
                }
                return obj;
            }
        }

        [Description("Retorna o nome do Field que está vinculado ao componente.")]
        public String BindingField
        {
            get
            {
                string s = String.Empty;
                if (DataBinding != null)
                {
                    // For a navigation path such as "Cliente.Ativo" this is the last segment,
                    // "Ativo".
                    s = DataBinding.BindingMemberInfo.BindingField;
                }
                return s;
            }
        }

        [Description("Mantido somente para compatibilidade com a inteface dos componentes da Contoso")]
        public CharacterCasing CharacterCasing
        {
            get
            {
                return CharacterCasing.Normal;
            }
            set
            {
                    
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Key handler that expects a Control as sender. Up focuses the previous control. Return
        /// and Down go to ProximoControleFocoAutomatico when it is set, otherwise to the control
        /// after sender.
        /// </summary>
        public void OnKeyDownPatrao(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                FocarControleAnterior((Control)sender);
                e.Handled = true;
            }

            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down)
            {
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

                // Set even when automatic focus is disabled, so Return and Down are consumed
                // without moving focus.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Starts from the wrapped check box and ignores both ProximoControleFocoAutomatico and
        /// DesabilitarFocoAutomatico.
        /// </summary>
        public void FocarProximoControle()
        {
            FocarProximoControle(MCheckBoxRepository);
        }
    }
}
