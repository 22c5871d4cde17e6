/*
 * A single text-box filter on the ucFiltroGeral base. After the base refresh, AtualizarUC takes
 * both the box and the control out of tab order when the box is read-only.
 */
using Market.Base.Forms;
using System.Windows.Forms;

using Market.Base.Forms.Componentes.SELRANEX.Repository;

using static Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository;
using Market.Base.Forms.Componentes.SELRANEXCombo;

namespace Market.Base.Forms.View.UserControls.Filtro
{
    public partial class ucFiltroContem : Filtro.ucFiltroGeral
    {
        public ucFiltroContem()
        {
            InitializeComponent();
        }
        public override void AtualizarUC()
        {
            base.AtualizarUC();
            if (this.txtPesquisa.SELRANEX.SomenteLeitura)
            {
                this.txtPesquisa.TabStop = false;
                this.TabStop = false;
            }
        }
    }
}
