using Market.Base.Forms.Componentes.Button.Repository;
using Market.Base.Forms.Componentes.Grid;
using Market.Base.Forms.Componentes.SELRANEX;
using Market.Base.Forms.Functions;
using Market.Lib.Persistence.Database;
using Market.Lib.Persistence.Database.Args;
using Market.Lib.Persistence.Database.ConnectionObject;
using Market.Lib.Persistence.Database.CustomClass;
using Market.Lib.Persistence.Database.CustomOperators;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Business.Base;
using Market.Model.Business.Constants;
using Market.Model.Business.Entity.WMS.Base.Item;
using Market.Model.Business.Entity.WMS.Cadastro;
using Market.Model.Business.Entity.WMS.Recebimento;
using Market.Model.Databinding;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Recebimento;
using Market.Model.Entity.WMS.Recebimento.CrossDocking;
using Market.Model.Entity.WMS.Recebimento.Validar;
using Market.Model.Entity.WMS.Recebimento.ValidarDivergencia;

namespace PelneVex.View.Recebimento.ConferenciaCega
{
    /// <summary>
    /// Helper shared by the blind count screens to close an inbound load count and tell the worker
    /// the outcome.
    /// </summary>
    public static class ConferenciaCegaUtil
    {
        /// <summary>
        /// Encerrar a conferência de carga e liberar portaria
        /// </summary>
        /// <param name="cargaEntrada"></param>
        /// <returns>Retorna true caso tenha sido bem sucedido ao liberar as devidas portarias da carga</returns>
        public static bool EncerrarConferenciaCarga(CargaEntrada cargaEntrada, IConnection connection)
        {
            // Answering NO returns false without touching the load, the same value as a failed
            // closure.
            if (MsgC.Confirmar("CONFIRMAÇÃO", "Todos os itens da carga foram contados?", "SIM", "NÃO", RepositoryMButton.TipoBtn.ENTER, RepositoryMButton.TipoBtn.CANCEL))
            {
                // Stays NENHUMA_VALIDACAO if the business call throws, which makes the method
                // return false.
                TipoRetornoEncerramentoConferenciaCarga result = TipoRetornoEncerramentoConferenciaCarga.NENHUMA_VALIDACAO;

                try
                {
                    result = BusinessCargaEntradaConferenciaItem.EncerrarConferenciaCarga(cargaEntrada, UsuarioLogado.Value, connection);

                    if (result == TipoRetornoEncerramentoConferenciaCarga.ARMAZENAMENTO_LIBERADO)
                    {
                        // Only a released load is checked for cross-docking, so the worker is sent
                        // to that area instead of to addressing.
                        if (BusinessCargaEntradaConferenciaItem.CargaComCrossDocking(cargaEntrada.Codigo.Value, connection))
                        {
                            MsgC.Informa("LIBERADO", "CARGA LIBERADA! Esta carga possui Cross-Docking, encaminhe seus itens para esta área.");
                        }
                        else
                        {
                            MsgC.Informa("LIBERADO", "CARGA LIBERADA! Seus itens já podem ser encaminhados para o endereçamento.");
                        }
                    }
                    else if (result == TipoRetornoEncerramentoConferenciaCarga.ARMAZENAMENTO_BLOQUEADO)
                    {
                        MsgC.Alerta("ATENÇÃO", "CARGA COM DIVERGÊNCIAS! Seu armazenamento NÃO está liberado, aguarde a análise do responsável.");
                    }
                }
                catch (Market.Model.Business.BusinessException ex)
                {
                    MsgC.Erro(ex);
                }

                // A blocked load with discrepancies still counts as closed and returns true; only
                // an unvalidated result or an error returns false.
                return result != TipoRetornoEncerramentoConferenciaCarga.NENHUMA_VALIDACAO;
            }

            return false;
        }
    }
}
