/*
 * Handles putaway of received products into depot positions, using wms-schema queries and database
 * functions. CreateSaldoDepositoEnderecar prepares an entity whose Saldo starts at the product's
 * pending quantity for a load. Validate then checks the target position's situation and requires a
 * positive Saldo. Every save override goes through gravarObj, which calls
 * wms.fn_set_enderecamento_produto, while Delete always throws. Static helpers read the quantity
 * already stored at a position and lot, remove one addressed item or a whole pallet, test whether
 * a pallet is full, and close the load's putaway.
 */
using System;
using System.Data;
using Market.Lib.Persistence.Database.SGDB;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Functions;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Recebimento;
using Market.Model.Entity.WMS.Recebimento.Enderecamento;
using Market.Model.Business.Entity.WMS.Cadastro;
using Market.Model.Entity;
using Market.Model.Entity.Sistema.Acesso;

namespace Market.Model.Business.Entity.WMS.Recebimento.Enderecamento
{
    public class BusinessSaldoDepositoEnderecar : BaseBusinessEntity
    {
        /// <summary>
        /// Reads the product's depot data and the load's pending figures in one query. It then
        /// fills the key fields from the arguments, so the result is ready for Validate and
        /// gravarObj.
        /// </summary>
        public static 
        SaldoDepositoEnderecar 
            CreateSaldoDepositoEnderecar(
            int cdDeposito,
            int cdCargaEntrada,
            long cdPosicaoDeposito,
            int cdProdutoDeposito,
            int cdUsuarioDeposito
        )
        {
            SaldoDepositoEnderecar result = new SaldoDepositoEnderecar();
            // Two subqueries over vw_carga_entrada_item for this load and product supply
            // qt_pendente and dt_validade. qt_pendente is the sum of pending quantities, coalesced
            // to 0 when no item matches. For example, items pending 10 and 5 give 15, and no items
            // give 0. dt_validade is the earliest dt_menor_validade.
            using (DataTable table =
                executeDataTable(
@"SELECT tp_uc, qt_embalagem,  coalesce(( select sum(x.qt_pendente)
                                                                                                                from wms.vw_carga_entrada_item x
                                                                                                                where x.cd_carga = " + cdCargaEntrada + @" and
                                                                                                                      x.nr_produto = " + cdProdutoDeposito + @" ), 0) as qt_pendente,
                                                                                                     ( select min(x.dt_menor_validade)
                                                                                                                from wms.vw_carga_entrada_item x
                                                                                                                where x.cd_carga = " + cdCargaEntrada + @" and
                                                                                                                      x.nr_produto = " + cdProdutoDeposito + @" ) as dt_validade
                                                            FROM wms.vw_produto_deposito
                                                            where cd_deposito = " + cdDeposito + @" and
                                                                  nr_produto =  " + cdProdutoDeposito))
            {
                BaseBusiness.loadDB_DataTable(table, result);
            }
            // These fields are assigned after loadDB_DataTable, so the argument values win over
            // anything the query columns set.
            result.CdDeposito = cdDeposito;
            result.CdPosicaoDeposito = cdPosicaoDeposito;
            result.CdProdutoDeposito = cdProdutoDeposito;
            result.CdUsuarioDeposito = cdUsuarioDeposito;
            // The quantity to address defaults to everything still pending. If nothing is pending,
            // Saldo is 0, and Validate will reject the entity until the caller sets a positive
            // value.
            result.Saldo = result.QtPendente;
            return result;
        }

        /// <summary>
        /// Indica se na posição do depósito, deste produto, lote, já existe unidades endereçadas:
        /// </summary>
        /// <param name="registro"></param>
        /// <param name="connection"></param>
        /// <returns></returns>
       public static decimal QtdEnderecadaExistente(SaldoDepositoEnderecar registro, IConnection connection)
       {
           // The lot is resolved inside SQL by wms.fn_get_cd_lote_deposito, from DtValidade (the
           // SQL null when absent) and LoteFornecedor. The query reads vw_saldo_deposito for that
           // depot, product and position.
           using (DataTable tableExistente = 
                executeDataTable("select qt_unitario from wms.vw_saldo_deposito where cd_deposito = " + registro.CdDeposito.ToString() + 
                                    " and  nr_produto = " + registro.CdProdutoDeposito.ToString() + 
                                    " and  cd_posicao_deposito = " + registro.CdPosicaoDeposito.ToString() + 
                                    " and  cd_lote_deposito =  wms.fn_get_cd_lote_deposito (" + 
                                        (registro.DtValidade == null ? " null " : DateTimeHelper.FormatoDataDBQuoted(registro.DtValidade.Value))
                                        + " , " + StringHelper.QuotedStr(registro.LoteFornecedor) + " ) "
                , connection))
           {
               // The result is the qt_unitario already stored for that product and lot at the
               // position.
               return DataTableHelper.GetDecimal(tableExistente, "qt_unitario");
           }
       }

