/*
 * Prepares a shared test environment that stands in for the host program. It isolates the user's
 * data folder, points the library's static database settings at the test database and logs in a
 * user. The constructor deletes leftover test rows, loads library_test_data.sql, configures
 * DBConfig and DBConnection, and only then loads and installs the logged user, because loading the
 * user reads from the database just configured. Tests use Scalar and Contar to check rows directly
 * on Connection. Dispose runs the same delete script, disconnects and removes the temporary
 * folder.
 */
using System;
using System.IO;
using Market.Base.Forms.Controller;
using Market.Base.Forms.Model.Entity;
using Market.Base.Forms.View.Acesso;
using Market.Lib.Persistence.Database.SGDB.Postgre;
using Market.Model.Entity;
using Market.Model.Entity.Sistema;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Search.Sistema.Acesso;
using Xunit;

namespace PelneVex.Tests.Library
{
    /// <summary>
    /// Does the host program's part (as examples/MarketDesktopExample does): the user's data folder
    /// in a temporary directory, DBConfig/DBConnection pointing at the throw-away database, and
    /// ADMIN (user 1, a system user) logged in on the collector module, whose menus the database
    /// has. Loads library_test_data.sql and removes the tests' rows (codes 8xx, names TLIB*) again
    /// at the end.
    /// </summary>
    public class LibraryDbFixture : IDisposable
    {
        /// <summary>
        /// Statements run in order, and several of them find the test users and groups through
        /// subqueries on tb_sys_usuario, tb_grupo and tb_bem_controle. Those tables are therefore
        /// emptied only after the statements that read them; moving them earlier would make the
        /// subqueries match nothing and leave their link rows behind. The closed-month delete also
        /// removes store 1's rows, not just stores 8xx.
        /// </summary>
        private const string LIMPAR = @"
delete from sistema.tb_usuario_grupo where cd_grupo between 800 and 899 or cd_usuario in ( select cd_usuario from sistema.tb_sys_usuario where ds_login like 'TLIB%' )
                                        or cd_grupo in ( select cd_grupo from sistema.tb_grupo where nm_grupo like 'TLIB%' );
delete from wms.tb_usuario_deposito where cd_deposito between 800 and 899 or cd_deposito in ( select cd_deposito from wms.tb_deposito where nr_loja between 800 and 899 ) or cd_usuario in ( select cd_usuario from sistema.tb_sys_usuario where ds_login like 'TLIB%' );
delete from wms.tb_usuario_area_armazenamento where cd_deposito between 800 and 899;
delete from sistema.tb_sys_usuario where ds_login like 'TLIB%';
delete from sistema.tb_grupo_permissao where cd_grupo between 800 and 899 or cd_grupo in ( select cd_grupo from sistema.tb_grupo where nm_grupo like 'TLIB%' );
delete from sistema.tb_grupo where cd_grupo between 800 and 899 or nm_grupo like 'TLIB%';
delete from sistema.tb_menu_favorito where nm_grupo like 'TLIB%' or cd_menu between 800 and 899;
delete from sistema.tb_menu_permissao_tipo where cd_menu between 800 and 899;
delete from sistema.tb_menu where cd_menu between 800 and 899;
delete from sistema.tb_padrao_consulta_item where cd_padrao_consulta in ( select cd_padrao_consulta from sistema.tb_padrao_consulta where nm_padrao like 'TLIB%' );
delete from sistema.tb_padrao_consulta where nm_padrao like 'TLIB%';
delete from patrimonial.tb_mes_mvto_patrimonial_encerrado where nr_loja = 1 or nr_loja between 800 and 899;
delete from patrimonial.tb_bem_depreciacao where cd_bem_controle in ( select cd_bem_controle from patrimonial.tb_bem_controle where nr_loja between 800 and 899 );
delete from patrimonial.tb_bem_credito_icms where cd_bem_controle in ( select cd_bem_controle from patrimonial.tb_bem_controle where nr_loja between 800 and 899 );
delete from patrimonial.tb_bem_credito_pis_cofins where cd_bem_controle in ( select cd_bem_controle from patrimonial.tb_bem_controle where nr_loja between 800 and 899 );
delete from patrimonial.tb_bem_controle where nr_loja between 800 and 899;
delete from venda.tb_venda where nr_loja between 800 and 899;
delete from movimento.tb_entrada_item where cd_entrada between 800 and 899;
delete from movimento.tb_entrada where cd_entrada between 800 and 899;
delete from wms.tb_celula where cd_posicao_deposito between 800 and 899;
delete from wms.tb_inventario where cd_inventario between 800 and 899;
delete from wms.tb_area_armazenamento where cd_area_armazenamento between 800 and 899;
delete from wms.tb_setor where cd_setor between 800 and 899;
delete from wms.tb_deposito where cd_deposito between 800 and 899 or nr_loja between 800 and 899;
delete from cadastro.tb_loja where cd_loja between 800 and 899;
delete from patrimonial.tb_bem where nm_bem like 'TLIB%';
delete from produto.tb_produto where nm_produto like 'TLIB%';
delete from contabilidade.tb_centro_custo where cd_centro_custo between 800 and 899;
delete from patrimonial.tb_plano_conta_patrimonial where cd_plano_conta_patrimonial between 800 and 899;
delete from produto.tb_ncm_figura_mva where cd_ncm_figura_mva between 800 and 899;
delete from produto.tb_depto_subgrupo where cd_depto between 800 and 899;
delete from produto.tb_depto_grupo where cd_depto between 800 and 899;
delete from produto.tb_depto_secao where cd_depto between 800 and 899;
delete from produto.tb_depto where cd_depto between 800 and 899;";

