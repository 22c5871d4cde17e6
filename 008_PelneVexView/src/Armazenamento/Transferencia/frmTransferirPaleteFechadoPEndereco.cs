/*
 * Variant of the full-pallet transfer that uses the Endereco transfer type and otherwise behaves
 * exactly like its base form.
 */
using Market.Model.Entity.WMS.Armazenamento.Transferencia;
using System.Windows.Forms;

namespace PelneVex.View.Armazenamento.Transferencia
{
    public partial class frmTransferirPaleteFechadoPEndereco : frmTransferirPaleteFechado
    {
        #region EVENTOS
        public frmTransferirPaleteFechadoPEndereco()
        {
            InitializeComponent();
        }

        protected override void antesDeCapturar()
        {
            base.antesDeCapturar();
            // This is assigned after the base step, so Endereco is the value set here before
            // capture.
            TipoTransferenciaPosicao = TipoTransferenciaPosicao.Endereco;
        }
        #endregion EVENTOS
    }
}
