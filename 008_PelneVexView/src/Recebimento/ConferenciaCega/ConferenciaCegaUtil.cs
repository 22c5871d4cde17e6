/*
 * Closes the blind count of an inbound load after the user confirms that every item was counted.
 * It shows a message based on the closing result and reports whether any closing result came back.
 * The business layer does the closing and the cross-docking check on the connection the caller
 * passes in, and the logged-in user is recorded as the one who closed it.
 */
using Market.Base.Forms.Componentes.Button.Repository;
using Market.Base.Forms.Componentes.SELRANEX;
using Market.Base.Forms.Functions;
using Market.Lib.Persistence.Database;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Business.Entity.WMS.Cadastro;
using Market.Model.Business.Entity.WMS.Recebimento;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Recebimento;
using Market.Model.Entity.WMS.Recebimento.CrossDocking;

namespace PelneVex.View.Recebimento.ConferenciaCega
{
    public static class ConferenciaCegaUtil
    {
        /// <summary>
        /// Encerrar a conferência de carga e liberar portaria
        /// </summary>
        /// <param name="cargaEntrada"></param>
        /// <returns>Retorna true caso tenha sido bem sucedido ao liberar as devidas portarias da carga</returns>
        public static bool EncerrarConferenciaCarga(CargaEntrada cargaEntrada, IConnection connection)
        {
            // If the user answers "NÃO", nothing is closed and the method returns false.
            if (MsgC.Confirmar("CONFIRMAÇÃO", "Todos os itens da carga foram contados?", "SIM", "NÃO", RepositoryMButton.TipoBtn.Confirmar, RepositoryMButton.TipoBtn.Cancelar))
            {
                // Nenhum means no closing happened. It stays that way when the business call
                // throws.
                TipoRetornoEncerramentoConferenciaCarga result = TipoRetornoEncerramentoConferenciaCarga.Nenhum;

                try
                {
                    result = BusinessCargaEntradaConferenciaItem.EncerrarConferenciaCarga(cargaEntrada, UsuarioLogado.Value, connection);

                    if (result == TipoRetornoEncerramentoConferenciaCarga.EncerradoSemProblemas)
                    {
                        // The cross-docking check runs only after a clean close, and its answer
                        // only picks which release message to show.
                        if (BusinessCargaEntradaConferenciaItem.CargaComCrossDocking(cargaEntrada.Codigo.Value, connection))
                        {
                            MsgC.Informa("LIBERADO", "CARGA LIBERADA! Esta carga possui Cross-Docking, encaminhe seus itens para esta área.");
                        }
                        else
                        {
                            MsgC.Informa("LIBERADO", "CARGA LIBERADA! Seus itens já podem ser encaminhados para o endereçamento.");
                        }
                    }
                    else if (result == TipoRetornoEncerramentoConferenciaCarga.EncerradoComDivergencias)
                    {
                        // A close with divergences still counts as a result, so the method returns
                        // true here even though storage is not released.
                        MsgC.Alerta("ATENÇÃO", "CARGA COM DIVERGÊNCIAS! Seu armazenamento NÃO está liberado, aguarde a análise do responsável.");
                    }
                }
                catch (Market.Model.Business.BusinessException ex)
                {
                    // Business exceptions are shown to the user and not rethrown. Any other
                    // exception type reaches the caller.
                    MsgC.Erro(ex);
                }

                // Any result other than Nenhum gives true. For example, a close with divergences
                // returns true. If the cross-docking check throws after a clean close, result is
                // already set, so the method still returns true.
                return result != TipoRetornoEncerramentoConferenciaCarga.Nenhum;
            }

            return false;
        }
    }
}
