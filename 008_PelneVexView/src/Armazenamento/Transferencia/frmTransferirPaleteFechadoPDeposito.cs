/*
 * Variant of the full-pallet transfer whose type is DepositoOriginal; its designer adds a warning
 * panel above the capture field.
 */
using Market.Model.Entity.WMS.Armazenamento.Transferencia;
using System.Windows.Forms;

namespace PelneVex.View.Armazenamento.Transferencia
{
    public partial class frmTransferirPaleteFechadoPDeposito : frmTransferirPaleteFechado
    {
        #region EVENTOS
        public frmTransferirPaleteFechadoPDeposito()
        {
            InitializeComponent();
        }

        protected override void antesDeCapturar()
        {
            base.antesDeCapturar();
            // This is set after the base step, so it is the last assignment this method makes
            // before capture.
            TipoTransferenciaPosicao = TipoTransferenciaPosicao.DepositoOriginal;
        }
        #endregion EVENTOS
    }
}
