/*
 * Runs cell-level inventory actions through wms database functions. Each call is tagged with the
 * logged-in user's code and runs on the caller's connection when one is given.
 */
using Market.Lib.Functions;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Entity;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Processo.Inventario;
using System.Data;

namespace Market.Model.Business.Entity.WMS.Processo.Inventario
{
    public class BusinessInventarioWMSCelula : BaseBusinessEntity
    {
        /// <summary>
        /// Always returns true once the call completes; a failure shows up only as an exception
        /// thrown out of executeNonQuery.
        /// </summary>
        public static bool EncerrarInventarioWMSCelula(InventarioWMS inventarioWMS, Celula celula, IConnection connection = null)
        {
            executeNonQuery("select wms.fn_set_finalizar_inventario_celula(" + inventarioWMS.Codigo.ToString() + "," + celula.Codigo.ToString() + "," + UsuarioLogado.Value.Codigo.ToString() + "  )", connection);
            return true;
        }

        public override int Delete(IBaseDado dado, IConnection connection = null, bool useTransaction = true, Lib.Persistence.Database.Engine.PersistParams pars = null)
        {
            InventarioWMSCelula iwmsc = (InventarioWMSCelula)dado;
            // Replaces the base delete with a call to wms.fn_del_inventario_celula, keyed by
            // inventory and cell codes, and returns the change count the function reports.
            using (DataTable dt = executeDataTable("select wms.fn_del_inventario_celula(" + iwmsc.InventarioWMS.Codigo + "," + iwmsc.Celula.Codigo + ", " + UsuarioLogado.Value.Codigo.Value + ") as nr_alteracoes", connection))
            {
                return DataTableHelper.GetInt(dt, "nr_alteracoes");
            }
        }
    }
}
