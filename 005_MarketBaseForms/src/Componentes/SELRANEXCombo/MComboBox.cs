/*
 * A combo box that keeps a caption label placed to its left, swallows input while read-only and
 * gives the plus and minus keypad keys and Backspace their own meanings. The companion repository
 * (SELRANEX) and the list BindingSource are created in InitializeComponent. The repository's
 * LabelTitulo forwards to this control's LabelTitulo, whose setter and AtualizaPosicaoLabel
 * together attach the label and its two position handlers. In design mode, adding a data binding
 * looks for a sibling label named after the bound field. OnEnter records the selection so that a
 * read-only combo can restore it after the user commits a change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Market.Base.Forms.Componentes.SELRANEX;
using Market.Base.Forms.Componentes.SELRANEXCombo.Interface;
using Market.Base.Forms.Componentes.SELRANEXCombo.Repository;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Functions;


namespace Market.Base.Forms.Componentes.SELRANEXCombo
{
    public class MComboBox : ComboBox, IMKTComboComponent<RepositoryMComboBox>
    {

        #region comportamento do foco
        private Color borderColorFocused = Color.FromArgb(71, 146, 228);
        private ButtonBorderStyle borderStyleFocused = ButtonBorderStyle.Solid;
        private static int WM_PAINT = 0x000F;
        
        #endregion
        
        /// <summary>
        /// This is the gap in pixels between label and combo. With the combo at Left 120, Top 40
        /// and a label 50 pixels wide, the label goes to Left 120 - 3 - 50 = 67 and Top 43.
        /// </summary>
        private const int ESPACO_LABEL_TITULO = 3;

        /// <summary>
        /// This is the selection recorded on entering the control, and -1 means no item.
        /// OnSelectionChangeCommitted puts it back while the combo is read-only.
        /// </summary>
        private int selectedIndexAnt = -1;

        /// <summary>
        /// Both stored delegates double as "already subscribed" flags: AtualizaPosicaoLabel
        /// attaches a handler only while its field is null, and the LabelTitulo setter clears them
        /// so the next label gets its own subscriptions.
        /// </summary>
        private EventHandler eventLocationLabelTitulo;
        private EventHandler eventTextChangedLabelTitulo;

        protected internal RepositoryMComboBox selranex;
        protected BindingSource listBindingSource;

        private BindingSource fieldBindingSource;
        private Label labelTitulo;
        protected internal ToolTip toolTip;

        public MComboBox()
        {
            InitializeComponent();
            // Design-time discovery of the caption label is driven by changes to the DataBindings
            // collection.
            DataBindings.CollectionChanged += OnCollectionChangeEventHandler;
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryMComboBox SELRANEX {
            get
            {
                return selranex;
            }
        }

        /// <summary>
        /// BindingSource pai. A primeira coluna da lista será gravada no field. Por exemplo. Uma lista 'X' de Pessoas, e o campo pessoaId em Endereco. O FieldBindingSource será a Pessoa, e o campo será o PessoaId.
        /// </summary>
        public System.Windows.Forms.BindingSource FieldBindingSource
        {
            get { return fieldBindingSource; }
            set { fieldBindingSource = value; }
        }

        /// <summary>
        /// BindingSoure que contém a lista que será exibida no combo.
        /// </summary>
        public System.Windows.Forms.BindingSource ListBindingSource
        {
            get { return listBindingSource; }
            set { listBindingSource = value; }
        }

        /// <summary>
        /// Componente Label responsável por armazenar o título do campo
        /// </summary>
        [Browsable(false)]
        public Label LabelTitulo
        {
            get
            {
                    return labelTitulo;
            }
            set
            {
                //desconecta labelTitulo se estiver conectado
                if (labelTitulo != null)
                {
                    // The previous label keeps its handlers, but with a null Tag both handlers
                    // skip it, so it stops following this combo.
                    labelTitulo.Tag = null;
                }

                //aponta labelTitulo para o novo valor
                eventLocationLabelTitulo = null;
                eventTextChangedLabelTitulo = null;
                labelTitulo = value;
                // The new label is repositioned and, because the flags were just cleared, gets its
                // handlers. A null value leaves nothing attached.
                AtualizaPosicaoLabel();
            }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            if (m.Msg == WM_PAINT && this.Focused)
            {
                // The Graphics object is created on each paint message and disposed after drawing.
                using (Graphics g = Graphics.FromHwnd(this.Handle))
                {
                    Rectangle bounds = new Rectangle(0, 0, this.Width, this.Height);
                    ControlPaint.DrawBorder(g, bounds, borderColorFocused, borderStyleFocused);
                }
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            // The index is stored before the Enter event is raised.
            this.selectedIndexAnt = SelectedIndex;
            base.OnEnter(e);
        }

        /// <summary>
        /// This acts only in design mode, only on additions and only when no label is attached yet.
        /// </summary>
        public void OnCollectionChangeEventHandler(object sender, CollectionChangeEventArgs e)
        {
			if(this.SELRANEX.LabelTitulo == null)
			{
	            if (e.Action == CollectionChangeAction.Add && DesignMode)
	            {
	                if (e.Action == CollectionChangeAction.Add)
	                {
	                    //definindo labelTitulo
	                    string bindingField = ((Binding) e.Element).BindingMemberInfo.BindingField;
	                    if (bindingField.Length > 1)
	                    {
	                        // For a bound field "Preco", the wanted name is "precoLabel": the
	                        // first letter is lowered and "Label" is appended. Fields of one
	                        // character are skipped by the length check above.
	                        string controlName = bindingField.Substring(0, 1).ToLower() + bindingField.Substring(1, bindingField.Length - 1) + "Label";

	                        if (this.Parent != null && this.Parent != null)
	                        {
	                            Label lb = null;
	                            // A match means the control is a Label whose name contains the
	                            // wanted name. If several siblings match, the last one in the
	                            // Controls order wins.
	                            foreach (Control ctrl in this.Parent.Controls)
	                            {
                                    if (ctrl.Name.Contains(controlName) && ctrl is Label)
	                                {
	                                    lb = ctrl as Label;
	                                }
	                            }
	                            if (lb != null)
	                            {
	                                // Assigning through SELRANEX goes to this control's
	                                // LabelTitulo setter. The label text is then replaced by
	                                // DicionarioLabelTitulo's value for the field.
	                                SELRANEX.LabelTitulo = lb;
	                                SELRANEX.LabelTitulo.Text = DicionarioLabelTitulo.GetTextTituloConferido(bindingField);
	                            }
	                        }
	                    }
	                }
	            }
			}
        }

        /// <summary>
        /// This is called from the LabelTitulo setter, from OnLocationChanged and from the
        /// repository's Titulo setter, so the label follows the combo after each of these.
        /// </summary>
        public void AtualizaPosicaoLabel()
        {
            if (LabelTitulo != null)
            {
                // AutoSize is turned on before Width is read so that the width matches the current
                // text and the label's right edge lands exactly at the gap.
                LabelTitulo.AutoSize = true;
                LabelTitulo.Left = Left - ESPACO_LABEL_TITULO - LabelTitulo.Width;
                LabelTitulo.Top = Top + ESPACO_LABEL_TITULO;
                LabelTitulo.TextAlign = ContentAlignment.MiddleRight;
                // The Tag points back to this combo. Both label handlers use it to find the combo
                // and to ignore labels that were detached.
                LabelTitulo.Tag = this;

                if (eventLocationLabelTitulo == null)
                {
                    eventLocationLabelTitulo = OnLabelTituloLocationChanged;
                    LabelTitulo.LocationChanged += eventLocationLabelTitulo;
                }
                //atualiza a cada modificação do texto do label
                if (eventTextChangedLabelTitulo == null)
                {
                    eventTextChangedLabelTitulo = OnLabelTituloTextChanged;
                    LabelTitulo.TextChanged += eventTextChangedLabelTitulo;
                }
            }
        }

        /// <summary>
        /// If anything moves the label, it is snapped back to the computed spot. Setting Left and
        /// Top here raises LocationChanged again, but that call finds the label already in place,
        /// so the recursion stops.
        /// </summary>
        private void OnLabelTituloLocationChanged(object sender, System.EventArgs e)
        {

                if ((sender as Label).Tag != null && (sender as Label).Tag is MComboBox)
            {
                    (sender as Label).Left = ((sender as Label).Tag as MComboBox).Left - ESPACO_LABEL_TITULO - (sender as Label).Width;
                    (sender as Label).Top = ((sender as Label).Tag as MComboBox).Top + ESPACO_LABEL_TITULO;
                }
            }

        private void OnLabelTituloTextChanged(object sender, System.EventArgs e)
        {

            // Moving the label by one pixel raises LocationChanged. That handler then recomputes
            // Left with the new text width, so the right edge stays 3 pixels from the combo.
            if ((sender as Label).Tag != null && (sender as Label).Tag is MComboBox)
            {
                (sender as Label).Left = (sender as Label).Left + 1;
            }
        }

        /// <summary>
        /// definie um Hint para o componente
        /// </summary>
        /// <param name="conteudo"></param>
        /// <param name="titulo"></param>
        public void SetToolTip(string conteudo, string titulo)
        {
            toolTip.ToolTipTitle = titulo;
            toolTip.SetToolTip(this, conteudo);
        }

        /// <summary>
        /// Retorna o Hint do componente
        /// </summary>
        /// <returns></returns>
        public string GetToolTip()
        {
            return toolTip.GetToolTip(this);
        }

        /// <summary>
        /// Pega o tipo do objeto na lista.
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private Type GetTypeFromList(object data)
        {
            Type oRetorno = null;
            var ts = data.GetType().GetGenericArguments();
            if (ts.Length > 0)
                oRetorno = ts[0];
            return oRetorno;
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            // The label is moved before the LocationChanged event is raised to subscribers.
            AtualizaPosicaoLabel();
            base.OnLocationChanged(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // '+' and '-' are kept out of the text because OnKeyDown uses the keypad Add and
            // Subtract keys to open and close the list.
            if (e.KeyChar.ToString().Equals("-") || e.KeyChar.ToString().Equals("+"))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            // A committed choice on a read-only combo is reverted to the index recorded in
            // OnEnter, and the event is still raised afterwards.
            if (SELRANEX.SomenteLeitura)
            {
                SelectedIndex = selectedIndexAnt;
            }
            base.OnSelectionChangeCommitted(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (SELRANEX.SomenteLeitura)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    SELRANEX.OnKeyDownPatrao(this, e);
                }
                else
                {
                    // Every other key is dropped, so a read-only combo cannot be typed into or
                    // scrolled with the keys.
                    e.SuppressKeyPress = true;
                }
                // This return skips base.OnKeyDown, so subscribers to KeyDown never see keys
                // pressed while the combo is read-only.
                return;
            }
            else
            {
                // Backspace clears the selection only while the list is closed. With the list
                // open, the key goes to the base handling.
                if (e.KeyCode == Keys.Back && !DroppedDown)
                {
                    SelectedIndex = -1;
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Add)
                {
                    DroppedDown = true;
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Subtract)
                {
                    DroppedDown = false;
                    e.Handled = true;
                }
                else
                {
                    // Keys not handled above go to the repository, which turns Up, Down and Return
                    // into focus moves.
                    SELRANEX.OnKeyDownPatrao(this, e);
                }
            }
            base.OnKeyDown(e);
        }

        protected override void Dispose(bool disposing)
        {
            // The caption label is disposed together with the combo (not from the finalizer, where
            // disposing a control crashes Mono), as MTextBox does.
            if (disposing && selranex.LabelTitulo != null)
            {
                selranex.LabelTitulo.Dispose();
            }

            if (disposing && (selranex != null))
            {
                selranex.Dispose();
            }

            // The list source was created in InitializeComponent and belongs to this control.
            // FieldBindingSource is supplied from outside and is not disposed here.
            if (disposing && (listBindingSource != null))
            {
                listBindingSource.Dispose();
            }

            if (disposing && toolTip != null)
            {
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// listBindingSource must exist before the repository's Populate methods set its
        /// DataSource. AutomaticDelay is set first because its setter resets the other three
        /// tooltip delays.
        /// </summary>
        private void InitializeComponent()
        {
            selranex = new RepositoryMComboBox();
            selranex.MComboBoxRepository = this;

            listBindingSource = new BindingSource();
            toolTip = new ToolTip();
            toolTip.AutomaticDelay = 50000;
            toolTip.AutoPopDelay = 500000000;
            toolTip.InitialDelay = 500;
            toolTip.ReshowDelay = 500;
            toolTip.ShowAlways = true;
            toolTip.ToolTipIcon = ToolTipIcon.Info;
        }
    }
}
