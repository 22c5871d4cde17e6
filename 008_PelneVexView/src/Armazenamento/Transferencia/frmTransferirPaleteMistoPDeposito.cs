/*
 * Variant of the mixed pallet transfer that targets DepositoOriginal, and its designer shows a
 * warning about the normal balance.
 */
using Market.Base.Forms.ViewCollector;
using Market.Model.Entity.WMS.Armazenamento.Transferencia;
using System.Windows.Forms;

namespace PelneVex.View.Armazenamento.Transferencia
{
    public partial class frmTransferirPaleteMistoPDeposito : frmTransferirPaleteMisto
    {
        public frmTransferirPaleteMistoPDeposito()
        {
            InitializeComponent();
        }

        protected override void antesDeCapturar()
        {
            base.antesDeCapturar();
            // Assigned after the base call, so this value stands once antesDeCapturar returns.
            this.TipoTransferenciaPosicao = TipoTransferenciaPosicao.DepositoOriginal;
        }
    }
}
