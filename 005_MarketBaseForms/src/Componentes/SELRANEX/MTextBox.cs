/*
 * Extends MaskedTextBox with a companion repository component that holds the field's settings and
 * its standard handlers. Each overridden focus, key, text and validation event forwards to that
 * repository, which reads and rewrites this box's Text, mask, colours and tooltip. The box also
 * keeps an optional title label fixed to its left side. It tags the label with itself and places
 * it again whenever the box moves or the label moves or changes text. At design time, adding a
 * data binding looks for a matching label on the parent and adopts it.
 */
using Market.Base.Forms.Componentes.SELRANEX.Repository;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Market.Base.Forms.Componentes.SELRANEX
{
    /// <summary>
    /// Componente MTextBox
    /// </summary>
    public partial class MTextBox : MaskedTextBox, Base.Forms.Componentes.SELRANEX.Interface.IMKTComponent<Repository.MRepositoryTextBox>
    {
        #region Constants
         
        /// <summary>
        /// Pattern returned by GetFormatDate, which the repository's Date setter uses to write a
        /// date into Text.
        /// </summary>
        protected const  string FORMAT_DATE = "dd/MM/yyyy";
        /// <summary>
        /// Gap in pixels used both to the left of the box and downward. For example, a box at Left
        /// 120 with a 60-pixel-wide label puts the label at Left 57 (120 - 3 - 60) and at Top + 3.
        /// </summary>
        public const int ESPACO_LABEL_TITULO = 3;
        #endregion //Constants

        #region Members

        /// <summary>
        /// Kept so each label is subscribed only once; null means the current label has no handler
        /// yet.
        /// </summary>
        private EventHandler eventLocationLabelTitulo;
        private EventHandler eventTextChangedLabelTitulo;

        /// <summary>
        /// Varíavel que armazena o componente Label com o título do campo.
        /// </summary>
        private Label labelTitulo;

        /// <summary>
        /// Varíavel de acessar de recursos especiais do componente
        /// </summary>
        protected internal Repository.MRepositoryTextBox selranex;

        protected internal ToolTip toolTip;

        #endregion //Members
        
        #region Constructors

        public MTextBox()
        {
            // Creates selranex and links it back to this box. It must run first, because every
            // repository property dereferences that back link.
            InitializeComponent();
            // Lets design-time binding changes pick up a title label automatically.
            this.DataBindings.CollectionChanged += OnCollectionChangeEventHandler;
        }

        #endregion //Constructors

        #region Properties
        /// <summary>
        /// The setter detaches the old label only by clearing its Tag. Its handlers stay attached
        /// but do nothing, because they act only when Tag is an MTextBox.
        /// </summary>
        [Browsable(false)]
        public Label LabelTitulo
        {
            get { return labelTitulo; }
            set
            {
                if (labelTitulo != null)
                {
                    labelTitulo.Tag = null;
                }
                // Resetting both fields makes AtualizaPosicaoLabel subscribe the new label.
                eventLocationLabelTitulo = null;
                eventTextChangedLabelTitulo = null;

                labelTitulo = value;
                AtualizaPosicaoLabel();
            }
        }

        /// <summary>
        /// Varíavel de acessar de recursos especiais do componente
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Repository.MRepositoryTextBox SELRANEX
        {
            get { return selranex; }
        }

        /// <summary>
        /// Verificar se o campo está vazio.
        /// </summary>
        public bool Vazio
        {
            get { return GetVazio(); }
        }

        /// <summary>
        /// A null text (a bound property holding null) clears the box, as MaskedTextBox does on .NET;
        /// Mono's MaskedTextBox throws on null once a mask is set.
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value ?? string.Empty; }
        }

        /// <summary>
        /// As MaskedTextBox does on .NET, the same mask changes nothing and a new mask keeps the
        /// text; Mono's MaskedTextBox empties the box on every mask assignment.
        /// </summary>
        public new string Mask
        {
            get { return base.Mask; }
            set
            {
                if (base.Mask == value)
                    return;
                string texto = Text;
                base.Mask = value;
                Text = texto;
            }
        }

        #endregion //Properties

        #region Methods

        protected override void OnLocationChanged(EventArgs e)
        {
            // Moves the label before LocationChanged subscribers run, so they see it already
            // placed.
            AtualizaPosicaoLabel();
            base.OnLocationChanged(e);
        }

        /// <summary>
        /// Runs only in design mode when no label is set yet. Binding field "Nome" gives the search
        /// key "nomeLabel", and any Label on the parent whose Name contains that key matches, with
        /// the last match winning. Fields one character long are skipped.
        /// </summary>
        public void OnCollectionChangeEventHandler(object sender, CollectionChangeEventArgs e)
        {

            if (SELRANEX.LabelTitulo == null && DesignMode && e.Action == CollectionChangeAction.Add && e.Action == CollectionChangeAction.Add)
            {
                string propertyName = ((Binding)e.Element).BindingMemberInfo.BindingField;
                if (propertyName.Length > 1)
                {
                    string nameControlLabel = propertyName.Substring(0, 1).ToLower() + propertyName.Substring(1, propertyName.Length - 1) + "Label";

                    if (Parent != null && Parent != null)
                    {
                        Label label = null;
                        foreach (Control control in Parent.Controls)
                        {
                            if (control.Name.Contains(nameControlLabel) && control is Label)
                            {
                                label = control as Label;
                            }
                        }

                        if (label != null)
                        {
                            SELRANEX.LabelTitulo = label;
                            SELRANEX.LabelTitulo.Text = DicionarioLabelTitulo.GetTextTituloConferido(propertyName);
                        }
                    }
                }
            }
        }

        public void AtualizaPosicaoLabel()
        {
            if (LabelTitulo != null)
            {
                // AutoSize is switched on before Width is read, so the left edge comes from the
                // width the text needs.
                LabelTitulo.AutoSize = true;
                LabelTitulo.Left = Left - ESPACO_LABEL_TITULO - LabelTitulo.Width;
                LabelTitulo.Top = Top + ESPACO_LABEL_TITULO;
                LabelTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

                // The tag is how the shared handlers below find the box that owns a label.
                LabelTitulo.Tag = this;

                if (eventLocationLabelTitulo == null)
                {
                    eventLocationLabelTitulo = new EventHandler(OnLabelTituloLocationChanged);
                    LabelTitulo.LocationChanged += eventLocationLabelTitulo;
                }

                if (eventTextChangedLabelTitulo == null)
                {
                    eventTextChangedLabelTitulo = new EventHandler(OnLabelTituloTextChanged);
                    LabelTitulo.TextChanged += eventTextChangedLabelTitulo;
                }
            }
        }


        /// <summary>
        /// Moves the label back beside its box whenever something else moves it. The reassignment
        /// raises LocationChanged again, but that pass computes the same position, so it stops.
        /// </summary>
        private void OnLabelTituloLocationChanged(object sender, EventArgs e)
        {
            if ((sender as Label).Tag != null && (sender as Label).Tag is MTextBox)
            {
                (sender as Label).Left = ((sender as Label).Tag as MTextBox).Left - MTextBox.ESPACO_LABEL_TITULO - (sender as Label).Width;
                (sender as Label).Top = ((sender as Label).Tag as MTextBox).Top + MTextBox.ESPACO_LABEL_TITULO;
            }
        }

        /// <summary>
        /// The one-pixel nudge raises LocationChanged, which places the label again using the width
        /// of its new text.
        /// </summary>
        private void OnLabelTituloTextChanged(object sender, EventArgs e)
        {
            if ((sender as Label).Tag != null && (sender as Label).Tag is MTextBox)
            {
                (sender as Label).Left = (sender as Label).Left + 1;
            }
        }

        /// <summary>
        /// For numeric types, "0", blank and unparsable text all count as empty, since Valor yields
        /// 0 for each.
        /// </summary>
        protected virtual bool GetVazio()
        {

            if (SELRANEX.Tipo == Repository.MRepository.TipoDado.Numerico)
            {
                return SELRANEX.Valor == 0;
            }
            else if (SELRANEX.Tipo == Repository.MRepository.TipoDado.Decimal)
            {
                return SELRANEX.Valor == 0;
            }
            else
            {
                return Text.Trim() == string.Empty;
            }
        }
        
        #endregion //Methods

        #region Events

        protected override void OnValidated(EventArgs e)
        {
            base.OnValidated(e);
            SELRANEX.OnValidatedPadrao(this, e);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            // Cancel is reset after base raised Validating, so a subscriber's cancel never keeps
            // focus here.
            e.Cancel = false;
            SELRANEX.OnValidatingPadrao(this, e);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            SELRANEX.OnEnterPadrao(this, e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The repository runs before base, so KeyDown subscribers see Handled already set for
            // Up, Down and Enter.
            SELRANEX.OnKeyDownPatrao(this, e);
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            SELRANEX.OnKeyPressPadrao(this, e);
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // When the repository rewrites Text, TextChanged fires inside this call. Subscribers
            // can then be raised twice for one edit.
            SELRANEX.OnTextChangedPadrao(this, e);
            base.OnTextChanged(e);
        }
        
        /// <summary>
        /// Retorna o padrão de formatação de campos de Data. Caso a Formatação seja diferente do padrão, deverá sobrescrever esse método.
        /// </summary>
        /// <returns></returns>
        public virtual string GetFormatDate()
        {
            return FORMAT_DATE;
        }

        /// <summary>
        /// Recupera máscara da data atual. Sobrescrever esse método caso a mascara da data da Aplicação seja diferente do Padrão.
        /// </summary>
        /// <returns></returns>
        public virtual string GetMascaraDataAtual()
        {
            // The empty default leaves the box without a mask after the Date setter runs.
            return string.Empty;
        }

        public void SetToolTip(string conteudo, string titulo)
        {
            // The title belongs to the whole ToolTip, not to this control only.
            toolTip.ToolTipTitle = titulo;
            toolTip.SetToolTip(this, conteudo);
        }

        public string GetToolTip()
        {
            return toolTip.GetToolTip(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The title label is disposed together with the box (not from the finalizer, where
            // disposing a control crashes Mono).
            if (disposing && selranex != null && selranex.LabelTitulo != null)
            {
                selranex.LabelTitulo.Dispose();
            }

            if (disposing && (selranex != null))
            {
                selranex.Dispose();
            }

            if (disposing && (toolTip != null))
            {
                toolTip.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion //Events
    }
}
#pragma warning restore
