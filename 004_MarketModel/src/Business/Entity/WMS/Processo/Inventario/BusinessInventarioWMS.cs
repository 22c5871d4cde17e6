/*
 * Wraps inventory routines kept in the database's wms schema. Each static method builds a select
 * that calls one wms function, splices integer codes into the SQL text, and reads back the single
 * column it aliases. GetNovoInventarioAjuste and GetNovoInventarioSetor return an inventory code,
 * GerarAjusteSaldoERP returns an adjustment quantity for one product, and FinalizarInventario runs
 * its call without reading a result. GetInventarioWMS_Celula turns the returned code into a loaded
 * InventarioWMS or null. No state is kept between calls, and each one runs its own query through
 * the base class helpers.
 */
using Market.Lib.Functions;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Entity;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Processo.Inventario;
using System.Data;

namespace Market.Model.Business.Entity.WMS.Processo.Inventario
{
    public class BusinessInventarioWMS : BaseBusinessEntity
    {
        public static int GetNovoInventarioAjuste(Deposito deposito, Usuario usuario)
        {
            int result = 0;
            try
            {
                // Codigo.Value on both arguments needs the codes already assigned; an empty Codigo
                // fails here, before any SQL is sent.
                using (DataTable dt = executeDataTable("select wms.fn_get_cd_inventario_ajuste( " + deposito.Codigo.Value + "," + usuario.Codigo.Value + " ) as cd_inventario"))
                {
                    result = DataTableHelper.GetInt(dt, "cd_inventario");
                }
            }
            catch (BusinessException ex)
            {
                throw ex;
            }
            return result;
        }

        public static decimal GerarAjusteSaldoERP(int cdInventario, int cdProdutoDeposito)
        {
            using (DataTable dt = executeDataTable("select wms.fn_set_inventario_ajuste( " + cdInventario.ToString() + "," + cdProdutoDeposito.ToString() + " ) as qt_acerto"))
            {
                return DataTableHelper.GetDecimal(dt, "qt_acerto");
            }
        }

        public static void FinalizarInventario(int cdInventario, int cdUsuario)
        {
            // Runs through executeNonQuery, so whatever the function returns is discarded.
            executeNonQuery("select wms.fn_set_finalizar_inventario(" + cdInventario.ToString() + "," + cdUsuario.ToString() + ")");
        }

        public static int GetNovoInventarioSetor(Setor setor, Usuario usuario)
        {
            using (DataTable dt = executeDataTable("select wms.fn_get_novo_cd_inventario_setor( " + setor.Codigo.Value + "," + usuario.Codigo.Value + " ) as cd_inventario"))
            {
                return DataTableHelper.GetInt(dt, "cd_inventario");
            }
        }

        public static InventarioWMS GetInventarioWMS_Celula(long cdCelula, bool criarNovoCasoNaoExista, int cdUsuarioDeposito)
        {
            // The boolean becomes the SQL literal true or false, and the database function
            // receives it along with the cell and user codes.
            using (DataTable dt = executeDataTable("select wms.fn_get_cd_inventario_celula ( " + cdCelula.ToString() + "," + (criarNovoCasoNaoExista ? "true" : "false") + ", " + cdUsuarioDeposito.ToString() + ") as cd_inventario"))
            {
                InventarioWMS inventario = new InventarioWMS();
                inventario.Codigo = DataTableHelper.GetInt(dt, "cd_inventario");
                // A null code is read as 0, so both a missing code and a non-positive code take
                // the null branch.
                if ((inventario.Codigo ?? 0) > 0)
                {
                    // Only a positive code reaches Load, which runs with LoadDetails set.
                    if (inventario.Load(true, null, new LoaderParams(){ LoadDetails = true }))
                    {
                        return inventario;
                    }
                }
                else
                    return null;
            }
            // Reached when Load returns false for a positive code.
            return null;
        }

    }

}
