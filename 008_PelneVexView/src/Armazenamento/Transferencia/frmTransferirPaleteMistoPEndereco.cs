/*
 * Variant of the mixed pallet transfer that targets an Endereco, with no warning panel in its
 * designer.
 */
using Market.Base.Forms.ViewCollector;
using Market.Model.Entity.WMS.Armazenamento.Transferencia;
using System.Windows.Forms;

namespace PelneVex.View.Armazenamento.Transferencia
{
    public partial class frmTransferirPaleteMistoPEndereco : frmTransferirPaleteMisto
    {
        public frmTransferirPaleteMistoPEndereco()
        {
            InitializeComponent();
        }

        protected override void antesDeCapturar()
        {
            base.antesDeCapturar();
            // Assigned after the base call, so this value stands once antesDeCapturar returns.
            this.TipoTransferenciaPosicao = TipoTransferenciaPosicao.Endereco;
        }
    }
}
