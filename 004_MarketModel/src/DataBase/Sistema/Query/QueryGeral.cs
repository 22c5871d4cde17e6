using System;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.SGDB;
using Market.Lib.Functions;

namespace Market.Model.DataBase.Sistema.Query {

    /// <summary>
    /// Queries do Sistema.
    /// </summary>
    public class QueryGeral {

        /// <summary>
        /// Testa a consulta passada por parametro no banco.
        /// </summary>
        /// <param name="sql">Sql.</param>
        /// <returns>se a consulta foi executada com sucesso.</returns>
        public bool TestSelect( string sql ) {
            using (DatabaseUtils.ExecuteDataTable( " select * from (" + sql + ") xxx limit 1", null )) {
                return true;
            }
        }

        /// <summary>
        /// Retorna a data do banco de dados.
        /// </summary>
        public DateTime DataBanco() {
            using (System.Data.DataTable dt = DatabaseUtils.ExecuteDataTable( "SELECT current_date as dt_banco", null )) {
                var data = DataTableHelper.GetDateTime( dt, 0, "dt_banco" );
                return data.Value;
            }
        }

        /// <summary>
        /// Retorna o nome do usuario atraves do codigo passado por parametro.
        /// </summary>
        /// <param name="codigo">Codigo do usuario.</param>
        /// <returns>Nome do usuario.</returns>
        public string NomeUsuario( int codigo ) {
            using (System.Data.DataTable dt = DatabaseUtils.ExecuteDataTable( "SELECT nm_usuario from sistema.tb_sys_usuario where cd_usuario = " + codigo.ToString(), null )) {
                return DataTableHelper.GetString( dt, 0, "nm_usuario" );
            }
        }
    }
}
