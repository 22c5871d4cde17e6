/*
 * Chooses the destination cell for a full-pallet transfer record received in ParamsFormNivel2.Obj.
 * After capture, it loads the cell by code and checks the scanned barcode against it. It then sets
 * the cell on the transfer record and persists that record. A positive persist result reports the
 * pallet and the destination address and closes the form.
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
    public partial class frmTransferirPaleteFechadoConfirmar : frmBaseCollectorCapturaCdBarraNivel2
    {
        #region PROPRIEDADES
        /// <summary>
        /// The cast runs on every call, and each call returns the same object, so the cell set
        /// below is seen by the persist and the message. An object of another type throws
        /// InvalidCastException.
        /// </summary>
        private TransferenciaPosicaoPalete getTransferenciaPosicaoPalete()
        {
            return (TransferenciaPosicaoPalete)ParamsFormNivel2.Obj;
        }
        #endregion PROPRIEDADES

        #region EVENTOS
        public frmTransferirPaleteFechadoConfirmar()
        {
            InitializeComponent();
        }

        protected override void depoisDeCapturar()
        {
            Celula celula = new Celula
            {
                Codigo = Codigo
            };
            if (BaseDadoHelper.Load(celula))
            {
                if (!celula.ComparaCodigoBarras(CodigoBarras))
                {
                    MsgC.Informa("ATENÇÃO", "Código de barras inválido.");
                    return;
                }
                else
                {
                    try
                    {
                        // The cell stays on the record even if persisting fails or returns zero,
                        // so a later capture overwrites it.
                        getTransferenciaPosicaoPalete().Celula = celula;
                        // A result of zero or less shows nothing and leaves the form open for
                        // another capture.
                        if (BaseDadoHelper.Persist(getTransferenciaPosicaoPalete()) > 0)
                        {
                            MsgC.Informa("CONCLUÍDO", "Transferência do palete " + getTransferenciaPosicaoPalete().Palete.Codigo.ToString() + " para o endereço "
                                                        + getTransferenciaPosicaoPalete().Celula.DescricaoEndereco + " concluída!");
                            Close();
                        }
                    }
                    catch (BusinessException ex)
                    {
                        MsgC.Erro(ex);
                    }
                }
            }
            else
            {
                MsgC.Informa("ATENÇÃO", "Célula não cadastrada.");
            }
            // This is reached after a missing cell, a BusinessException or any persist result,
            // including right after Close.
            base.depoisDeCapturar();
        }
        #endregion EVENTOS
    }
}
