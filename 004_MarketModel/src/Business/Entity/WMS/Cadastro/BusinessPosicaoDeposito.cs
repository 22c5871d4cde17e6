/*
 * Resolves a depósito position code to its concrete type. It reads tp_posicao_deposito and loads
 * the matching entity by the same code. A position counts as found only when loading leaves its
 * Digito set.
 */
using Market.Model.Entity;
using System.Data;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Entity.WMS.Cadastro;
using Market.Lib.Functions;

namespace Market.Model.Business.Entity.WMS.Cadastro
{
    public class BusinessPosicaoDeposito : BaseBusiness
    {

        public static PosicaoDeposito getPosicaoDeposito(long cdPosicaoDeposito, IConnection connection = null)
        {
            PosicaoDeposito pos = null;
            using (DataTable dt = executeDataTable("select tp_posicao_deposito from wms.tb_posicao_deposito where cd_posicao_deposito =  " + cdPosicaoDeposito, connection))
            {
                // Type 0 maps to Celula, 1 to Palete and 2 to Caixa. For example, a row with
                // tp_posicao_deposito 2 yields a loaded Caixa.
                switch (DataTableHelper.GetInt(dt, "tp_posicao_deposito"))
                {
                    case 0:
                        pos = new Celula();
                        pos.Codigo = cdPosicaoDeposito;
                        pos.Load(true);
                        break;

                    case 2:
                        pos = new Caixa();
                        pos.Codigo = cdPosicaoDeposito;
                        pos.Load(true);
                        break;

                    case 1:
                        pos = new Palete();
                        pos.Codigo = cdPosicaoDeposito;
                        pos.Load(true);
                        break;
                }
            }
            // A loaded position whose Digito is still unset is treated as not found, and null is
            // returned.
            if (!pos.Digito.HasValue)
                return null;
            else
                return pos;
        }


    }

}