       /// <summary>
       /// Exclui a qtd endereçada de um determinado produto do lote deposito;
       /// </summary>
       /// <param name="cdDeposito"></param>
       /// <param name="cdProdutoDeposito"></param>
       /// <param name="cdPosicaoDeposito"></param>
       /// <param name="dataVcto"></param>
       /// <param name="lote"></param>
       /// <param name="cdUsuarioDeposito"></param>
       /// <param name="connection"></param>
       /// <returns></returns>
       public static int 
       ExcluirItemEnderecado(
           int cdDeposito, int cdProdutoDeposito, long cdPosicaoDeposito, 
           DateTime dataVcto, string lote, int cdUsuarioDeposito, IConnection connection)
       {
           // Unlike QtdEnderecadaExistente, dataVcto is a non-nullable DateTime here, so the lot
           // is always resolved with a concrete quoted date. The lot code is computed in the same
           // statement that calls wms.fn_del_item_enderecado.
           using (
               DataTable tableAlterados =
                executeDataTable(
               "select wms.fn_del_item_enderecado( " + cdDeposito.ToString() + ", " +
                   cdProdutoDeposito.ToString() + " , " + cdPosicaoDeposito.ToString() +
                   " ,  wms.fn_get_cd_lote_deposito(  " + DateTimeHelper.FormatoDataDBQuoted(dataVcto) + 
                   ", " + StringHelper.QuotedStr(lote) + ") , " + cdUsuarioDeposito + ") as nr_alterados "
                , connection))
           {
               // Returns the value that wms.fn_del_item_enderecado yields under the alias
               // nr_alterados.
               return DataTableHelper.GetInt(tableAlterados, "nr_alterados");
           }
       }

       /// <summary>
       /// Two guards run before anything reaches the database. Each one throws a BusinessException
       /// with a message, a hint and a detail line showing the values that failed.
       /// </summary>
       public static int ExcluirPaleteEnderecado(Palete palete, IConnection connection)
       {
           // The pallet's depot must match the logged-in operator's depot. If they differ, the
           // detail line shows both codes, for example Depósito Palete: 2 Depósito operador: 1.
           if (palete.Deposito.Codigo != UsuarioLogado.Value.Deposito.Codigo)
           {
               throw new BusinessException(
                   "Não é permitido remover os itens de um palete de outro depósito.",
                   "Confira se o depósito do seu operador é do mesmo depósito que o palete.",
                   "Depósito Palete: " + palete.Deposito.Codigo.ToString() + " Depósito operador: " + 
                       UsuarioLogado.Value.Deposito.Codigo.ToString());
           }

           // Only a pallet in the Enderecamento situation can be emptied. Any other situation is
           // reported by name in the detail line.
           if (palete.Situacao != SituacaoPosicaoDeposito.Enderecamento)
           {
               throw new BusinessException(
                   "Este palete não está na etapa de endereçamento.",
                   "Confira se selecionou o palete correto.",
                   "Situação do palete: " + palete.Situacao.ToString());
           }

           using (DataTable table = executeDataTable(
                @"select wms.fn_del_palete_enderecado( " + palete.Codigo.Value.ToString() + @") as nr_alterados "
               , connection))
           {
               return DataTableHelper.GetInt(table, "nr_alterados");
           }
       }

       /// <summary>
       /// Indica se palete passado como parâmetro está na quantidade máxima ou não
       /// </summary>
       /// <param name="cdPalete"></param>
       /// <returns></returns>
       public static bool PaleteComQtdMaxima(long cdPalete, IConnection connection = null)
       {
           // Asks wms.fn_is_palete_fechado about the pallet code and reads back the boolean
           // aliased is_fechado.
           using (DataTable table = executeDataTable(
                @"select wms.fn_is_palete_fechado( " + cdPalete.ToString() + @") as is_fechado "
                , connection))
           {
               return DataTableHelper.GetBool(table, "is_fechado");
           }
       }

       /// <summary>
       /// Encerra o endereçamento da carga de entrada;
       /// </summary>
       /// <param name="cargaEntrada"></param>
       /// <returns></returns>
       public static bool EncerrarEnderecamentoCarga(CargaEntrada cargaEntrada, IConnection connection = null)
       {
           // cargaEntrada.Codigo must be set, because .Value is concatenated straight into the
           // call. The boolean comes from wms.fn_set_encerrar_enderecamento_carga.
           using (DataTable table = executeDataTable(
                @"select wms.fn_set_encerrar_enderecamento_carga(" + cargaEntrada.Codigo.Value + @"  ) as is_encerrado"
                , connection))
           {
               return DataTableHelper.GetBool(table, "is_encerrado");
           }
       }

