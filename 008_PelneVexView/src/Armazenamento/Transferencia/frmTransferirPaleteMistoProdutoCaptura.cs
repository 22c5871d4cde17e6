/*
 * Third step of a mixed-pallet transfer: the operator scans a product barcode, which is resolved
 * to a depot product within the logged user's depot. A transfer item is built from the shared
 * transfer record and the depot position given to this form. That item is opened in the product
 * data screen together with the scanned product and box barcodes. This screen closes once the data
 * screen ends with any result other than cancel or error.
 */
using Market.Base.Forms.Functions;
using Market.Model.Business.Entity.WMS.Armazenamento.Transferencia;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Armazenamento.Transferencia;
using Market.Model.Entity.WMS.Cadastro;
using PelneVex.Controller;
using PelneVex.View.Recebimento;
using System.Windows.Forms;

namespace PelneVex.View.Armazenamento.Transferencia
{
    public partial class frmTransferirPaleteMistoProdutoCaptura : Market.Base.Forms.ViewCollector.frmBaseCollectorCapturaCdBarraNivel2
    {
        private TransferenciaPosicaoPaleteMisto getTransferenciaPosicaoPaleteMisto()
        {
            return ((TransferenciaPosicaoPaleteMisto)ParamsForm.Obj);
        }

        /// <summary>
        /// The depot position comes from the level-2 form parameters and is cast on every call, so
        /// a PosicaoDeposito must be passed there.
        /// </summary>
        private PosicaoDeposito getPosicaoDeposito()
        {
            return (PosicaoDeposito)ParamsFormNivel2.Nivel2Obj;
        }
        public frmTransferirPaleteMistoProdutoCaptura()
        {
            InitializeComponent();
        }

        protected override void depoisDeIniciarFormulario()
        {
            base.depoisDeIniciarFormulario();
            this.Text = "Adicionar produto";

            if (getTransferenciaPosicaoPaleteMisto().TipoProcesso == TipoProcessoTransferencia.TransferindoItem)
            {
                this.Text = "Transferir produto";
            }
        }

        protected override void depoisDeCapturar()
        {
            // Codigo.Value needs the logged user's depot to have a code, or the lookup cannot run.
            ProdutoDeposito prodDeposito = RecebimentoFrmUtil.GetProdutoDepositoValido(UsuarioLogado.Value.Deposito.Codigo.Value, this.CodigoBarras);
            if (prodDeposito != null)
            {
                TransferenciaPosicaoPaleteMistoItemPR transItemPR = null;
                // When adding, the captured position fills the third argument and the fourth is
                // null. When transferring an item, the transfer's Palete, cast to PosicaoDeposito,
                // takes the third argument and the captured position moves to the fourth.
                if (getTransferenciaPosicaoPaleteMisto().TipoProcesso != TipoProcessoTransferencia.TransferindoItem)
                {
                    transItemPR = BusinessTransferenciaPosicaoPaleteMistoItemPR.CreateTransferenciaPosicaoPaleteMistoItemPR(getTransferenciaPosicaoPaleteMisto(), prodDeposito.CdProdutoDeposito.Value, getPosicaoDeposito(), null);
                }
                else
                {
                    transItemPR = BusinessTransferenciaPosicaoPaleteMistoItemPR.CreateTransferenciaPosicaoPaleteMistoItemPR(getTransferenciaPosicaoPaleteMisto(), prodDeposito.CdProdutoDeposito.Value, (PosicaoDeposito)getTransferenciaPosicaoPaleteMisto().Palete, getPosicaoDeposito());
                }

                Market.Base.Forms.Functions.Forms.RetornoFrmColetor ret = MWMS.ShowFrm.TransferenciaPaleteMistoProdutoDados(transItemPR, this.CodigoBarras, this.CodigoBarrasCaixa);
                // A cancelled data screen (or an error result) keeps this screen open so the
                // operator can scan again.
                if (ret.Tipo != Market.Base.Forms.Functions.Forms.TipoRetornoColetor.Cancelar &&
                        ret.Tipo != Market.Base.Forms.Functions.Forms.TipoRetornoColetor.Erro)
                {
                    this.Close();
                }
            }
            else
            {
                // An unknown product only informs the operator; base.depoisDeCapturar still runs
                // and the screen stays open for another scan.
                MsgC.Informa("ATENÇÃO", "Produto não cadastrado.");
            }

            base.depoisDeCapturar();
        }
    }
}
