/*
 * A masked day/month/year box with a calendar button, a weekday label on its right, keypad
 * plus/minus day stepping and digit-only overwrite typing. On validation, each typed part is
 * padded or defaulted and the result is parsed into SELRANEX.Date. It is then copied by reflection into
 * the property of SELRANEX.CurrentObject named by SELRANEX.BindingField. The pop-up calendar is created on
 * first use and reused afterwards.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;
using Market.Lib.Functions;
using Market.Base.Forms.Componentes.SELRANEXDate.Interface;
using System.Drawing;

namespace Market.Base.Forms.Componentes.SELRANEXDate
{
	[ToolboxItem(true)]
	public class MTextBoxDate : SELRANEX.MTextBoxButton, IMKTComponentDate
	{
        /// <summary>
        /// With PromptChar set to a space, unfilled positions show as spaces, which is why
        /// validation strips spaces from each part.
        /// </summary>
        private const string MASK_DATE = "00/00/0000";
        protected Label labelSiglaDia;
        private MMonthCalendar mMonthCalendar;

        #region Construtores

        public MTextBoxDate()
		{
			InitializeComponent();
		}

        #endregion

        #region Publico

        protected override bool GetVazio()
        {
            return Market.Lib.Functions.StringHelper.SomenteNumeros(Text) == string.Empty;
        }

        #endregion

        #region Protegidos e Privados

        protected override SELRANEX.MButtonTextBox.TypeButtonTextBox GetTypeButtonTextBox()
        {
            return Componentes.SELRANEX.MButtonTextBox.TypeButtonTextBox.Date;
        }

        /// <summary>
        /// Shows the form first, then sets the selection and moves it below the box. The calendar
        /// opens on the current date if there is one and otherwise keeps its last selection.
        /// </summary>
        protected override void ButtonTextBoxClick()
        {
            if (SELRANEX.SomenteLeitura)
                return;
            if (mMonthCalendar == null)
                mMonthCalendar = new MMonthCalendar(this);
            mMonthCalendar.Show();
            if (SELRANEX.Date != null)
                mMonthCalendar.SetSelectionStart((DateTime)SELRANEX.Date);
            mMonthCalendar.Location = GetPointToScreen();
            mMonthCalendar.BringToFront();
        }

		/// <summary>
		/// Starts from the box's bottom-left in its parent's coordinates and walks up to the first
		/// ScrollableControl or the topmost ancestor. If that ancestor is a ScrollableControl, it
		/// converts through the direct parent's PointToScreen; Form is a ScrollableControl, so on
		/// a form the walk stops there at the latest.
		/// </summary>
		private Point GetPointToScreen()
		{
			Point point = new Point(Left, Top + Height);
			Control pai = Parent;
			while (pai.Parent != null)
			{
				// caso seja um controle de litagem o local correto para mostrar o calendário é na tela.
				if (pai is ScrollableControl)
					break;
				pai = pai.Parent;
			}
			if (pai is ScrollableControl)
				point = Parent.PointToScreen(new Point(Left, Top + Height));
			return point;
		}
        private void atualizaSiglaDiaSemana()
        {
            if (SELRANEX.Date == null)
            {
                labelSiglaDia.Text = string.Empty;
                return;
            }
            labelSiglaDia.Text = Market.Lib.Functions.DateTimeHelper.SiglaDiaSemana((DateTime)SELRANEX.Date);
        }

        /// <summary>
        /// Writes SELRANEX.Date into the first public property whose name equals SELRANEX.BindingField
        /// exactly; with no object or no matching name, nothing happens.
        /// </summary>
        public void RefreshCurrentObject()
        {
            object obj = SELRANEX.CurrentObject;
            if (obj == null) return;
            PropertyInfo[] props = obj.GetType().GetProperties();
            foreach (PropertyInfo prop in props)
                if (prop.Name.Equals(SELRANEX.BindingField))
                {
                    prop.SetValue(obj, SELRANEX.Date);
                    return;
                }
        }

        /// <summary>
        /// Keys.Add and Keys.Subtract are the numeric-keypad keys. An empty box gets the current
        /// date and time; otherwise AddDays carries across month and year ends. SuppressKeyPress
        /// keeps the sign out of OnKeyPress. When read-only, the key falls through and OnKeyPress
        /// rejects it.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Add || e.KeyCode == Keys.Subtract)
            {
                if (!SELRANEX.SomenteLeitura)
                {
                    if (SELRANEX.Date == null)
                        SELRANEX.Date = DateTime.Now;
                    else
                        SELRANEX.Date = ((DateTime)SELRANEX.Date).AddDays(e.KeyCode == Keys.Add ? 1 : -1);
                    e.SuppressKeyPress = true;
                }
            }
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (char.IsNumber(e.KeyChar) && !SELRANEX.SomenteLeitura)
            {

                if (Vazio && SelectionStart != 0)
                    SelectionStart = 0;

                // se posicao do cursor igual a 2, soma 1 para pular caracter "/"
                if (this.SelectionStart == 2 || this.SelectionStart == 5)
                    this.SelectionStart += 1;

                // se a data estiver completa substitui digitado
                if (this.Text.Length == 10 && this.SelectionStart < 10)
                {
                    // Example: with text 12/34/5678, the cursor at 3 and key 9, the result is 12/
                    // + 9 + 4/5678 = 12/94/5678, with the cursor at 4.
                    String strDate = this.Text.Substring(0, this.SelectionStart) + e.KeyChar.ToString() + this.Text.Substring(this.SelectionStart + 1, this.Text.Length - (this.SelectionStart) - 1);
                    int position = this.SelectionStart;
                    this.Text = strDate;
                    this.SelectionStart = position + 1; // mantem posicao do cursor anterior a troca
                    e.Handled = true;
                }
                else if (Text.Length >= 10)
                    e.Handled = true;
            }
            else
                e.Handled = true; // para cancelar teclas que nao sejam numericas

            base.OnKeyPress(e);
        }

        /// <summary>
        /// Each part between the slashes loses its spaces. A one-digit day or month gets a leading
        /// zero, and an empty one takes the current value. A two-digit year is prefixed with the
        /// current century digits, and a one- or three-digit year becomes the current year. So 5/
        /// /24 gives 05, the current month and century+24.
        /// </summary>
        protected override void OnValidated(EventArgs e)
        {
            if (!Vazio)
            {
                // as datas estão separadas em dd/mm/yyyy
                int indexFirstBar = Text.IndexOf("/");
                int indexsecondBar = Text.IndexOf("/", indexFirstBar + 1);
                string day = Text.Substring(0, indexFirstBar).Replace(" ", "");
                string month = Text.Substring(indexFirstBar + 1, indexsecondBar - indexFirstBar - 1).Replace(" ", "");
                string year = Text.Substring(indexsecondBar + 1, Text.Length - indexsecondBar - 1).Replace(" ", "");
                if (year.Length > 4)
                    year = year.Substring(0, 4);
                // The defaults are cut from fixed positions of DateTime.Now.ToString(), which line
                // up with day, month and year when the current culture prints dd/MM/yyyy.
                string dayDefault = DateTime.Now.ToString().Substring(0, 2);
                string monthDefault = DateTime.Now.ToString().Substring(3, 2);
                string yearDefault = DateTime.Now.ToString().Substring(6, 4);
                // acerta caso falte 0
                if (day.Length == 1)
                    day = "0" + day;
                if (day.Length == 0)
                    day = dayDefault;
                if (month.Length == 1)
                    month = "0" + month;
                if (month.Length == 0)
                    month = monthDefault;
                if (year.Length == 2)
                    year = yearDefault.Substring(0, 2) + year;
                if (year.Length < 4)
                    year = yearDefault;

                string formattedDate = day + "/" + month + "/" + year;
                DateTime date;
                if (DateTime.TryParse(formattedDate, out date)) //resolve datas inválidas, Ex 30/02/2010 passa no validador
                    SELRANEX.Date = date;
                else
                {
                    // On failure the user is told, the date is cleared and focus returns to the
                    // box; the cleared value is still written to the bound property below.
                    Market.Lib.Forms.Functions.Msg.Informa("Data '" + formattedDate + "' inválida.");
                    SELRANEX.Date = null;
                    Focus();
                }
                atualizaDataAtributo();
            }
            else
            {
                // An empty box copies the current SELRANEX.Date into the bound property.
                RefreshCurrentObject();
            }
            base.OnValidated(e);
            Mask = MASK_DATE;
            return;
        }

        private void atualizaDataAtributo()
        {
            // obtém através do reflection o atributo "bindingField" e atualiza o valor do objeto com base no atributo.
            object obj = SELRANEX.CurrentObject;
            if (obj == null) return;
            PropertyInfo[] props = obj.GetType().GetProperties();
            foreach (PropertyInfo prop in props)
                if (prop.Name.Equals(SELRANEX.BindingField))
                {
                    prop.SetValue(obj, SELRANEX.Date);
                    return;
                }
        }


        /// <summary>
        /// The label is refreshed before base raises TextChanged, so subscribers see it already
        /// updated.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            this.atualizaSiglaDiaSemana();
            base.OnTextChanged(e);
        }


        #region Inicializaçao Componentes

        /// <summary>
        /// The calendar is a separate top-level form, not among this control's Controls, so it has
        /// to be disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (mMonthCalendar != null))
            {
                mMonthCalendar.Dispose();
            }
            if (disposing && (labelSiglaDia != null))
                labelSiglaDia.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Mask = MASK_DATE;
            PromptChar = ' ';
            if (Width < 112)
                Size = new Size(112, Height);
        }



        /// <summary>
        /// The label shows dom until the first text change replaces it, and it is added to Controls
        /// before the base method runs.
        /// </summary>
        protected override void CriaComponentesAuxiliares()
        {
            labelSiglaDia = new Label();
            labelSiglaDia.Dock = DockStyle.Right;
            labelSiglaDia.Margin = new Padding(0);
            labelSiglaDia.Font = new Font("Lucida Console", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)0));
            labelSiglaDia.Size = new Size(26, 44);
            labelSiglaDia.Text = "dom";
            labelSiglaDia.TextAlign = ContentAlignment.MiddleRight;
            Controls.Add(labelSiglaDia);
            base.CriaComponentesAuxiliares();
        }

        #endregion Inicializaçao Componentes

        #endregion Protegidos e Privados
	}
}
