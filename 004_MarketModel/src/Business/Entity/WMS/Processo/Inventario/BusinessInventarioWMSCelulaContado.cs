/*
 * Holds the business rules for counted product entries within a cell inventory. An entry is keyed
 * by inventory, cell, deposit position, product and a lot, and the database derives the lot from
 * the expiry date and the supplier lot text; every query repeats this key.
 * CreateInventarioWMSCelulaContado builds an entry pre-filled from the product view. Load reads
 * one entry back with its product and lot columns, and QtdProdutoInventariado returns only the
 * stored quantity. Insert, Update and Persist share one routine that validates and then calls a
 * database set function. Delete calls a separate removal function, and each returns that
 * function's change count.
 */
using Market.Lib.Functions;
using Market.Lib.Persistence.Database.SGDB;
using Market.Lib.Persistence.Database.Engine;
using Market.Model.Entity;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Processo.Inventario;
using System.Data;
using System.Linq.Expressions;

namespace Market.Model.Business.Entity.WMS.Processo.Inventario
{
    public class BusinessInventarioWMSCelulaContado : BaseBusinessEntity
    {

        /// <summary>
        /// Criando inventario conforme celula
        /// </summary>
        public static InventarioWMSCelulaContado CreateInventarioWMSCelulaContado(InventarioWMSCelula inventarioWMSCelula, long cdPosicaoDeposito, long? cdPosicaoDepositoSuperior, int cdProdutoDeposito)
        {
            // Product fields are loaded first from the product view by product number. The
            // inventory, position and product keys are assigned afterwards, so they hold the
            // passed values even if the load wrote to those properties.
            InventarioWMSCelulaContado inventarioWMSCelulaContado = new InventarioWMSCelulaContado();
            using (DataTable dataTable = executeDataTable("SELECT * FROM wms.vw_produto_wms where nr_produto = " + cdProdutoDeposito.ToString(), null))
                loadDB_DataTable(dataTable, inventarioWMSCelulaContado);
            inventarioWMSCelulaContado.InventarioWMSCelula = inventarioWMSCelula;
            inventarioWMSCelulaContado.CdPosicaoDeposito = cdPosicaoDeposito;
            // A null upper position stays null here. The persist routine later sends it as SQL
            // null.
            inventarioWMSCelulaContado.CdPosicaoDepositoSuperior = cdPosicaoDepositoSuperior;
            inventarioWMSCelulaContado.CdProdutoDeposito = cdProdutoDeposito;            
            return inventarioWMSCelulaContado;
        }

        public static decimal QtdProdutoInventariado(InventarioWMSCelulaContado registro, IConnection connection)
        {
            // Reads the counted unit quantity for the full key. The database resolves the lot code
            // from the expiry date, passed as SQL null when absent, and from the quoted supplier
            // lot text. The calls to Codigo.Value and CdPosicaoDeposito.Value throw if those codes
            // are null.
            using (DataTable dataTable = executeDataTable("SELECT  qt_unitario "
                                                        + " FROM wms.tb_inventario_celula_contado "
                                                        + " where  cd_inventario = " + registro.InventarioWMSCelula.InventarioWMS.Codigo.Value.ToString() + " and "
                                                        + " cd_celula =  " + registro.InventarioWMSCelula.Celula.Codigo.Value.ToString() + " and "
                                                        + " cd_posicao_deposito = " + registro.CdPosicaoDeposito.Value.ToString() + " and "
                                                        + " nr_produto = " + registro.CdProdutoDeposito.ToString() + " and "
                                                        + " cd_lote_deposito = (select wms.fn_get_cd_lote_deposito( " +
                                                                                        (!registro.DtValidade.HasValue ? " null " : DateTimeHelper.FormatoDataDBQuoted(registro.DtValidade.Value)) + ", " +
                                                                                        StringHelper.QuotedStr(registro.LoteFornecedor) + " ) ) ", connection))
                return DataTableHelper.GetDecimal(dataTable, "qt_unitario");
        }

