/*
 * Loads the reduced EM view ordered by nm_em. Each true flag adds its code to an IN filter: depto
 * 0, secao 1, grupo 2, subgrupo 3. When no flag is set, no filter is applied.
 */
using System.Collections.Generic;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Entity.Estoque.EM;

namespace Market.Model.Business.Entity.Estoque.EM
{
    public class BusinessEMReduzida : BaseBusiness
    {
        public static List<EMReduzida> GetEMsReduzida(bool depto, bool secao, bool grupo, bool subgrupo, IConnection connection = null)
        {
            string sql = @" select * from produto.vw_em_reduzida ";

            string valores = (depto ? " 0," : "") + (secao ? "1," : "") + (grupo ? "2," : "") + (subgrupo ? "3," : "");

            if (valores != string.Empty)
            {
                // Drops the trailing comma: depto and grupo give " 0,2," and then " 0,2".
                valores = valores.Substring(0, valores.Length - 1);
                sql += "where tp_em in ( " + valores + ")";
            }

            sql += "order by nm_em";

            return LoadAllDB<EMReduzida>(sql, connection);
        }
    }
}
