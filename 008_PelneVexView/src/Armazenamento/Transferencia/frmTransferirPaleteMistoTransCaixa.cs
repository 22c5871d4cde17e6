/*
 * Captures the destination cell for moving a box off a mixed pallet. After a scan it loads the
 * Celula by the captured code and requires the scanned barcode to match that cell and the cell to
 * be ready for storage. It then opens the add-box confirmation form with the shared transfer
 * object and the cell, and the TipoProcesso set earlier by the options form is what marks the move
 * as a transfer.
 */
using PelneVex.Controller;
using Market.Base.Forms.ViewCollector;
using Market.Model.Entity.WMS.Armazenamento.Transferencia;
using Market.Model.Entity;
using Market.Base.Forms.Functions.Forms;
using Market.Model.Entity.WMS.Cadastro;

namespace PelneVex.View.Armazenamento.Transferencia
{
    public partial class frmTransferirPaleteMistoTransCaixa : frmBaseCollectorCapturaCdBarraNivel2
    {
        public frmTransferirPaleteMistoTransCaixa()
        {
            InitializeComponent();
        }

        private TransferenciaPosicaoPaleteMisto GetTransferenciaPosicaoPaleteMisto()
        {
            return (TransferenciaPosicaoPaleteMisto)this.ParamsForm.Obj;
        }

        protected override void depoisDeCapturar()
        {
            Celula vCelula = new Celula();
            vCelula.Codigo = this.Codigo;

            if (BaseDadoHelper.Load(vCelula))
            {
                // A mismatch returns before base.depoisDeCapturar, leaving the form open for
                // another scan.
                if (!vCelula.ComparaCodigoBarras(CodigoBarras))
                {
                    Market.Base.Forms.Functions.MsgC.Informa("ATENÇÃO", "Código de barras inválido.");
                    return;
                }

                // A cell that is not ready for storage also returns early, with no message from
                // this method.
                if (!ArmazenarUtil.CelulaPreparadaParaArmazenar(vCelula))
                {
                    return;
                }

                var vRetForm = MWMS.ShowFrm.TransferenciaPaleteMistoAddCaixaConfirmar(GetTransferenciaPosicaoPaleteMisto(), vCelula);

                // The form closes unless the operator came back from the confirmation (Voltar), so
                // the user can scan another cell after an error.
                if (vRetForm.Tipo != TipoRetornoColetor.Voltar)
                {
                    this.Close();
                }
            }
            else
            {
                Market.Base.Forms.Functions.MsgC.Informa("ATENÇÃO", "Célula não cadastrada.");
            }

            base.depoisDeCapturar();
        }
    }
}
