/*
 * Keeps each user's default depot by recency. In wms.tb_usuario_deposito, the linked depot with
 * the latest dh_ultimo_login counts as the default, and setting a default just stamps that link
 * with the current time.
 */
using Market.Model.Entity.Sistema.Acesso;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.SGDB;
using Market.Lib.Functions;

namespace Market.Model.Business.Entity.Sistema.Acesso
{
    public class BusinessUsuario : BaseBusinessEntity
    {        
        /// <summary>
        /// Sorts the user's depot links by last login, newest first, treating a null time as
        /// 2001-01-01 so never-used links sort last, and keeps the top one. A cd_deposito of zero
        /// or less is returned as null. Example: links to depot 3 (logged in yesterday) and depot 5
        /// (null) return 3.
        /// </summary>
        public static int? GetCdDepositoPadraoUsuario(int cdUsuario)
        {
            using ( System.Data.DataTable dt = BaseBusiness.executeDataTable( "SELECT cd_deposito\r\n" +
                                                                  "                                                            FROM wms.tb_usuario_deposito \r\n" +
                                                                  "                                                            where cd_usuario = " + cdUsuario.ToString()  + "\r\n" +
                                                                  "                                                            order by coalesce( dh_ultimo_login, cast( '2001-01-01' as public.dm_data )  ) desc\r\n" + 
                                                                  "                                                            limit 1" ) )
            {
                if (DataTableHelper.GetInt(dt, "cd_deposito") > 0)
                {
                    return DataTableHelper.GetInt(dt, "cd_deposito");
                }
            }

            return null;
        }

        /// <summary>
        /// Only updates an existing user–depot link. If the user has no link to cdDeposito, no row
        /// changes, and the discarded result means the caller is not told.
        /// </summary>
        public static void SetCdDepositoPadraoUsuario ( int cdUsuario, int cdDeposito )
        {
            BaseBusiness.executeNonQuery(   "update wms.tb_usuario_deposito set dh_ultimo_login = current_timestamp where cd_usuario = " + cdUsuario.ToString() + " and cd_deposito = " + cdDeposito.ToString() );            
        }
    }
}