        /// <summary>
        /// Carregando lista contado.
        /// Obs: Esse select tem que estar alinhado com o select da tela InventarioWMSCelulaContadoDetalhe
        /// </summary>
        public override bool Load(IBaseDado dado, IConnection connection = null, bool filterOnlyPK = true, LoaderParams pars = null)
        {
            InventarioWMSCelulaContado inventarioWMSCelulaContado = (InventarioWMSCelulaContado)dado;
            // The query joins the counted row with the product view and the lot table, so one load
            // fills product data, expiry date, supplier lot and quantity. The where clause uses
            // the same five-part key as the other queries.
            string sqlWhere = "SELECT \r\n" +
                              "                                 p.*,   \r\n" +
                              "                                 c.nr_produto,                                 \r\n" +
                              "                                 l.dt_validade,\r\n" +
                              "                                 l.nr_lote_fornecedor,\r\n" +
                              "                                 c.qt_unitario,\r\n" +
                              "                                 c.cd_posicao_deposito,\r\n" +
                              "                                 c.cd_inventario,\r\n" +
                              "                                 c.cd_celula\r\n" +
                              "                          FROM wms.tb_inventario_celula_contado c\r\n" +
                              "                               join wms.vw_produto_wms p on (p.nr_produto = c.nr_produto)\r\n" +
                              "                               JOIN wms.tb_lote_deposito l ON (l.cd_lote_deposito = c.cd_lote_deposito)\r\n" +
                              "                          where c.cd_inventario = " + inventarioWMSCelulaContado.InventarioWMSCelula.InventarioWMS.Codigo.ToString() + " and\r\n" +
                              "                                c.cd_celula = " + inventarioWMSCelulaContado.InventarioWMSCelula.Celula.Codigo.ToString() + " and\r\n" +
                              "                                c.cd_posicao_deposito = " + inventarioWMSCelulaContado.CdPosicaoDeposito.ToString() + " and\r\n" +
                              "                                c.nr_produto = " + inventarioWMSCelulaContado.CdProdutoDeposito.ToString() + " and\r\n" +                              
                              "                                c.cd_lote_deposito = (select wms.fn_get_cd_lote_deposito(" + (!inventarioWMSCelulaContado.DtValidade.HasValue ? " null " : DateTimeHelper.FormatoDataDBQuoted(inventarioWMSCelulaContado.DtValidade.Value)) + ", " + StringHelper.QuotedStr(inventarioWMSCelulaContado.LoteFornecedor) + ") )  ";
            return loadDB_SQL(inventarioWMSCelulaContado, sqlWhere, connection, pars);
        }

        public override void Validate(IBaseDado dado, TypeChange typeChange = TypeChange.None, IConnection connection = null)
        {
            // Base validation runs before the checks specific to counted entries below.
            base.Validate(dado, typeChange, connection);         

            InventarioWMSCelulaContado inventarioWMSCelulaContado = (InventarioWMSCelulaContado)dado;
            
            // A negative or null quantity is rejected, but zero passes these conditions. A lifted
            // comparison with null evaluates to false, so the null case is caught by the second
            // test.
            if (inventarioWMSCelulaContado.QtUnitario < 0 || inventarioWMSCelulaContado.QtUnitario == null) 
                throw new BusinessException("Quantidade contada deve ser maior do que zero.");

            // The expiry date is mandatory. Because persisting validates first, the null branch of
            // the lot lookup is not reached on that path.
            if (!inventarioWMSCelulaContado.DtValidade.HasValue)
                throw new BusinessException("Data de validade deve ser preenchida.");

            // The cell inventory is checked before its parent inventory because the second test
            // dereferences it.
            if (inventarioWMSCelulaContado.InventarioWMSCelula == null)
                throw new BusinessException("Inventário da célula do produto não foi informado.");

            if(inventarioWMSCelulaContado.InventarioWMSCelula.InventarioWMS == null)
                throw new BusinessException("Inventário do produto não foi informado.");
        }