       /// <summary>
       /// After a successful base load, Substituir is reset to false. A later save therefore sends
       /// false to fn_set_enderecamento_produto unless the caller sets it again. If nothing loads,
       /// the entity is left as it was.
       /// </summary>
       public override bool Load(IBaseDado dado, IConnection connection = null, bool filterOnlyPK = true, LoaderParams pars = null)
       {
           bool result = base.Load(dado, connection, filterOnlyPK: filterOnlyPK);
           if (result)
           {
               ((SaldoDepositoEnderecar)dado).Substituir = false;
           }
           return result;
       }

       #region métodos derivados

       /// <summary>
       /// Forwards typeChange and connection to the base, then loads the target position from the
       /// database. CdPosicaoDeposito must therefore be set. Only positions in situation Nenhum or
       /// Enderecamento accept products, and Saldo must be strictly positive. So a Saldo of 0 is
       /// rejected here, although a check item accepts it.
       /// </summary>
       public override void Validate(IBaseDado dado, TypeChange typeChange = TypeChange.None, IConnection connection = null)
       {
           base.Validate(dado, typeChange, connection);
           SaldoDepositoEnderecar dadoEntity = (SaldoDepositoEnderecar)dado;

           PosicaoDeposito posicaoDeposito = BusinessPosicaoDeposito.getPosicaoDeposito(dadoEntity.CdPosicaoDeposito.Value, connection);
           if ( (posicaoDeposito.Situacao != SituacaoPosicaoDeposito.Nenhum) && (posicaoDeposito.Situacao != SituacaoPosicaoDeposito.Enderecamento))
           {
               throw new BusinessException(
                   "Situação da posição do depósito inválida para o seu endereçamento.",
                   "Adicione o produto em outra posição do depósito (Célula, Caixa ou Palete)",
                   "Código da posição do depósito =" + dadoEntity.CdPosicaoDeposito.Value.ToString() +
                   " / Situação = " + posicaoDeposito.Situacao.ToString());
           }

           if (dadoEntity.Saldo <= 0)
           {
               throw new BusinessException("Quantidade para ser endereçada deve ser maior que zero.");
           }
       }

       /// <summary>
       /// Validates first, which reads the position from the database, then makes one call to
       /// wms.fn_set_enderecamento_produto and returns its nr_retorno. Unlike the check-item save,
       /// the operator comes from the entity's CdUsuarioDeposito, not from the logged-in user.
       /// </summary>
       private int gravarObj(IBaseDado dado, IConnection connection)
       {
           Validate(dado, TypeChange.None, connection);
           SaldoDepositoEnderecar dadoEntity = (SaldoDepositoEnderecar)dado;
           int result;
           // Arguments go in this order: depot, product, position, validity or the SQL null,
           // quoted supplier lot, Saldo formatted for the database, operator, and Substituir as a
           // boolean literal.
           DataTable table =
            executeDataTable(@"select wms.fn_set_enderecamento_produto( " + 
                                            dadoEntity.CdDeposito.ToString() + "," +
                                            dadoEntity.CdProdutoDeposito.ToString() + "," +
                                            dadoEntity.CdPosicaoDeposito.ToString() + ",  " +
                                            (dadoEntity.DtValidade == null ? " null " : DateTimeHelper.FormatoDataDBQuoted(dadoEntity.DtValidade.Value)) + "," +
                                            StringHelper.QuotedStr(dadoEntity.LoteFornecedor) + " ," +
                                            DecimalHelper.FormatoValorBD(dadoEntity.Saldo) + "," +
                                            dadoEntity.CdUsuarioDeposito.ToString() + "," +
                                            (dadoEntity.Substituir ? "true " : "false") +
                                            ") as nr_retorno" , connection);
            // The finally block disposes the DataTable even when reading nr_retorno throws.
            try
            {
                result = DataTableHelper.GetInt(table, "nr_retorno");
            }
            finally 
            {
                if (table != null)
                {
                    table.Dispose();
                }
            }
            return result;
       }

       public static readonly DateTime DT_VALIDADE_SEM_CONTROLE = new DateTime(3000, 1, 1);
	#endregion
        #region baseBusiness overrides

        /// <summary>
        /// Insert, Persist and Update make the same gravarObj call. useTransaction, oldDado and
        /// pars do not affect the result.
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
        /// Generic deletion is refused. In this class, removal goes through the static
        /// ExcluirItemEnderecado and ExcluirPaleteEnderecado.
        /// </summary>
        public override int Delete(IBaseDado dado, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            throw new BusinessException("Não existe a opção de excluir nesse objeto", "", "");
        }
        #endregion
    }
}
