/*
 * Adapts an MNumericUpDown to the IMKTRepository contract shared by the field repositories, in the
 * same way RepositoryMCheckBox does for check boxes. The binding is the one made on "Value"; the
 * title is the text of the caption label; Valor reads and writes the box's Value.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Market.Base.Forms.Componentes.SELRANEX.Interface;
using Market.Base.Forms.Componentes.SELRANEX.Repository;

namespace Market.Base.Forms.Componentes.SELRANEXNumericUpDown.Repository
{
    /// <summary>
    /// Most members read or write MNumericUpDownRepository, so it must be assigned before labels,
    /// hint, read-only state, value, limits or binding members are touched. Date, CharacterCasing,
    /// Vazio and Tipo do not use it.
    /// </summary>
    public class MRepositoryNumericUpDown : MRepository, IMKTRepository
    {
        /// <summary>
        /// DataBinding finds the binding by this property name, so a binding made on any other
        /// property is not seen.
        /// </summary>
        public const string PARAM_DATABINDING = "Value";

        private bool somenteLeitura;
        /// <summary>
        /// While true, it pins SomenteLeitura to true.
        /// </summary>
        private bool atributoSomenteLeitura;
        /// <summary>
        /// Starts as Numerico. Tipo only stores it.
        /// </summary>
        private TipoDado tipoDado = TipoDado.Numerico;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MNumericUpDown MNumericUpDownRepository { get; set; }

        [Description("Informa que o campo é chave primária")]
        public Boolean PKey { get; set; }

        [Description("Label vinculado ao campo")]
        public Label LabelTitulo
        {
            get { return MNumericUpDownRepository.LabelTitulo; }
            set { MNumericUpDownRepository.LabelTitulo = value; }
        }

        [Description("Título do campo. Text do Label vinculado ao campo")]
        public String Titulo
        {
            // Reads as empty when no label is linked, and setting it without a label does nothing.
            get { return LabelTitulo == null ? string.Empty : LabelTitulo.Text; }
            set
            {
                if (LabelTitulo != null)
                {
                    LabelTitulo.Text = value;
                }
            }
        }

        [Description("Atribui um hint ao componente conforme padrões da Contoso.")]
        public String Hint
        {
            get { return MNumericUpDownRepository.GetToolTip(); }
            // Every set passes "Ajuda" as the second argument of SetToolTip.
            set { MNumericUpDownRepository.SetToolTip(value, "Ajuda"); }
        }

        [Description("Informa que o campo é obrigatório")]
        public Boolean Obrigatorio { get; set; }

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
                // While AtributoSomenteLeitura is true, any value becomes true, so SomenteLeitura
                // = false still leaves the box read-only. Each set pushes the result to the box's
                // ReadOnly.
                somenteLeitura = atributoSomenteLeitura ? true : value;
                MNumericUpDownRepository.ReadOnly = somenteLeitura;
            }
        }

        [Description("Informa que o componente só pode aceitar números.")]
        public Boolean SomenteNumeros { get; set; }

        [Description("Propriedade criada somente para manter compatibilidade com a interface da SELRANEX")]
        public DateTime? Date
        {
            // Always null, and assignments are ignored.
            get { return null; }
            set { }
        }

        [Description("Informa que o atributo do objeto é somente leitura, desse modo o componente sempre estará em modo somente leitura.")]
        public Boolean AtributoSomenteLeitura
        {
            get { return atributoSomenteLeitura; }
            set
            {
                // Acts only on a change. Turning it on forces SomenteLeitura to true. Turning it
                // off leaves SomenteLeitura as it was until that property is set again.
                if (value != atributoSomenteLeitura)
                {
                    atributoSomenteLeitura = value;
                    if (atributoSomenteLeitura)
                        SomenteLeitura = atributoSomenteLeitura;
                }
            }
        }

        [Description("Formatação do valor")]
        public String DisplayFormat { get; set; }

        [Description("Tamanho máximo do texto")]
        public Int32 MaxTextLength { get; set; }

        [Description("Valor do componente")]
        public Decimal Valor
        {
            get { return MNumericUpDownRepository.Value; }
            // NumericUpDown rejects a value outside Minimum..Maximum with an exception, so set
            // ValorMinimo and ValorMaximo before Valor.
            set { MNumericUpDownRepository.Value = value; }
        }

        [Description("Um NumericUpDown sempre tem valor")]
        public Boolean Vazio
        {
            // Always false, whatever the value.
            get { return false; }
        }

        [Description("Tipo do dado.")]
        public TipoDado Tipo
        {
            get { return tipoDado; }
            set { tipoDado = value; }
        }

        [Description("Valor máximo do componente.")]
        public Decimal ValorMaximo
        {
            get { return MNumericUpDownRepository.Maximum; }
            set { MNumericUpDownRepository.Maximum = value; }
        }

        [Description("Valor mínimo do componente.")]
        public Decimal ValorMinimo
        {
            get { return MNumericUpDownRepository.Minimum; }
            set { MNumericUpDownRepository.Minimum = value; }
        }

        [Description("DataBinding do objeto vinculado.")]
        public Binding DataBinding
        {
            // Null when the box has no binding on "Value".
            get { return MNumericUpDownRepository.DataBindings[PARAM_DATABINDING]; }
        }

        [Description("BindingSource do objeto vinculado.")]
        public BindingSource BindingSource
        {
            // Null also when the binding's source is not a BindingSource, for example a plain
            // object.
            get { return DataBinding == null ? null : DataBinding.DataSource as BindingSource; }
        }

        [Description("Objeto que o componente está vinculado.")]
        public Object CurrentObject
        {
            get
            {
                // Null without a binding, a data source or a BindingContext to resolve the
                // manager.
                if (DataBinding == null || DataBinding.DataSource == null || MNumericUpDownRepository.BindingContext == null)
                {
                    return null;
                }
                BindingManagerBase bm = MNumericUpDownRepository.BindingContext[DataBinding.DataSource];
                // The manager's current item, or null when its list is empty.
                return (bm != null && bm.Count > 0) ? bm.Current : null;
            }
        }

        [Description("Retorna o nome do Field que está vinculado ao componente.")]
        public String BindingField
        {
            // Gives the last member of the binding path. For example, a binding on "Pedido.Valor"
            // gives "Valor".
            get { return DataBinding == null ? String.Empty : DataBinding.BindingMemberInfo.BindingField; }
        }

        [Description("Mantido somente para compatibilidade com a inteface dos componentes da Contoso")]
        public CharacterCasing CharacterCasing
        {
            // Always Normal, and assignments are ignored.
            get { return CharacterCasing.Normal; }
            set { }
        }

        /// <summary>
        /// Up foca o controle anterior; Return e Down vão ao ProximoControleFocoAutomatico ou ao
        /// controle seguinte, como nos demais repositórios.
        /// </summary>
        public void OnKeyDownPatrao(object sender, KeyEventArgs e)
        {
            // sender must be a Control, or these casts throw.
            if (e.KeyCode == Keys.Up)
            {
                FocarControleAnterior((Control)sender);
                e.Handled = true;
            }

            // Handled is set for Return and Down even when DesabilitarFocoAutomatico is true, so
            // those keys are consumed without moving focus.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down)
            {
                if (!DesabilitarFocoAutomatico)
                {
                    // An explicit target takes precedence over the base class's next-control
                    // routine.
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

        public void FocarProximoControle()
        {
            // Overload that starts the focus move from the wrapped box.
            FocarProximoControle(MNumericUpDownRepository);
        }
    }
}