        private int persistInventarioWMSCelulaContado(InventarioWMSCelulaContado inventarioWMSCelulaContado, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            // Validation throws before any SQL is built, so an invalid entry never reaches the
            // database function.
            this.Validate(inventarioWMSCelulaContado);

            // Only a positive upper position is sent. Null, zero or negative values go as SQL
            // null: for example, 0 becomes null and 57 stays 57.
            string sqlPosicaoSuperior = "null";
            if (inventarioWMSCelulaContado.CdPosicaoDepositoSuperior > 0)
                sqlPosicaoSuperior = inventarioWMSCelulaContado.CdPosicaoDepositoSuperior.ToString();

            // Arguments in order: inventory, cell, deposit position, product, the lot code from
            // the _add variant of the lot function (the reads use the plain one), the quantity
            // formatted for the database, the Substituir flag as a boolean literal, the upper
            // position, and the depot user of the cell inventory.
            using (DataTable dataTable = executeDataTable("select wms.fn_set_inventario_celula_contado("+ inventarioWMSCelulaContado.InventarioWMSCelula.InventarioWMS.Codigo.ToString()
                                                          + ", \r\n" +
                                                          "                                                                                                            " + inventarioWMSCelulaContado.InventarioWMSCelula.Celula.Codigo.ToString()
                                                          + ",   \r\n" +
                                                          "                                                                                                            " + inventarioWMSCelulaContado.CdPosicaoDeposito.ToString()
                                                          + ",   \r\n" +
                                                          "                                                                                                            " + inventarioWMSCelulaContado.CdProdutoDeposito.ToString()
                                                          + ",   \r\n" +
                                                          "                                                                                                            wms.fn_get_cd_lote_deposito_add( " + (!inventarioWMSCelulaContado.DtValidade.HasValue ? " null " : DateTimeHelper.FormatoDataDBQuoted(inventarioWMSCelulaContado.DtValidade.Value)) + ", " + StringHelper.QuotedStr(inventarioWMSCelulaContado.LoteFornecedor) + ") ,   \r\n" +
                                                          "                                                                                                            " + DecimalHelper.FormatoValorBD(inventarioWMSCelulaContado.QtUnitario.Value)
                                                          + ",\r\n" +
                                                          "                                                                                                            " + (inventarioWMSCelulaContado.Substituir ? "true" : "false") 
                                                          + ",\r\n" +
                                                          "                                                                                                            " + sqlPosicaoSuperior
                                                          + ",   \r\n" +
                                                          "                                                                                                            " + inventarioWMSCelulaContado.InventarioWMSCelula.CdUsuarioDeposito
                                                          + "\r\n" +
                                                          "                                                                                                            ) as nr_alteracoes"
                                                      , connection))
                return dataTable.GetInt("nr_alteracoes");
        }

        public override int Insert(IBaseDado dado, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            // Insert, Update and Persist all go through the same routine, so one SQL call serves
            // every write of an entry.
            return this.persistInventarioWMSCelulaContado(dado as InventarioWMSCelulaContado, connection, useTransaction, pars);
        }

        public override int Update(IBaseDado dado, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            return this.persistInventarioWMSCelulaContado(dado as InventarioWMSCelulaContado, connection, useTransaction, pars);
        }

        public override int Persist(IBaseDado dado, IConnection connection = null, bool useTransaction = true, IBaseDado oldDado = null, PersistParams pars = null)
        {
            return this.persistInventarioWMSCelulaContado(dado as InventarioWMSCelulaContado, connection, useTransaction, pars);
        }

        public override int Delete(IBaseDado dado, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            // Delete skips validation and resolves the lot with the same function the reads use,
            // not the _add variant. Its acting user is the logged-in user, while saving sends the
            // cell inventory's depot user.
            InventarioWMSCelulaContado inventarioWMSCelulaContado = (InventarioWMSCelulaContado)dado;
            // The calls to InventarioWMS.Codigo.Value, Celula.Codigo.Value and UsuarioLogado.Value
            // throw if those values are null, so all three must be set before deleting.
            using (DataTable dataTable = executeDataTable("select wms.fn_del_inventario_celula_contado(" + inventarioWMSCelulaContado.InventarioWMSCelula.InventarioWMS.Codigo.Value
                                                          + ", \r\n" +
                                                          "                                                                                                            " + inventarioWMSCelulaContado.InventarioWMSCelula.Celula.Codigo.Value.ToString()
                                                          + ", \r\n" +
                                                          "                                                                                                            " + inventarioWMSCelulaContado.CdPosicaoDeposito.ToString()
                                                          + ",\r\n" +
                                                          "                                                                                                            " + inventarioWMSCelulaContado.CdProdutoDeposito.ToString()
                                                          + ",\r\n" +
                                                          "                                                                                                            wms.fn_get_cd_lote_deposito ( " + (!inventarioWMSCelulaContado.DtValidade.HasValue ? " null " : DateTimeHelper.FormatoDataDBQuoted(inventarioWMSCelulaContado.DtValidade.Value)) + " , " + StringHelper.QuotedStr(inventarioWMSCelulaContado.LoteFornecedor) + " ) , " 
                                                          + UsuarioLogado.Value.Codigo.Value.ToString()
                                                          + ") as nr_alteracoes"
                                                      , connection))
                return dataTable.GetInt("nr_alteracoes");
        }

    }
}
