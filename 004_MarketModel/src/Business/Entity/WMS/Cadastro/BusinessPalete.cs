using Market.Model.Entity;
using System.Data;
using Market.Model.Entity.WMS.Cadastro;
using Market.Lib.Persistence.Database.SGDB;
using Market.Lib.Functions;

namespace Market.Model.Business.Entity.WMS.Cadastro
{
    public class BusinessPalete : BaseBusinessEntity
    {

        /// <summary>
        /// Gets a new pallet code from the database function wms.fn_get_novo_palete, assigns it and
        /// loads the Palete. The result of Load(true) is not checked before the object is returned.
        /// </summary>
        public static Palete getNovoPalete(IConnection connection)
        {
            Palete palete = new Palete();
            using (DataTable dt = executeDataTable("select wms.fn_get_novo_palete() as cd_palete", connection))
            {
                palete.Codigo = DataTableHelper.GetInt64(dt, "cd_palete");
                palete.Load(true);
            }
            return palete;
        }


    }

}
