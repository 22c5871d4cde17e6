/*
 * Second step of a mixed-pallet transfer on the collector. The operator scans a depot position,
 * which is looked up by its numeric code and checked against the scanned barcode. When an item is
 * being transferred, a cell must also be ready to store. A valid position is handed, with the
 * shared transfer record, to the product capture screen, and this screen closes unless that screen
 * returns Voltar.
 */
using Market.Base.Forms.Functions;
using Market.Model.Business.Entity.WMS.Armazenamento.Transferencia;
using Market.Model.Business.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Armazenamento.Transferencia;
using Market.Model.Entity.WMS.Cadastro;
using PelneVex.Controller;
using System.Windows.Forms;

namespace PelneVex.View.Armazenamento.Transferencia
{
    public partial class frmTransferirPaleteMistoProduto : Market.Base.Forms.ViewCollector.frmBaseCollectorCapturaCdBarraNivel2
    {
        /// <summary>
        /// The transfer record is read from the form parameters and cast on every call, so the
        /// caller must pass a TransferenciaPosicaoPaleteMisto as ParamsForm.Obj.
        /// </summary>
        private TransferenciaPosicaoPaleteMisto getTransferenciaPosicaoPaleteMisto()
        {
            return ((TransferenciaPosicaoPaleteMisto)ParamsForm.Obj);
        }

        public frmTransferirPaleteMistoProduto()
        {
            InitializeComponent();
        }

        protected override void depoisDeIniciarFormulario()
        {
            base.depoisDeIniciarFormulario();
            this.Text = "Adicionar produto";
            lblAjuda.Text = "(Célula, Palete ou Caixa do depósito,\r\n que o produto está armazenado)";

            // The default texts describe adding a product; the TransferindoItem process switches
            // them to describe the destination position instead.
            if (getTransferenciaPosicaoPaleteMisto().TipoProcesso == TipoProcessoTransferencia.TransferindoItem)
            {
                this.Text = "Transferir produto";
                lblAjuda.Text = "(Célula, Palete ou Caixa do depósito,\r\n onde o produto será armazenado)";
            }
        }

        protected override void depoisDeCapturar()
        {
            PosicaoDeposito posDeposito = BusinessPosicaoDeposito.getPosicaoDeposito((long)this.Codigo, null);
            if (posDeposito != null)
            {
                // A position found by its code must still match the full scanned barcode; both
                // early returns below skip base.depoisDeCapturar.
                if (!posDeposito.ComparaCodigoBarras(this.CodigoBarras))
                {
                    MsgC.Informa("ATENÇÃO", "Código de barras inválido.");
                    return;
                }
                else if (getTransferenciaPosicaoPaleteMisto().TipoProcesso == TipoProcessoTransferencia.TransferindoItem
                            && posDeposito.Tipo == TipoPosicaoDeposito.Celula && !ArmazenarUtil.CelulaPreparadaParaArmazenar((Celula)posDeposito))
                {
                    // Only a transfer into a cell gets the readiness check, and the cast relies on
                    // Tipo being Celula meaning the object is a Celula.
                    return;
                }

                // This screen stays open only when the operator came back from the product screen
                // (Voltar); any other result ends the flow here.
                if (MWMS.ShowFrm.TransferenciaPaleteMistoProdutoCaptura(getTransferenciaPosicaoPaleteMisto(), posDeposito).Tipo != Market.Base.Forms.Functions.Forms.TipoRetornoColetor.Voltar)
                {
                    this.Close();
                }
            }
            else
            {
                // A failed lookup only informs the operator and then falls through to
                // base.depoisDeCapturar, so the screen stays open for another scan.
                MsgC.Informa("ATENÇÃO", "Posição não cadastrada.");
            }

            base.depoisDeCapturar();
        }
    }
}