        public PostgreConnection Connection { get; }
        public string PastaDados { get; }

        /// <summary>
        /// Environment variables are set before any library code runs here, so every path the
        /// library resolves from them lands inside PastaDados.
        /// </summary>
        public LibraryDbFixture()
        {
            // Environment.SpecialFolder.LocalApplicationData under Mono: DBConfig.xml and the
            // window states go here, not into the real user's folder.
            PastaDados = Path.Combine(Path.GetTempPath(), "library-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(PastaDados);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", PastaDados);
            // Placed under PastaDados so the recursive delete in Dispose removes it as well.
            Environment.SetEnvironmentVariable("PELNEVEX_DEVICE_DIR", Path.Combine(PastaDados, "devices"));

            Connection = TestDb.Open();
            // Runs before the data script so that rows left by an earlier run that never reached
            // Dispose do not stay in the database.
            Connection.ExecuteNonQuery(LIMPAR);
            // The script is read from the test output folder, so it must be copied next to the
            // test assembly.
            Connection.ExecuteNonQuery(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "library_test_data.sql")));

            DBConfig.Value = new DBConfig { Server = "127.0.0.1", Database = TestDb.Database, Port = TestDb.Port, User = "postgres", Password = "" };
            DBConnection.Value = new DBConnection();
            // The static server, database and port are copied from DBConfig before
            // ResetDefaultConnection, which is called only after they are set.
            DBConnection.DBServer = DBConfig.Value.Server;
            DBConnection.DBDataBase = DBConfig.Value.Database;
            DBConnection.DBPort = DBConfig.Value.Port;
            DBConnection.Value.ResetDefaultConnection();

            UsuarioLogado usuario = new UsuarioLogado { Codigo = 1 };
            // Fails the whole collection at once if user 1 cannot be loaded, instead of letting
            // every test fail later.
            Assert.True(BaseDadoHelper.Load(usuario, true));
            // Set after Load, so the values Load fills in, such as Sistema, are already present
            // and are not overwritten.
            usuario.ModuloSistema = ModuloSistema.WMSColetor;
            usuario.DesativarPermissoes = usuario.Sistema;
            // Installed last, once module and permission flags are final.
            UsuarioLogado.Value = usuario;

            // The host's search dictionary (the example's Program.CarregarDicionarioConsultaPadrao).
            DicionarioConsultaPadrao.Adicionar(typeof(ConsultaUsuario), typeof(frmConsultaUsuario), typeof(frmCadastroUsuario));
        }

        /// <summary>
        /// Returns null only when there are no rows; a SQL null in the first cell comes back as
        /// DBNull.Value, not null.
        /// </summary>
        public object Scalar(string sql)
        {
            using (var dt = Connection.ExecuteDataTable(sql))
                return dt.Rows.Count == 0 ? null : dt.Rows[0][0];
        }

        public long Contar(string sql)
        {
            // Wraps the query as a derived table, so "select 1 from t" becomes "select count(*)
            // from ( select 1 from t ) q". The text must be a single select without a trailing
            // semicolon.
            return Convert.ToInt64(Scalar("select count(*) from ( " + sql + " ) q"));
        }

        public void Dispose()
        {
            Connection.ExecuteNonQuery(LIMPAR);
            Connection.Disconnect();
            // Only IOException is swallowed, for example files still held open; other exceptions
            // still propagate.
            try { Directory.Delete(PastaDados, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// xUnit creates one LibraryDbFixture for all test classes marked [Collection("LibraryDb")],
    /// before the first of them and disposing it after the last, and runs those tests one at a
    /// time.
    /// </summary>
    [CollectionDefinition("LibraryDb")]
    public class LibraryDbCollection : ICollectionFixture<LibraryDbFixture> { }
}
