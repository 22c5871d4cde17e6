/*
 * Records and reads the receiving check of an inbound load, one row per product, through SQL
 * queries and functions in the wms schema. Insert, Persist and Update all go through one private
 * method: it validates the item and sends it to wms.fn_set_conferencia_cega. Delete calls
 * wms.fn_del_conferencia_cega. The static helpers report the quantity already counted for a
 * product, whether the load has cross-docking products, and which products still show a
 * difference. The last helper closes the check and maps the database's integer result to
 * TipoRetornoEncerramentoConferenciaCarga.
 */
using Market.Lib.Persistence.Database.SGDB;
using Market.Lib.Persistence.Database.Engine;
using System.Data;
using Market.Model.Entity;
using Market.Model.Entity.WMS.Recebimento;
using Market.Model.Entity.Estoque.Cadastro;
using Market.Lib.Functions;
using Market.Model.Entity.WMS.Recebimento.ConferenciaCega;
using Market.Model.Entity.Sistema.Acesso;

namespace Market.Model.Business.Entity.WMS.Recebimento
{
    public class BusinessCargaEntradaConferenciaItem : BaseBusinessEntity
    {
        /// <summary>
        /// Builds an unsaved item from the product's catalogue data. produto.TE must not be null,
        /// because both TipoUC (its Tipo) and DsTE (its ToString) are read from it. QE falls back
        /// to 1, and QD and QP fall back to 0, when the product leaves them null. For example, a
        /// product with QE null and QD 6 gives QE 1 and QD 6.
        /// </summary>
        public static CargaEntradaConferenciaItem CreateCargaEntradaConferenciaItem
        (CargaEntrada cargaEntrada, Produto produto)
        {
            CargaEntradaConferenciaItem result = new CargaEntradaConferenciaItem
            { CargaEntrada = cargaEntrada, CdProdutoDeposito = produto.Numero,
              Nome = produto.Nome, TipoUC = produto.TE.Tipo, DsTE = produto.TE.ToString(), QE = (produto.QE ?? 1),
              QD = (produto.QD ?? 0), QP = (produto.QP ?? 0)
            };
            return result;
        }

        /// <summary>
        /// Retorna a Qtd do produto que já foi conferido na carga;
        /// </summary>
        /// <param name="itemConferencia"></param>
        /// <param name="connection"></param>
        /// <returns></returns>
        public static decimal QtdProdutoConfererido(CargaEntradaConferenciaItem itemConferencia, IConnection connection)
        {
            // Filters by load code and product number. Both are nullable, and .Value throws
            // InvalidOperationException if either one is unset, so the item must already carry its
            // load and product.
            using (DataTable tableQtdProdutoConferido =
                executeDataTable(@"SELECT qt_unitario FROM wms.tb_carga_conferencia_item
                                                            where cd_carga = " + itemConferencia.CargaEntrada.Codigo.Value.ToString() + @" and
                                                                  nr_produto = " + itemConferencia.CdProdutoDeposito.Value.ToString()
                                  , connection))
            {
                // The returned value is the qt_unitario recorded for this load and product by
                // earlier saves through gravarObj.
                return DataTableHelper.GetDecimal(tableQtdProdutoConferido, "qt_unitario");
            }
        }

        /// <summary>
        /// Indica se carga tem produtos para crossdocking;
        /// </summary>
        /// <param name="carga"></param>
        /// <param name="connection"></param>
        /// <returns></returns>
        public static bool CargaComCrossDocking(int carga, IConnection connection)
        {
            // The decision rests entirely on wms.fn_is_carga_com_crossdocking. Its result is
            // aliased is_crossdocking so that GetBool can read it back by name.
            using (
                DataTable crossdocking =
                    executeDataTable(@"SELECT wms.fn_is_carga_com_crossdocking(" + carga.ToString() +
                                     ") as is_crossdocking ", connection))
            {
                return DataTableHelper.GetBool(crossdocking, "is_crossdocking");
            }
        }

        /// <summary>
        /// Retorna os itens que devem ser recontados;
        /// </summary>
        /// <param name="cdCarga"></param>
        /// <param name="connection"></param>
        /// <returns></returns>
        public static DataTable ListItensRecontagem(int cdCarga, IConnection connection)
        {
            // Keeps only products whose qt_diferenca in vw_carga_conferencia is not zero. It
            // returns one display column, ds_produto: the default barcode, ' - ', then the product
            // name, cast to dm_varchar70 and ordered by name. The DataTable is handed back
            // undisposed, so the caller owns it.
            return executeDataTable(@"select cast (produto.fn_get_codbarra_padrao(c.nr_produto) || ' - ' || p.nm_produto as public.dm_varchar70) as ds_produto
                                      from wms.vw_carga_conferencia c
                                           inner join produto.tb_produto p on (p.nr_produto = c.nr_produto)
                                      where c.cd_carga = " + cdCarga + @" and
                                            c.qt_diferenca <> 0
                                      order by p.nm_produto"
                                      , connection); 
        }

