/*
 * A numeric up-down filter. AtualizarUC runs the base refresh, then removes the field and the
 * control from tab order when the field is read-only.
 */
using System.Windows.Forms;

namespace Market.Base.Forms.View.UserControls.Filtro
{
    public partial class ucFiltroNumero : ucFiltroGeral
    {
        public ucFiltroNumero()
        {
            InitializeComponent();
        }
        public override void AtualizarUC()
        {
            base.AtualizarUC();
            if (this.txtNumero.SELRANEX.SomenteLeitura)
            {
                this.txtNumero.TabStop = false;
                this.TabStop = false;
            }
        }
    }
}
