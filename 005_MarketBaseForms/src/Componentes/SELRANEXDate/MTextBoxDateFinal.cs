/*
 * Date box that serves as the end of a date range and can drive a linked start-date box. At
 * construction it adds a 20-pixel "more" button and builds a period menu that is given a reference
 * to this box. Clicking the button opens the menu just below the box. The public Set methods (the
 * IMKTComponentDateFinal members) write the period's end to this box and, when MTextBoxDateInicial
 * is set, the period's start to the linked box. Nothing is linked by default, so without a link
 * only this box changes.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Market.Lib.Functions;
using Market.Base.Forms.Componentes.SELRANEXDate.Interface;
using System.Drawing;
using Market.Base.Forms.Componentes.SELRANEX;

namespace Market.Base.Forms.Componentes.SELRANEXDate
{
	public class MTextBoxDateFinal : MTextBoxDate, IMKTComponentDateFinal
	{
		/// <summary>
		/// Linked start box. When it is null, every Set method and Limpar change only this box.
		/// </summary>
		private MTextBoxDate mTextBoxDateInicial;
		private MButtonTextBox buttonMore;
		private MMenuTextBoxDateFinal menuFinal;

		public MTextBoxDateFinal()
			: base()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Designer constructor: it adds the box to the container, so the box is disposed with the
		/// container, then builds the button and menu the same way as the default constructor.
		/// </summary>
		public MTextBoxDateFinal(System.ComponentModel.IContainer container)
			: base()
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
		}

		public MTextBoxDate MTextBoxDateInicial
		{
			get { return mTextBoxDateInicial; }
			set { mTextBoxDateInicial = value; }
		}

		private void OnButtonMoreClick(object sender, EventArgs e)
		{
			// Read-only boxes ignore the button, so the period cannot be changed through the menu.
			if (SELRANEX.SomenteLeitura)
				return;

			menuFinal.Show();
			// The menu is moved to the computed screen point after Show is called.
			menuFinal.Location = GetPointToScreenMenu();

		}

		private Point GetPointToScreenMenu()
		{
			// Fallback point just under the box, still in the parent's client coordinates. It is
			// returned unchanged when no scrollable ancestor is found.
			Point pt = new Point(Left, Top + Height);

			Control ctrl = Parent;

			// Walks up from the parent and stops at the first ScrollableControl (a Form or Panel
			// qualifies), or at the top-level control.
			while (ctrl.Parent != null)
			{
				if (ctrl is ScrollableControl)
					break;
				else
					ctrl = ctrl.Parent;
			}


			if (ctrl is ScrollableControl)
			{
				// Converts a point on the box's bottom edge, 20 pixels in from its right edge
				// where the button sits, to screen coordinates. For example, Left 10, Width 132,
				// Top 40 and Height 20 give the client point (122, 60) before conversion.
				pt = Parent.PointToScreen(new Point(Left + Width - WIDTH_BUTTON, Top + Height));
			}


			return pt;
		}


		#region IMKTComponentDateFinal Members

		public void SetOntem()
		{
			SELRANEX.Date = DateTimeHelper.Ontem(DateTime.Now);

			if (MTextBoxDateInicial != null)
				MTextBoxDateInicial.SELRANEX.Date = DateTimeHelper.Ontem(DateTime.Now);


		}

		public void SetHoje()
		{
			SELRANEX.Date = DateTime.Now;

			if (MTextBoxDateInicial != null)
				MTextBoxDateInicial.SELRANEX.Date = DateTime.Now;
		}

		public void SetAmanha()
		{
			SELRANEX.Date = DateTimeHelper.Amanha(DateTime.Now);

			if (MTextBoxDateInicial != null)
				MTextBoxDateInicial.SELRANEX.Date = DateTimeHelper.Amanha(DateTime.Now);
		}

		/// <summary>
		/// The "up to today" variants set the start to the period's beginning and the end to the
		/// current moment, including the time of day.
		/// </summary>
		public void SetInicioSemanaAteHoje()
		{
			if (MTextBoxDateInicial != null)
				MTextBoxDateInicial.SELRANEX.Date = DateTimeHelper.InicioSemana(DateTime.Now);

			SELRANEX.Date = DateTime.Now;
		}

		public void SetInicioMesAteHoje()
		{
			if (MTextBoxDateInicial != null)
				MTextBoxDateInicial.SELRANEX.Date = DateTimeHelper.InicioMes(DateTime.Now);

			SELRANEX.Date = DateTime.Now;
		}
		public void SetInicioAnoAteHoje()
		{
			if (MTextBoxDateInicial != null)
				MTextBoxDateInicial.SELRANEX.Date = DateTimeHelper.InicioAno(DateTime.Now);

			SELRANEX.Date = DateTime.Now;
		}

		/// <summary>
		/// The full-period variants take both ends from the helper, so start and end cover the
		/// whole previous, current or next week, month or year.
		/// </summary>
		public void SetSemanaPassada()
		{
			if (MTextBoxDateInicial != null)
				MTextBoxDateInicial.SELRANEX.Date = DateTimeHelper.InicioSemanaPassada(DateTime.Now);

			SELRANEX.Date = DateTimeHelper.FinalSemanaPassada(DateTime.Now);

		}

		public void SetSemanaAtual()
		{
			if (MTextBoxDateInicial != null)
				MTextBoxDateInicial.SELRANEX.Date = DateTimeHelper.InicioSemana(DateTime.Now);

			SELRANEX.Date = DateTimeHelper.FinalSemana(DateTime.Now);
		}

		public void SetSemanaProxima()
		{
			if (MTextBoxDateInicial != null)
				MTextBoxDateInicial.SELRANEX.Date = DateTimeHelper.InicioSemanaProxima(DateTime.Now);

			SELRANEX.Date = DateTimeHelper.FinalSemanaProxima(DateTime.Now);
		}

		public void SetMesPassado()
		{
			if (MTextBoxDateInicial != null)
				MTextBoxDateInicial.SELRANEX.Date = DateTimeHelper.InicioMesPassado(DateTime.Now);

			SELRANEX.Date = DateTimeHelper.FinalMesPassado(DateTime.Now);
		}

		public void SetMesAtual()
		{
			if (MTextBoxDateInicial != null)
				MTextBoxDateInicial.SELRANEX.Date = DateTimeHelper.InicioMes(DateTime.Now);

			SELRANEX.Date = DateTimeHelper.FinalMes(DateTime.Now);
		}

		public void SetMesProximo()
		{
			if (MTextBoxDateInicial != null)
				MTextBoxDateInicial.SELRANEX.Date = DateTimeHelper.InicioMesProximo(DateTime.Now);

			SELRANEX.Date = DateTimeHelper.FinalMesProximo(DateTime.Now);
		}

		public void SetAnoPassado()
		{
			if (MTextBoxDateInicial != null)
				MTextBoxDateInicial.SELRANEX.Date = DateTimeHelper.InicioAnoPassado(DateTime.Now);

			SELRANEX.Date = DateTimeHelper.FinalAnoPassado(DateTime.Now);
		}

		public void SetAnoAtual()
		{
			if (MTextBoxDateInicial != null)
				MTextBoxDateInicial.SELRANEX.Date = DateTimeHelper.InicioAno(DateTime.Now);

			SELRANEX.Date = DateTimeHelper.FinalAno(DateTime.Now);
		}

		public void SetAnoProximo()
		{
			if (MTextBoxDateInicial != null)
				MTextBoxDateInicial.SELRANEX.Date = DateTimeHelper.InicioAnoProximo(DateTime.Now);

			SELRANEX.Date = DateTimeHelper.FinalAnoProximo(DateTime.Now);
		}


		/// <summary>
		/// Clears both dates, start box first, and calls RefreshCurrentObject on each box after its
		/// date is nulled.
		/// </summary>
		public void Limpar()
		{
			if (MTextBoxDateInicial != null)
			{
				MTextBoxDateInicial.SELRANEX.Date = null;
				MTextBoxDateInicial.RefreshCurrentObject();
			}

			SELRANEX.Date = null;

			RefreshCurrentObject();

		}
		#endregion

		/// <summary>
		/// Also disposes the button and the menu created in InitializeComponent before the base
		/// disposal runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && buttonMore != null)
				buttonMore.Dispose();

			if (disposing && menuFinal != null)
				menuFinal.Dispose();


			base.Dispose(disposing);
		}

		#region Código gerado pelo Windows Forms
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			buttonMore = new MButtonTextBox(MButtonTextBox.TypeButtonTextBox.More);
			buttonMore.Size = new System.Drawing.Size(WIDTH_BUTTON, buttonMore.Height);
			buttonMore.BringToFront();
			buttonMore.Click += new EventHandler(OnButtonMoreClick);
			this.Controls.Add(buttonMore);

			SetRightMargin(GetRightMarginDefault() + WIDTH_BUTTON);

			menuFinal = new MMenuTextBoxDateFinal(this);

			if (Width < 132)
				Size = new Size(132, Height);
		}
		#endregion


	}
}
