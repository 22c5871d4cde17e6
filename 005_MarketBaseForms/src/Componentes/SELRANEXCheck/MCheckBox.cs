/*
 * A check box whose click and key handling consult a companion repository object exposed as
 * SELRANEX, and which owns a tooltip. The repository is created and linked back to the box in
 * InitializeComponent, so it exists from construction onward. A click on a read-only box is undone
 * right after the base toggle. After every normal paint, a blue solid border is drawn over the
 * control while it has focus.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Market.Base.Forms.Componentes.SELRANEX;
using Market.Base.Forms.Componentes.SELRANEXCheck.Repository;
using Market.Base.Forms.Componentes.SELRANEX.Interface;

namespace Market.Base.Forms.Componentes.SELRANEXCheck
{
    public class MCheckBox : CheckBox, IMKTComponent<RepositoryMCheckBox>
    {
        #region comportamento do foco
        /// <summary>
        /// The colour and style of the border drawn around the box while it is focused.
        /// </summary>
        private Color borderColorFocused = Color.FromArgb(71, 146, 228);
        private ButtonBorderStyle borderStyleFocused = ButtonBorderStyle.Solid;
        /// <summary>
        /// The Windows paint message that WndProc watches for to add the focus border.
        /// </summary>
        private static int WM_PAINT = 0x000F;
        #endregion

        protected internal RepositoryMCheckBox selranex;
        protected internal ToolTip toolTip;

        /// <summary>
        /// InitializeComponent runs first because the SELRANEX property, which the click and key
        /// overrides read, is only assigned there.
        /// </summary>
        public MCheckBox()
        {
            InitializeComponent();
            AutoSize = true;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryMCheckBox SELRANEX {
            get
            {
                return selranex;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The repository's standard key handling runs before the KeyDown event is raised to
            // subscribers.
            SELRANEX.OnKeyDownPatrao(this, e);
            base.OnKeyDown(e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // With AutoCheck on, base.OnClick has already flipped Checked. Flipping it again
            // restores the old state, so CheckedChanged fires twice and the value ends where it
            // began.
            if (SELRANEX.SomenteLeitura)
            {
                Checked = !Checked;
            }
        }

        protected override void WndProc(ref Message m)
        {
            // The base paint must finish first, or it would paint over the border drawn below.
            base.WndProc(ref m);

            if (m.Msg == WM_PAINT && this.Focused)
            {
                using (Graphics g = Graphics.FromHwnd(this.Handle))
                {
                    Rectangle bounds = new Rectangle(0, 0, this.Width, this.Height);
                    ControlPaint.DrawBorder(g, bounds, borderColorFocused, borderStyleFocused);
                }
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
        /// The repository and the tooltip were created by this control, so it disposes them, but
        /// only on an explicit Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (selranex != null))
            {
                selranex.Dispose();
            }

            if (disposing && toolTip != null)
            {
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The ToolTip's AutomaticDelay setter also resets the other three delays, so it is set
        /// first and the explicit values after it take effect.
        /// </summary>
        private void InitializeComponent()
        {
            selranex = new RepositoryMCheckBox();
            selranex.MCheckBoxRepository = this;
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
