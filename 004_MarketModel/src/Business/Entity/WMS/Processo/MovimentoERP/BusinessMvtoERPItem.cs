/*
 * Persists the items of an ERP movement through one database function, wms.fn_set_mvto_erp_item,
 * instead of direct inserts and updates. CreateMvtoERPItem seeds an item from the product view
 * plus the given position and user. Validate enforces the required fields. Insert, Update and
 * Persist all go through gravar, which resolves or adds the lot from the validity date and
 * supplier lot, then sends the quantity. Delete reuses the same function with quantity zero, and
 * Load is refused. QtdProdutoMvto reads back the stored quantity for the same key, using the lot
 * lookup function rather than the adding one.
 */
using System.Data;
using Market.Lib.Functions;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Entity;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Processo.MovimentoERP;

namespace Market.Model.Business.Entity.WMS.Processo.MovimentoERP
{
    public class BusinessMvtoERPItem : BaseBusinessEntity
    {

        public static MvtoERPItem CreateMvtoERPItem(MvtoERP mvtoERP, PosicaoDeposito posicaoDeposito, int cdProdutoDeposito, Usuario usuario)
        {
            // Passes null as the connection, so this product read runs apart from any connection
            // the caller holds.
            using (DataTable dt = executeDataTable("SELECT * FROM wms.vw_produto_wms where nr_produto = " + cdProdutoDeposito.ToString(), null))
            {
                MvtoERPItem mvtoERPItem = new MvtoERPItem();
                // Fills the new item from the view row first. The assignments below come after, so
                // they take precedence over any value the load copied into the same properties.
                loadDB_DataTable(dt, mvtoERPItem);
                mvtoERPItem.MvtoERP = mvtoERP;
                // posicaoDeposito.Deposito must be non-null, since its code becomes the item's
                // deposit.
                mvtoERPItem.CdDeposito = posicaoDeposito.Deposito.Codigo;
                mvtoERPItem.CdPosicaoDeposito = posicaoDeposito.Codigo;
                mvtoERPItem.CdUsuarioDeposito = usuario.Codigo;
                return mvtoERPItem;
            }
        }

        public static decimal QtdProdutoMvto(MvtoERPItem registro, IConnection connection)
        {
            // Matches the row on movement, deposit, position, product and lot. The lot code comes
            // from the validity date (SQL null when absent) and the quoted supplier lot, so an
            // item with a different lot pair reads a different row.
            using (DataTable dt = executeDataTable("SELECT "+
                                                   " qt_unitario "+
                                                   " FROM wms.tb_mvto_erp_item "+
                                                   " where "+
                                                   " cd_movimento = " + registro.MvtoERP.Codigo.ToString() + " and "+
                                                   " cd_deposito =  " + registro.CdDeposito.ToString() + " and " +
                                                   " cd_posicao_deposito = " + registro.CdPosicaoDeposito.Value.ToString() + " and "+
                                                   " nr_produto = " + registro.CdProdutoDeposito.ToString() + " and " +
                                                   "cd_lote_deposito = " +
                                                   " wms.fn_get_cd_lote_deposito (" + (!registro.DtValidade.HasValue ? " null " : DateTimeHelper.FormatoDataDBQuoted(registro.DtValidade.Value)) +
                                                   " , " + StringHelper.QuotedStr(registro.LoteFornecedor)+" ) ", connection))
            {
                // Returns whatever DataTableHelper.GetDecimal yields for the qt_unitario column of
                // the result.
                return DataTableHelper.GetDecimal(dt, "qt_unitario");
            }
        }

        public override void Validate(IBaseDado dado, TypeChange typeChange = TypeChange.None, IConnection connection = null)
        {
            MvtoERPItem item = (MvtoERPItem) dado;
            if (item.MvtoERP == null) throw new BusinessException("Atributo MvtoERP obrigatório.");
            if (item.CdPosicaoDeposito == null) throw new BusinessException("Atributo CdPosicaoDeposito obrigatório.");
            if (item.CdProdutoDeposito == null) throw new BusinessException("Atributo CdProdutoDeposito obrigatório.");
            if (item.DtValidade == null) throw new BusinessException("Atributo DtValidade obrigatório.");
            // A null quantity counts as 0, so null, 0 and -1 are all rejected, while 0.5 passes.
            if ((item.QtUnitario ?? 0) <= 0) throw new BusinessException("Atributo QtUnitario deve ser maior que zero.");
            if (item.CdUsuarioDeposito == null) throw new BusinessException("Atributo CdUsuarioDeposito obrigatório.");
            // The field checks run first, so the base validation only sees items that already meet
            // these rules.
            base.Validate(dado, typeChange, connection);
        }

