/*
 * Gives the model tests a shared database state. The fixture opens a connection, installs it as
 * DatabaseUtils.DefaultConnection, clears and then inserts its fixed rows, and on Dispose clears
 * them again and unsets the default connection. Tests check results through Scalar.
 */
using System;
using System.Data;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.SGDB.Postgre;
using Xunit;

namespace PelneVex.Tests.Model
{
    /// <summary>
    /// The schema database of TestDb as the model's default connection, with a store, two storage
    /// types and two users of these tests (codes 9xx, removed again at the end).
    /// </summary>
    public class ModelDbFixture : IDisposable
    {
        /// <summary>
        /// These values are written literally in the insert and delete SQL below, so changing a
        /// constant means editing that SQL too. CdLoja is the store's key, while NrLoja is the
        /// store number the lookups search by.
        /// </summary>
        public const int CdLoja = 901, NrLoja = 91, CdUsuario = 901, CdUsuario2 = 902;
        public const int CdTipoPalete = 901, CdTipoCaixa = 902;

        public PostgreConnection Connection { get; }

        public ModelDbFixture()
        {
            Connection = TestDb.Open();
            DatabaseUtils.DefaultConnection = Connection;
            // Clears first so rows left by an interrupted run cannot collide with the fixed keys
            // inserted next.
            Limpar();
            Connection.ExecuteNonQuery(@"
insert into cadastro.tb_loja (cd_loja, nr_loja, nm_loja, ds_sigla) values (901, 91, 'LOJA TESTE', 'LT');
insert into wms.tb_tipo_armazenamento (cd_tipo_armazenamento, nm_tipo_armazenamento, is_palete, is_caixa, tp_expedicao_armazenagem, tp_sistema_armazenagem)
  values (901, 'PALETE TESTE', true, false, 0, 0), (902, 'CAIXA TESTE', false, true, 0, 0);
insert into sistema.tb_sys_usuario (cd_usuario, nm_usuario, ds_login, ds_senha, cd_loja, is_sistema)
  values (901, 'OPERADOR TESTE', 'OPTESTE', 'X', 901, false), (902, 'CONFERENTE TESTE', 'CONFTESTE', 'X', 901, false);");
        }

        public object Scalar(string sql)
        {
            DataTable dt = Connection.ExecuteDataTable(sql);
            // A SQL null also comes back as null here, so tests can assert Assert.Null on nullable
            // columns such as dh_alt.
            return dt.Rows.Count == 0 || dt.Rows[0].IsNull(0) ? null : dt.Rows[0][0];
        }

        private void Limpar()
        {
            // Link rows are removed before deposits, and deposits before their store. Deposits get
            // generated codes, so they are found by store number 91 rather than by code, which
            // also removes every deposit the tests inserted.
            Connection.ExecuteNonQuery(@"
delete from wms.tb_usuario_deposito where cd_usuario in (901, 902);
delete from wms.tb_deposito_tipo_armazenamento where cd_deposito in (select cd_deposito from wms.tb_deposito where nr_loja = 91);
delete from wms.tb_deposito where nr_loja = 91;
delete from wms.tb_tipo_armazenamento where cd_tipo_armazenamento in (901, 902);
delete from sistema.tb_sys_usuario where cd_usuario in (901, 902);
delete from cadastro.tb_loja where cd_loja = 901;");
        }

        public void Dispose()
        {
            Limpar();
            // Cleared before disconnecting so no later code keeps using a closed connection as its
            // default.
            DatabaseUtils.DefaultConnection = null;
            Connection.Disconnect();
        }
    }

    [CollectionDefinition("ModelDb")]
    public class ModelDbCollection : ICollectionFixture<ModelDbFixture> { }
}
