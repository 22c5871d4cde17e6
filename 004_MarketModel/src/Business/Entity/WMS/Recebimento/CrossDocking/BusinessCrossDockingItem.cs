/*
 * Handles the cross-docking items of an inbound load. It builds items from a product, reads
 * pending quantities from the view wms.vw_carga_crossdocking, and saves items through the database
 * function wms.fn_set_crossdocking_produto. CreateCrossDockingItem copies product packaging data
 * into a new item, and Validate checks the required links and quantity. Insert, Update and Persist
 * all go through gravarObj, which validates and then sends the item. Deletion is refused, and the
 * two reading methods query without writing.
 */
using System.Linq;
using Market.Model.Entity;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Recebimento;
using Market.Model.Entity.WMS.Recebimento.CrossDocking;
using Market.Lib.Persistence.Database.SGDB;
using System.Data;
using Market.Model.Business.Entity.Estoque.Cadastro;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Functions;

namespace Market.Model.Business.Entity.WMS.Recebimento.CrossDocking
{
    public class BusinessCrossDockingItem : BaseBusinessEntity
    {
        public static CrossDockingItem CreateCrossDockingItem(CargaEntrada cargaEntrada, Palete palete, Destino destino, Market.Model.Entity.Estoque.Cadastro.Produto produto)
        {
            // Missing packaging values get defaults: QE becomes 1, and QD and QP become 0, so a
            // product with no QE counts as one unit per package. produto.TE must be non-null,
            // since both TipoUC and DsTE read from it.
            CrossDockingItem result = new CrossDockingItem
            {
                CargaEntrada           = cargaEntrada,
                Palete                 = palete,
                Destino                = destino,
                CdProdutoDeposito      = produto.Numero,
                Nome                   = produto.Nome,
                Derivado               = produto.Derivado,
                TipoUC                 = produto.TE.Tipo,
                DsTE                   = produto.TE.ToString(),
                QE                     = (produto.QE == null) ? 1 : produto.QE.Value,
                QD                     = (produto.QD == null) ? 0 : produto.QD.Value,
                QP                     = (produto.QP == null) ? 0 : produto.QP.Value
            };
            return result;
        }

        public static decimal GetQtdPendenteCrossDocking(CrossDockingItem crossDockingItem)
        {
            // Sums qt_pendente over every view row for the load, product and destination base. All
            // three codes need values, because .Value is read on each.
            using (DataTable dt = executeDataTable(@"SELECT sum(qt_pendente) as qt_pendente
                                                            FROM wms.vw_carga_crossdocking
                                                            where cd_carga = " + crossDockingItem.CargaEntrada.Codigo.Value + @" and
                                                                  nr_produto = " + crossDockingItem.CdProdutoDeposito.Value + @" and
                                                                  cd_base_destino = " + crossDockingItem.Destino.Codigo.Value))
            {
                return DataTableHelper.GetDecimal(dt, "qt_pendente");
            }
        }

        public static DataTable ListItensCrossDockingPendenteDestino(int cdCarga, int cdDestino, IConnection connection)
        {
            // The qtd label prints whole quantities without decimals and others through the dm_qtd
            // domain. For example, 5.000 equals its trunc 5 and gives "Qt.5", while 2.5 differs
            // from its trunc 2 and goes through the cast. ds joins the default barcode with the
            // product name. Every row with qt_pendente other than zero is listed, negatives
            // included, ordered by name, and the returned DataTable is left for the caller to
            // dispose.
            return executeDataTable(@"select CAST ('Qt.' || case
                                                                  when trunc(c.qt_pendente) = c.qt_pendente then cast (trunc(c.qt_pendente) as public.dm_varchar200)
                                                                  else cast (cast (c.qt_pendente as public.dm_qtd) as public.dm_varchar200)
                                                                end as public.dm_varchar200) as qtd,
                                               cast (produto.fn_get_codbarra_padrao(c.nr_produto) || ' - ' || p.nm_produto as public.dm_varchar100) as ds
                                        from wms.vw_carga_crossdocking c
                                             inner join produto.tb_produto p on (p.nr_produto = c.nr_produto)
                                        where c.qt_pendente <> 0
                                                    and c.cd_carga = " + cdCarga + @" 
                                                    and c.cd_base_destino = " + cdDestino + @"
                                        order by p.nm_produto", connection);
        }

        public override void Validate(IBaseDado dado, TypeChange typeChange = TypeChange.None, IConnection connection = null)
        {
            CrossDockingItem item = (CrossDockingItem)dado;
            if (item.CdProdutoDeposito == null) throw new BusinessException("Atributo CdProdutoDeposito obrigatório.");
            if (item.Destino           == null) throw new BusinessException("Atributo Destino é obrigatório.");
            if (item.CargaEntrada      == null) throw new BusinessException("Atributo CargaEntrada é obrigatório.");
            // Only null is rejected for QtUnitario, so zero or negative quantities pass. Palete is
            // not checked here, yet gravarObj reads Palete.Codigo.Value, so callers must set it.
            // base.Validate is not called.
            if (item.QtUnitario        == null) throw new BusinessException("Atributo QtUnitario é obrigatório.");
        }

        private int gravarObj(IBaseDado dado, IConnection connection)
        {
            // Validation runs on the caller's connection before the cast and the save.
            Validate(dado, TypeChange.None, connection);

            CrossDockingItem itemCrossdocking = (CrossDockingItem)dado;

            // The arguments go in the order load, product, destination, quantity, pallet, user
            // code, and the nr_retorno column is returned as it comes back.
            using (DataTable dt = executeDataTable("select wms.fn_set_crossdocking_produto( " + itemCrossdocking.CargaEntrada.Codigo.Value + "," +
                                                                                               itemCrossdocking.CdProdutoDeposito.Value + "," +
                                                                                               itemCrossdocking.Destino.Codigo.Value + "," +
                                                                                               DecimalHelper.FormatoValorBD(itemCrossdocking.QtUnitario.Value) + "," +
                                                                                               itemCrossdocking.Palete.Codigo.Value + "," +
                                                                                               itemCrossdocking.CodigoUsuarioGravacao + ") as nr_retorno",
                                                        connection))
            {
                return DataTableHelper.GetInt(dt, "nr_retorno");
            }
        }
        public override int Insert(IBaseDado dado, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
           // All three save paths are identical, so the choice between insert and update is left
           // to the database function.
           return gravarObj(dado, connection);
        }
        public override int Persist(IBaseDado dado, IConnection connection = null, bool useTransaction = true, IBaseDado oldDado = null, PersistParams pars = null)
        {
            return gravarObj(dado, connection);
        }
        public override int Update(IBaseDado dado, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            return gravarObj(dado, connection);
        }
        public override int Delete(IBaseDado dado, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            // Deleting throws a BusinessException for any item passed in.
            throw new BusinessException("Ação inválida para o objeto responsável pro processar o crossdocking");
        }
    }
}
