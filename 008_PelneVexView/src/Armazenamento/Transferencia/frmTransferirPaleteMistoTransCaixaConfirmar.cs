/*
 * Stores one box from a mixed-pallet transfer at a depot position. The transfer record is read
 * from ParamsForm.Obj and the destination position from ParamsFormNivel2.Nivel2Obj. After capture,
 * the box is loaded by code, its barcode is checked, and the operator confirms the box and the
 * position. A new item then links the transfer, the box and the destination, and is persisted. A
 * positive result reports the storage and closes the form.
 */
using Market.Base.Forms.Functions;
using Market.Base.Forms.Functions.Forms;
using Market.Base.Forms.ViewCollector;
using Market.Lib.Functions;
using Market.Model.Business;
using Market.Model.Entity;
using Market.Model.Entity.WMS.Armazenamento.Transferencia;
using Market.Model.Entity.WMS.Cadastro;
using PelneVex.Controller;
using System.Windows.Forms;

namespace PelneVex.View.Armazenamento.Transferencia
{
    public partial class frmTransferirPaleteMistoTransCaixaConfirmar : frmBaseCollectorCapturaCdBarraNivel2
    {
        #region PROPRIEDADES
        /// <summary>
        /// Unlike the position, the record comes from ParamsForm rather than ParamsFormNivel2; both
        /// casts throw if the stored objects are of another type.
        /// </summary>
        private TransferenciaPosicaoPaleteMisto GetTransferenciaPosicaoPaleteMisto()
        {
            return (TransferenciaPosicaoPaleteMisto)ParamsForm.Obj;
        }

        private PosicaoDeposito GetPosicaoDeposito()
        {
            return (PosicaoDeposito)ParamsFormNivel2.Nivel2Obj;
        }
        #endregion PROPRIEDADES

        #region EVENTOS
        public frmTransferirPaleteMistoTransCaixaConfirmar()
        {
            InitializeComponent();
        }

        protected override void depoisDeCapturar()
        {
            Caixa caixa = new Caixa
            {
                Codigo = Codigo
            };
            if (BaseDadoHelper.Load(caixa))
            {
                // A barcode that does not match the loaded box returns early and skips
                // base.depoisDeCapturar.
                if (!caixa.ComparaCodigoBarras(CodigoBarras))
                {
                    MsgC.Informa("ATENÇÃO", "Código de barras inválido.");
                    return;
                }
                else if (MsgC.Confirmar("CONFIRMAR", "Armazenar caixa " + caixa.Codigo.ToString() + " no endereço " + GetPosicaoDeposito().Descricao + " ?"))
                {
                    try
                    {
                        // Each confirmed capture builds a new item; the position getter returns
                        // the same object for the item and for both messages.
                        TransferenciaPosicaoPaleteMistoItemCX it = new TransferenciaPosicaoPaleteMistoItemCX
                        {
                            TransferenciaPosicaoPaleteMisto = GetTransferenciaPosicaoPaleteMisto(),
                            Caixa = caixa,
                            PosicaoDepositoDestino = GetPosicaoDeposito()
                        };
                        // A result of zero or less shows nothing and leaves the form open.
                        if(BaseDadoHelper.Persist(it) > 0)
                        {
                            MsgC.Informa("CONCLUÍDO", "Caixa " + caixa.Codigo.ToString() + " foi armazenada em " + GetPosicaoDeposito().Descricao + ".");
                            Close();
                        }
                    }
                    catch (BusinessException ex)
                    {
                        // After the error is shown, the flow still reaches base.depoisDeCapturar.
                        MsgC.Erro(ex);
                    }
                }
                else
                {
                    // Declining the confirmation returns without the base call.
                    return;
                }
            }
            else
            {
                MsgC.Informa("ATENÇÃO", "Caixa não cadastrada.");
            }
            // This is reached after a missing box, a BusinessException or any persist result,
            // including right after Close.
            base.depoisDeCapturar();
        }

        #endregion EVENTOS
    }
}
