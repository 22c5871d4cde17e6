/*
 * Constructor only builds the designer layout of buttons and details panel.
 */
using System.Windows.Forms;

namespace Market.Lib.Forms.View.Mensagem
{
    public partial class DetailsMessageBox : Form
    {
        public DetailsMessageBox()
        {
            InitializeComponent();
        }
    }
}
