/*
 * Closes the loading of an outbound cargo. It asks the operator to confirm, then passes the cargo
 * and the logged-in user to BusinessCargaSaida and shows the outcome. The result is true only when
 * the operator agreed and the business call reported success. Every other path returns false.
 */
using System;
using Market.Base.Forms.Functions;
using Market.Model.Entity.WMS.Expedicao;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Business.Entity.WMS.Expedicao;
using Market.Model.Business;
using Market.Model.Entity.Sistema.Acesso;

namespace PelneVex.View.Expedicao
{
    public class ExpedicaoUtil
    {
        public static bool EncerrarEmbarqueCarga(CargaSaida carga)
        {
            // If the operator declines, the method returns false before any business call is made.
            if (!MsgC.Confirmar("ENCERRAR?", "Encerrar o embarque da carga '" + carga.Codigo.ToString() + "-" + carga.Descricao + "' ?",
                "SIM", "NÃO", Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar, Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Voltar))
            {
                return false;
            }
            try
            {
                // A false result without an exception shows no message and falls through to return
                // false.
                if (BusinessCargaSaida.EncerrarEmbarqueCarga(carga, UsuarioLogado.Value))
                {
                    MsgC.Informa("ENCERRADO", "Embarque da carga '" + carga.Codigo.ToString() + "-" + carga.Descricao + "' encerrado.");
                    return true;
                }
            }
            catch (BusinessException bex)
            {
                // A business-rule failure shows its own message, while any other exception is
                // reported with its raw message appended.
                MsgC.Erro(bex);
            }
            catch (Exception ex)
            {
                MsgC.Erro("ERRO", "Não foi possível encerrar o palete. Msg.Original: " + ex.Message);
            }
            return false;
        }
    }
}
