/*
 * A borderless pop-up form holding one single-date calendar. Picking a day writes it into the
 * owning date box's SELRANEX.Date and hides the form, and losing activation hides it too.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Market.Base.Forms.Componentes.SELRANEXDate;

namespace Market.Base.Forms.Componentes.SELRANEXDate
{
    public class MMonthCalendar : Form
    {
        private MTextBoxDate mTextBoxDate;
        private IContainer components;
        private MonthCalendar monthCalendar;

        #region Construtores

        public MMonthCalendar(MTextBoxDate mTextBoxDate)
        {
            InitializeComponent();
            this.mTextBoxDate = mTextBoxDate;
        }

        #endregion

        /// <summary>
        /// Called by the date box after Show, so the calendar highlights the box's current date.
        /// </summary>
        public void SetSelectionStart(DateTime date)
        {
            monthCalendar.SelectionStart = date;
        }

        #region Eventos

            private void monthCalendar_DateSelected(object sender, DateRangeEventArgs e)
            {
                mTextBoxDate.SELRANEX.Date = (sender as MonthCalendar).SelectionStart;
                // Hidden rather than closed, so the date box can show the same instance again.
                Hide();
            }

            private void MMonthCalendar_Deactivate(object sender, EventArgs e)
            {
                Hide();
            }

        #endregion

        #region Inicializaçao Componentes

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The manual start position lets the date box set Location itself.
        /// </summary>
        private void InitializeComponent()
        {
            monthCalendar = new MonthCalendar();
            SuspendLayout();

            monthCalendar.Dock = DockStyle.Top;
            monthCalendar.Location = new Point(0, 0);
            monthCalendar.MaxSelectionCount = 1;
            monthCalendar.Name = "monthCalendar";
            monthCalendar.TabIndex = 0;
            monthCalendar.DateSelected += new DateRangeEventHandler(monthCalendar_DateSelected);

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(228, 189);
            Controls.Add(monthCalendar);
            FormBorderStyle = FormBorderStyle.None;
            Name = "MMonthCalendar";
            StartPosition = FormStartPosition.Manual;
            Text = "Calendário";
            Deactivate += new EventHandler(MMonthCalendar_Deactivate);
            ResumeLayout(false);
        }

        #endregion Inicializaçao Componentes
    }
}