        /// <summary>
        /// Closes the check for the load in the name of usuario. Both Codigo values must be set
        /// before the call.
        /// </summary>
        public static TipoRetornoEncerramentoConferenciaCarga 
        EncerrarConferenciaCarga(CargaEntrada cargaEntrada, Usuario usuario, IConnection connection)
        {
            using (DataTable table =
                executeDataTable(@"select wms.fn_set_encerrar_conferencia_cega("
                                      + cargaEntrada.Codigo.Value.ToString() + @","
                                      + usuario.Codigo.Value.ToString() + @") as nr_retorno"
                                      , connection))
            {
                int retorno = DataTableHelper.GetInt(table, "nr_retorno");
                // The function's code is mapped to the enum: 0 becomes EncerradoSemProblemas and 1
                // becomes EncerradoComDivergencias. Any other value, such as 2 or -1, becomes
                // Nenhum.
                switch (retorno)
                {
                    case 0: return TipoRetornoEncerramentoConferenciaCarga.EncerradoSemProblemas;
                    case 1: return
                        TipoRetornoEncerramentoConferenciaCarga.EncerradoComDivergencias;
                    default: return TipoRetornoEncerramentoConferenciaCarga.Nenhum;
                }
            }
        }

        #region baseBusiness overrides
        /// <summary>
        /// Runs the base validation first, then the item rules. A Saldo of zero passes and only a
        /// negative one is rejected. Because Saldo is checked first, an item failing both rules
        /// reports the quantity message.
        /// </summary>
        public override void Validate(IBaseDado dado, TypeChange typeChange = TypeChange.None, IConnection connection = null)
        {
            base.Validate(dado);
            CargaEntradaConferenciaItem dadoEntity = (CargaEntradaConferenciaItem)dado;
            if (dadoEntity.Saldo < 0)
            {
                throw new BusinessException("Quantidade conferida deve ser maior ou igual a zero.");
            }
            if (dadoEntity.CargaEntrada == null)
            {
                throw new BusinessException("Atributo CargaEntrada é obrigatório.");
            }
        }

        /// <summary>
        /// Validates, then sends the whole item in one database call and returns its nr_retorno
        /// code. The operator and depot codes come from UsuarioLogado, not from the item, so a
        /// logged-in user with a depot must be set.
        /// </summary>
        private int gravarObj(IBaseDado dado, IConnection connection)
        {
            Validate(dado, TypeChange.None, connection);
            CargaEntradaConferenciaItem   dadoEntity = (CargaEntradaConferenciaItem)dado;
            int result;
            // QtUnitario.Value requires a quantity. DtMenorValidade becomes a quoted date literal
            // or the SQL keyword null, and Substituir becomes a boolean literal.
            DataTable table = executeDataTable("select wms.fn_set_conferencia_cega( "
                                        + dadoEntity.CargaEntrada.Codigo.ToString() + ","
                                        + dadoEntity.CdProdutoDeposito.ToString() + ","
                                        + DecimalHelper.FormatoValorBD(dadoEntity.QtUnitario.Value) + ","
                                        + ((dadoEntity.DtMenorValidade != null) ? DateTimeHelper.FormatoDataDBQuoted(dadoEntity.DtMenorValidade.Value) : " null ") + ","
                                        + ((dadoEntity.Substituir) ? "true " : "false") + ","
                                        + UsuarioLogado.Value.Codigo.Value.ToString() + ","
                                        + UsuarioLogado.Value.Deposito.Value.Codigo.ToString() + ") as nr_retorno"
                                        , connection);
            // The finally block disposes the DataTable even when reading nr_retorno throws. This
            // does by hand what the using blocks above do.
            try
            {
                result = DataTableHelper.GetInt(table, "nr_retorno");
            } finally 
            {
                if (table != null)
                {
                    table.Dispose();
                }
            }
            return result;
        }

        /// <summary>
        /// Insert, Persist and Update make the identical call to gravarObj, whichever operation the
        /// caller asked for. useTransaction, oldDado and pars do not affect the result.
        /// </summary>
        public override int Insert(IBaseDado dado, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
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

        /// <summary>
        /// Skips validation and identifies the row by load and product only. It returns the code
        /// from wms.fn_del_conferencia_cega.
        /// </summary>
        public override int Delete(IBaseDado dado, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            CargaEntradaConferenciaItem dadoEntity = (CargaEntradaConferenciaItem)dado;
            int result;
            DataTable Table = executeDataTable(@"select wms.fn_del_conferencia_cega( " + dadoEntity.CargaEntrada.Codigo.ToString() + "," +
                                                                       dadoEntity.CdProdutoDeposito.ToString() + " ) as nr_retorno", connection);
            try
            {
                result = DataTableHelper.GetInt(Table, "nr_retorno");
            }
            finally
            {
                if (Table != null)
                {
                    Table.Dispose();
                }
            }
            return result;
        }
        #endregion
    }
}
