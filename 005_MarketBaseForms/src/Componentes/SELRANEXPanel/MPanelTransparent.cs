using System.Drawing;
using System.Windows.Forms;

namespace Market.Base.Forms.Componentes.SELRANEXPanel
{
    /// <summary>
    /// Painel que cobre a tela com um véu branco enquanto um processo roda; Opacity vai de 0
    /// (invisível) a 100 (opaco).
    /// </summary>
    public class MPanelTransparent : Panel
    {
        private int opacity = 50;

        public int Opacity
        {
            get { return opacity; }
            set
            {
                opacity = value < 0 ? 0 : (value > 100 ? 100 : value);
                Invalidate();
            }
        }

        public MPanelTransparent()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (SolidBrush veu = new SolidBrush(Color.FromArgb(opacity * 255 / 100, Color.White)))
            {
                e.Graphics.FillRectangle(veu, ClientRectangle);
            }
        }
    }
}
