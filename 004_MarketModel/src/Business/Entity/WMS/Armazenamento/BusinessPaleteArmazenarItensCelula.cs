/*
 * Handles the items that a pallet stores into a cell, again through wms database functions.
 * GetCelulaItens lists the items for a cell and pallet pair. GetCdPaleteCelula finds the pallet
 * whose upper position is a given cell, and VincularPaleteVazioCelula links an empty pallet to a
 * cell. Update stores one item: it uses the box function when CdCaixa is positive and the product
 * function otherwise. Load, Insert, Delete and Persist throw BusinessException.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Market.Lib.Functions;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Entity;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Armazenamento;

namespace Market.Model.Business.Entity.WMS.Armazenamento
{
    public class BusinessPaleteArmazenarItensCelula : BaseBusinessEntity
    {
        /// <summary>
        /// The database function takes the cell code first and the pallet code second, which is the
        /// reverse of this method's parameter order.
        /// </summary>
        public static List<Model.Entity.WMS.Armazenamento.PaleteArmazenarItensCelula> GetCelulaItens(long cdPalete, long cdCelula, IConnection connection = null)
        {
            return LoadAllDB<Model.Entity.WMS.Armazenamento.PaleteArmazenarItensCelula>(
                    @"select * from wms.fn_get_armazenar_palete_celula_itens(" + cdCelula.ToString() + @" , " + cdPalete.ToString() + @" ) ",
                    connection);
        }

        /// <summary>
        /// Returns the cd_posicao_deposito of the pallet row whose cd_posicao_deposito_superior
        /// equals the cell's code, or null when the query returns no rows. The cell's Codigo must
        /// be set.
        /// </summary>
        public static long? GetCdPaleteCelula(Model.Entity.WMS.Cadastro.Celula celula, IConnection connection = null)
        {

            using (DataTable vTable = executeDataTable(@"select cd_posicao_deposito from wms.tb_palete 
                                                            where cd_posicao_deposito_superior = " + celula.Codigo.Value.ToString(), connection))
            {
                if (DataTableHelper.Vazio(vTable))
                   return null;

                return DataTableHelper.GetInt64(vTable, "cd_posicao_deposito");
            }
        }

        /// <summary>
        /// Pallet and cell codes are cast to public.dm_bigint to match the function's parameter
        /// types, while the user code is passed as is. The result is the is_vinculado flag returned
        /// by the database.
        /// </summary>
        public static Boolean VincularPaleteVazioCelula(Model.Entity.WMS.Cadastro.Celula celula, Model.Entity.WMS.Cadastro.Palete palete, Usuario usuario, IConnection connection = null)
        {
            using (DataTable vTable = executeDataTable(@"select wms.fn_set_vinculo_palete_vazio_celula(cast( " + palete.Codigo.Value.ToString() +
                @" as public.dm_bigint) ,cast( " + celula.Codigo.Value.ToString() + 
                @" as public.dm_bigint) ," + usuario.Codigo.Value.ToString() +
                @") as is_vinculado", connection))
            {
                return DataTableHelper.GetBool(vTable, "is_vinculado");
            }
        }

        public override bool Load(IBaseDado dado, IConnection connection = null, bool filterOnlyPK = true, Market.Lib.Persistence.Database.Engine.LoaderParams pars = null)
        {
            throw new BusinessException("Comando não disponível nesse tipo de objeto");
        }

        /// <summary>
        /// Returns the change count reported by the chosen database function, or 0 when that
        /// function returns no rows. The acting user is always taken from UsuarioLogado, not from
        /// the item.
        /// </summary>
        public override int Update(IBaseDado dado, IConnection connection = null, bool useTransaction = true, Market.Lib.Persistence.Database.Engine.PersistParams pars = null)
        {
            Model.Entity.WMS.Armazenamento.PaleteArmazenarItensCelula vItemOrigem = (Model.Entity.WMS.Armazenamento.PaleteArmazenarItensCelula)dado;
            // A positive CdCaixa means a whole box is being stored. Otherwise the item is a loose
            // product with lot and quantity; for example, CdCaixa 0 goes to
            // fn_set_armazenar_palete_produto.
            if (vItemOrigem.CdCaixa > 0)
            {
                // A null CdPaleteDestino is written as SQL null, leaving the database function to
                // decide the destination pallet.
                using (DataTable vTable = executeDataTable(@"select wms.fn_set_armazenar_palete_caixa (" + vItemOrigem.CdPalete +
                      @", " + vItemOrigem.CdCelula +
                      @", " + (vItemOrigem.CdPaleteDestino == null ? " null " : vItemOrigem.CdPaleteDestino.ToString()) +
                      @", " + vItemOrigem.CdCaixa +
                      @"," + UsuarioLogado.Value.Codigo + @") as nr_alterados", connection
                                    )
                          )
                {
                    if (!DataTableHelper.Vazio(vTable))
                        return DataTableHelper.GetInt(vTable, "nr_alterados");
                }
            }
            else
                using (DataTable vTable = executeDataTable(@"select wms.fn_set_armazenar_palete_produto (" + vItemOrigem.CdPalete +
                                   @", " + vItemOrigem.CdCelula +
                                   @", " + (vItemOrigem.CdPaleteDestino == null ? " null " : vItemOrigem.CdPaleteDestino.ToString()) +
                                   @", " + vItemOrigem.CdProdutoDeposito +
                                   @", wms.fn_get_cd_lote_deposito_add (" + (vItemOrigem.DtValidade == null ? " null " : DateTimeHelper.FormatoDataDBQuoted(vItemOrigem.DtValidade.Value)) +
                                       @"," + StringHelper.QuotedStr(vItemOrigem.LoteFornecedor) + @") " +
                                   @"," + DecimalHelper.FormatoValorBD(vItemOrigem.Saldo) +
                                   @"," + UsuarioLogado.Value.Codigo + @") as nr_alterados", connection
                             )
                       )
                {
                    if (!DataTableHelper.Vazio(vTable))
                        return DataTableHelper.GetInt(vTable, "nr_alterados");

                }
            // Reached only when the chosen function returned an empty table.
            return 0;
        }

        public override int Insert(IBaseDado dado, IConnection connection = null, bool useTransaction = true, Market.Lib.Persistence.Database.Engine.PersistParams pars = null)
        {
            throw new BusinessException("Comando não disponível nesse tipo de objeto");
        }

        public override int Delete(IBaseDado dado, IConnection connection = null, bool useTransaction = true, Market.Lib.Persistence.Database.Engine.PersistParams pars = null)
        {
            throw new BusinessException("Comando não disponível nesse tipo de objeto");
        }

        public override int Persist(IBaseDado dado
                                   , IConnection connection = null
                                   , bool useTransaction = true
                                   , IBaseDado oldDado = null
                                   , Market.Lib.Persistence.Database.Engine.PersistParams pars = null)
        {
            throw new BusinessException("Comando não disponível nesse tipo de objeto");
        }
    }
}
