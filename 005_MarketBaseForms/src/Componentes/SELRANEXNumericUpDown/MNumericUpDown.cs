/*
 * Numeric up-down for data-entry forms that keeps a caption Label right-aligned to its left and
 * writes its value back to the bound object. The label is repositioned whenever the box moves.
 * Handlers on the label snap it back or realign it when it moves or its text changes, and the
 * label's Tag points at the owning box so those handlers know which box to follow. At design time,
 * adding a data binding searches the parent for a matching label. On Validated, the value is
 * copied by reflection into the property named by SELRANEX.BindingField.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Market.Base.Forms.Componentes.SELRANEX;
using Market.Base.Forms.Componentes.SELRANEX.Interface;
using Market.Base.Forms.Componentes.SELRANEXNumericUpDown.Repository;
using Market.Lib.Persistence.Database.Engine;

namespace Market.Base.Forms.Componentes.SELRANEXNumericUpDown
{
	public class MNumericUpDown : NumericUpDown, IMKTComponent<MRepositoryNumericUpDown>
	{

		/// <summary>
		/// Pixel gap between the label's right edge and the box, and also the label's downward
		/// offset from the box's top.
		/// </summary>
		private const int ESPACO_LABEL_TITULO = 3;
		/// <summary>
		/// These fields remember the handlers once attached, so AtualizaPosicaoLabel, which runs on
		/// every move, subscribes to the label only once.
		/// </summary>
		private EventHandler eventLocationLabelTitulo = null;
		private EventHandler eventTextChangedLabelTitulo = null;

		private Label labelTitulo;

		protected internal MRepositoryNumericUpDown selranex;
		protected internal ToolTip toolTip;

		public MNumericUpDown()
		{
			InitializeComponent();
			DataBindings.CollectionChanged += OnCollectionChangeEventHandler;
		}

		[Browsable(false)]
		public Label LabelTitulo
		{
			get { return labelTitulo; }
			set
			{
				// The old label loses its Tag, so its handlers stop repositioning it. The handler
				// fields are reset so the new label gets subscribed.
				if (labelTitulo != null)
					labelTitulo.Tag = null;

				eventLocationLabelTitulo = null;
				eventTextChangedLabelTitulo = null;

				labelTitulo = value;
				AtualizaPosicaoLabel();
			}
		}

		/// <summary>
		/// Mono paints no text in a right-aligned up-down box (its value looked blank): there the box is
		/// left-aligned.
		/// </summary>
		public new HorizontalAlignment TextAlign
		{
			get { return base.TextAlign; }
			set { base.TextAlign = Type.GetType("Mono.Runtime") != null ? HorizontalAlignment.Left : value; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public MRepositoryNumericUpDown SELRANEX
		{
			get { return selranex; }
		}

		protected override void OnLocationChanged(EventArgs e)
		{
			AtualizaPosicaoLabel();
			base.OnLocationChanged(e);
		}

		public void OnCollectionChangeEventHandler(object sender, CollectionChangeEventArgs e)
		{
			// Acts only at design time, only for newly added bindings, and only when no caption
			// label is set yet.
			if (SELRANEX.LabelTitulo == null && DesignMode && e.Action == CollectionChangeAction.Add)
			{
				if (e.Action == CollectionChangeAction.Add)
				{
					string campo = ((Binding)e.Element).BindingMemberInfo.BindingField;

					if (campo.Length > 1)
					{
						// Builds the expected label name from the bound field; for example, field
						// "Preco" gives "precoLabel". A label whose name merely contains that text
						// also matches, and the last match in Parent.Controls wins.
						string controlName = campo.Substring(0, 1).ToLower() + campo.Substring(1, campo.Length - 1) + "Label";

						if (Parent != null && Parent != null)
						{
							Label label = null;
							foreach (Control ctrl in Parent.Controls)
							{
								if (ctrl.Name.Contains(controlName) && ctrl is Label)
									label = ctrl as Label;
							}

							if (label != null)
							{
								SELRANEX.LabelTitulo = label;
								SELRANEX.LabelTitulo.Text = DicionarioLabelTitulo.GetTextTituloConferido(campo);
							}

						}
					}
				}
			}
		}

		public void AtualizaPosicaoLabel()
		{
			if (LabelTitulo != null)
			{

				LabelTitulo.AutoSize = true;
				// Right-aligns the label to the box: a box Left of 100 and a label Width of 40
				// give a label Left of 57.
				LabelTitulo.Left = Left - ESPACO_LABEL_TITULO - LabelTitulo.Width;
				LabelTitulo.Top = Top + ESPACO_LABEL_TITULO;
				LabelTitulo.TextAlign = ContentAlignment.MiddleRight;
				LabelTitulo.Tag = this;

				if (eventLocationLabelTitulo == null)
				{
					eventLocationLabelTitulo = OnLabelTituloLocationChanged;
					LabelTitulo.LocationChanged += eventLocationLabelTitulo;
				}

				if (eventTextChangedLabelTitulo == null)
				{
					eventTextChangedLabelTitulo = OnLabelTituloTextChanged;
					LabelTitulo.TextChanged += eventTextChangedLabelTitulo;
				}
			}
		}

		private void OnLabelTituloLocationChanged(object sender, EventArgs e)
		{
			// When something else moves the label, it is put back in place. The reassignment can
			// raise LocationChanged again, but the label is then already in place.
			if ((sender as Label).Tag != null &&
				(sender as Label).Tag is MNumericUpDown)
			{
				(sender as Label).Left = ((sender as Label).Tag as MNumericUpDown).Left - ESPACO_LABEL_TITULO - (sender as Label).Width;
				(sender as Label).Top = ((sender as Label).Tag as MNumericUpDown).Top + ESPACO_LABEL_TITULO;
			}
		}


		private void OnLabelTituloTextChanged(object sender, EventArgs e)
		{
			// With AutoSize on, new text changes the width. Nudging Left by one pixel raises
			// LocationChanged, whose handler realigns the label using the new width.
			if ((sender as Label).Tag != null &&
				(sender as Label).Tag is MNumericUpDown)
				(sender as Label).Left = (sender as Label).Left + 1;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			SELRANEX.OnKeyDownPatrao(this, e);

			base.OnKeyDown(e);
		}


		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			// Selecting the whole text on entry lets typing replace the value.
			Select(0, Text.Length);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// '+' steps the value up by one only while it is below Maximum, and '-' steps it down
			// only while it is above Minimum; a step stops at the limit. Both keys are marked
			// handled so the character is not typed.
			if (e.KeyChar.ToString().Equals("-") || e.KeyChar.ToString().Equals("+"))
			{
				if (e.KeyChar.ToString().Equals("+") && Value < Maximum)
					Value = Math.Min(Value + 1, Maximum);
				else if (e.KeyChar.ToString().Equals("-") && Value > Minimum)
					Value = Math.Max(Value - 1, Minimum);

				e.Handled = true;
			}
			base.OnKeyPress(e);
		}



		protected override void OnValidated(EventArgs e)
		{
			base.OnValidated(e);

			atualizaValorAtributo();
		}

		/// <summary>
		/// Runs after validation, so Value already holds the parsed number. Nothing happens without
		/// a current object or when no property is named BindingField.
		/// </summary>
		private void atualizaValorAtributo()
		{

			object baseDado = this.SELRANEX.CurrentObject;

			if (baseDado == null)
				return;

			PropertyInfo[] properties = baseDado.GetType().GetProperties();

			foreach (PropertyInfo info in properties)
			{
				if (info.Name.Equals(this.SELRANEX.BindingField))
				{
					Type type = DatabaseUtils.GetMemberType(info);

					// Integer properties get Value converted with rounding to nearest, ties to
					// even (2.5 becomes 2), and Convert throws OverflowException when the value is
					// outside the type's range. Other types receive the decimal as is.
					if (typeof(short).IsAssignableFrom(type) || typeof(short?).IsAssignableFrom(type))
						info.SetValue(baseDado, Convert.ToInt16(base.Value));
					else if (typeof(int).IsAssignableFrom(type) || typeof(int?).IsAssignableFrom(type))
						info.SetValue(baseDado, Convert.ToInt32(base.Value));
					else if (typeof(long).IsAssignableFrom(type) || typeof(long?).IsAssignableFrom(type))
						info.SetValue(baseDado, Convert.ToInt64(base.Value));
					else
						info.SetValue(baseDado, base.Value);

					break;
				}
			}
		}


		public void SetToolTip(string conteudo, string titulo)
		{
			toolTip.ToolTipTitle = titulo;
			// The title applies to the whole ToolTip component, while the content is set for this
			// box only.
			toolTip.SetToolTip(this, conteudo);
		}

		public string GetToolTip()
		{
			return toolTip.GetToolTip(this);
		}


		protected override void Dispose(bool disposing)
		{
			// Not from the finalizer, where disposing a control crashes Mono (as MTextBox).
			if (disposing && selranex.LabelTitulo != null)
				selranex.LabelTitulo.Dispose();

			if (disposing && selranex != null)
				selranex.Dispose();

			if (disposing && toolTip != null)
				toolTip.Dispose();

			base.Dispose(disposing);
		}

		#region Código gerado pelo Windows Form

		/// <summary>
		/// AutomaticDelay is assigned first because setting it resets the other delays, which the
		/// following lines then override. Turning InterceptArrowKeys off stops the arrow keys from
		/// changing the value.
		/// </summary>
		private void InitializeComponent()
		{
			TextAlign = HorizontalAlignment.Right;
			selranex = new MRepositoryNumericUpDown();
			selranex.MNumericUpDownRepository = this;
			toolTip = new System.Windows.Forms.ToolTip();
			toolTip.AutomaticDelay = 50000;
			toolTip.AutoPopDelay = 500000000;
			toolTip.InitialDelay = 500;
			toolTip.ReshowDelay = 500;
			toolTip.ShowAlways = true;
			toolTip.ToolTipIcon = ToolTipIcon.Info;
			this.InterceptArrowKeys = false;
		}

		#endregion
	}
}