        private int gravar(MvtoERPItem mvtoERPItem, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            // Validation runs without the caller's connection, so any base check that queries the
            // database does so on its own.
            Validate(mvtoERPItem);
            // The database function expects its arguments in this order: movement, position,
            // product, lot code from wms.fn_get_cd_lote_deposito_add, quantity formatted by
            // DecimalHelper.FormatoValorBD, user, and the Substituir flag as a SQL boolean. The
            // deposit code is not sent here, unlike in QtdProdutoMvto.
            using (DataTable dt = executeDataTable("select wms.fn_set_mvto_erp_item(" + mvtoERPItem.MvtoERP.Codigo.ToString() + ", " +
                                                                                                   mvtoERPItem.CdPosicaoDeposito.ToString() + ", " +
                                                                                                   mvtoERPItem.CdProdutoDeposito.ToString() + ", wms.fn_get_cd_lote_deposito_add (" + (!mvtoERPItem.DtValidade.HasValue ? " null " : DateTimeHelper.FormatoDataDBQuoted(mvtoERPItem.DtValidade.Value)) + ", " +
                                                                                                   StringHelper.QuotedStr(mvtoERPItem.LoteFornecedor) + ") , " +
                                                                                                   DecimalHelper.FormatoValorBD(mvtoERPItem.QtUnitario ?? 0) + ", " +
                                                                                                   mvtoERPItem.CdUsuarioDeposito.ToString() + ", " +
                                                                                                   (mvtoERPItem.Substituir ? "true" : "false") + ") as nr_alteracoes", connection))
            {
                return DataTableHelper.GetInt(dt, "nr_alteracoes");
            }
        }

        private int excluir(MvtoERPItem mvtoERPItem, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            // Same call as gravar but with a literal 0 quantity and no Validate step, so a zero
            // quantity reaches the function. DtValidade may be null here, and is then sent as SQL
            // null.
            using (DataTable dt = executeDataTable("select wms.fn_set_mvto_erp_item(" + mvtoERPItem.MvtoERP.Codigo.ToString() + ", " +
                                                                                                   mvtoERPItem.CdPosicaoDeposito.ToString() + ", " +
                                                                                                   mvtoERPItem.CdProdutoDeposito.ToString() + ", wms.fn_get_cd_lote_deposito_add (" + (!mvtoERPItem.DtValidade.HasValue ? " null " : DateTimeHelper.FormatoDataDBQuoted(mvtoERPItem.DtValidade.Value)) + ", " +
                                                                                                   StringHelper.QuotedStr(mvtoERPItem.LoteFornecedor) + ") ,  0 , " +
                                                                                                   mvtoERPItem.CdUsuarioDeposito.ToString() + ", " +
                                                                                                   (mvtoERPItem.Substituir ? "true" : "false") + ") as nr_alteracoes", connection))
            {
                return DataTableHelper.GetInt(dt, "nr_alteracoes");
            }
        }

        public override int Insert(IBaseDado dado, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            // Insert, Persist and Update all end in gravar, so whether the row is new or existing
            // is left to the database function.
            return gravar(dado as MvtoERPItem, connection, useTransaction, pars);
        }
        public override int Persist(IBaseDado dado, IConnection connection = null, bool useTransaction = true, IBaseDado oldDado = null, PersistParams pars = null)
        {
            return gravar(dado as MvtoERPItem, connection, useTransaction, pars);
        }
        public override int Update(IBaseDado dado, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            return gravar(dado as MvtoERPItem, connection, useTransaction, pars);
        }
        public override bool Load(IBaseDado dado, IConnection connection = null, bool filterOnlyPK = true, LoaderParams pars = null)
        {
            // Loading is refused, so items cannot be read through the generic loader;
            // QtdProdutoMvto is the shown way to read a stored quantity back.
            throw new BusinessException("Função não disponível");
        }
        public override int Delete(IBaseDado dado, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            MvtoERPItem mvtoERPItem = dado as MvtoERPItem;
            // Zeroes the quantity on the caller's own object, so the item passed in stays changed
            // after Delete returns.
            mvtoERPItem.QtUnitario = 0;
            return excluir(mvtoERPItem, connection, useTransaction, pars);
        }
    }
}
