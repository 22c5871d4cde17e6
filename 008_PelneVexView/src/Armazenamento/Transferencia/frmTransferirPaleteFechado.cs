/*
 * Starts a full-pallet transfer from a scanned pallet barcode. After capture, the pallet is loaded
 * by code and the scanned barcode is checked against it. The operator is then asked to confirm.
 * The business layer builds a transfer record of the type held in TipoTransferenciaPosicao for the
 * logged-in user, and that record goes to the confirmation screen. Subclasses choose the transfer
 * type in antesDeCapturar.
 */
using Market.Base.Forms.Functions.Forms;
using Market.Base.Forms.ViewCollector;
using Market.Model.Business.Entity.WMS.Armazenamento.Transferencia;
using Market.Model.Entity;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Armazenamento.Transferencia;
using Market.Model.Entity.WMS.Cadastro;
using Market.Base.Forms.Functions;
using PelneVex.Controller;
using System.Windows.Forms;
using Market.Model.Business;

namespace PelneVex.View.Armazenamento.Transferencia
{
    public partial class frmTransferirPaleteFechado : frmBaseCollectorCapturaCdBarra
    {
        #region PROPRIEDADES
        /// <summary>
        /// This class never sets the value itself, so a subclass or caller has to fill it before a
        /// capture is processed.
        /// </summary>
        public TipoTransferenciaPosicao TipoTransferenciaPosicao { get; set; }
        #endregion PROPRIEDADES

        #region EVENTOS
        public frmTransferirPaleteFechado()
        {
            InitializeComponent();
        }

        protected override void depoisDeCapturar()
        {
            Palete palete = new Palete
            {
                Codigo = Codigo
            };
            if (BaseDadoHelper.Load(palete))
            {
                // A barcode that does not match the loaded pallet returns early and skips
                // base.depoisDeCapturar.
                if (!palete.ComparaCodigoBarras(CodigoBarras))
                {
                    MsgC.Informa("ATENÇÃO", "Código de barras inválido.");
                    return;
                }
                else
                {
                    if (MsgC.Confirmar("CONFIRMAR", "Iniciar processo de transferência de todo o palete " + palete.Codigo.ToString() + "?"))
                    {
                        TransferenciaPosicaoPalete tPos = null;
                        try
                        {
                            // On a BusinessException the error is shown and tPos stays null, so
                            // the check below ends the flow.
                            tPos = BusinessTransferenciaPosicaoPalete.GetTransferenciaPosicaoPalete(TipoTransferenciaPosicao, palete, UsuarioLogado.Value);
                        }
                        catch (BusinessException ex)
                        {
                            MsgC.Erro(ex);
                        }

                        // A missing record, or one without a TransferenciaPosicao, ends the flow
                        // without a further message.
                        if (tPos == null || tPos.TransferenciaPosicao == null)
                        {
                            return;
                        }
                        else if (MWMS.ShowFrm.ConfirmarTransferenciaPalete(tPos).Tipo != TipoRetornoColetor.Voltar)
                        {
                            // The form closes only when the confirmation screen returns something
                            // other than Voltar; in both cases execution goes on to
                            // base.depoisDeCapturar.
                            Close();
                        }
                    }
                    else
                    {
                        // Declining the confirmation also skips base.depoisDeCapturar.
                        return;
                    }
                }
            }
            else
            {
                // Of the early outcomes, only this not-registered path continues to the base call.
                MsgC.Informa("ATENÇÃO", "Palete não cadastrado.");
            }
            base.depoisDeCapturar();
        }
        #endregion EVENTOS
    }
}
