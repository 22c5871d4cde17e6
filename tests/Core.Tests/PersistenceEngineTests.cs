/*
 * Exercises insert, load, update, persist, delete, detail lists, lookups, domains, triggers and
 * transactions against the shared coretest schema, then checks the stored rows with plain SQL. The
 * tests share one connection and one set of tables, so each test uses its own product names and
 * the keys it gets back, and none of them relies on rows left by another. The last tests open
 * their own connections to check connection state and query cancellation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.SGDB.Postgre;
using Xunit;

namespace PelneVex.Tests.Core
{
    /// <summary>
    /// The persistence engine (003) through the PostgreSQL driver (002) against the real server.
    /// </summary>
    [Collection("CoreDb")]
    public class PersistenceEngineTests
    {
        /// <summary>
        /// The fixture's shared connection. A test that left a transaction open would affect the
        /// rest, so the transaction tests assert that TransactionCount is back at 0.
        /// </summary>
        private readonly PostgreConnection conn;

        public PersistenceEngineTests(CoreDbFixture db)
        {
            conn = db.Connection;
        }

        /// <summary>
        /// Returns the first cell of the first row, or null when there are no rows or the cell is
        /// SQL NULL. The value keeps its provider type: count(*) comes back as a long (hence 2L),
        /// numeric as decimal and time as TimeSpan.
        /// </summary>
        private object Scalar(string sql)
        {
            DataTable dt = conn.ExecuteDataTable(sql);
            return dt.Rows.Count == 0 || dt.Rows[0].IsNull(0) ? null : dt.Rows[0][0];
        }

        /// <summary>
        /// Fills only the not-null columns plus a price, and leaves Codigo null so the engine
        /// treats the object as new.
        /// </summary>
        private Produto NovoProduto(string nome)
        {
            return new Produto { Nome = nome, Preco = 2.5m, Ativo = true };
        }

        [Fact]
        public void Insert_ReturnsSerialKey_AndLoadByKeyReadsTheRow()
        {
            var p = NovoProduto("Agua mineral");
            DatabasePersist.Insert(p, conn);

            Assert.True(p.Codigo > 0);
            Assert.Equal("Agua mineral", Scalar("select nm_produto from coretest.produto where cd_produto = " + p.Codigo));

            var lido = new Produto { Codigo = p.Codigo };
            Assert.True(DatabaseLoader.Load(lido, connection: conn));
            Assert.Equal("Agua mineral", lido.Nome);
            Assert.Equal(2.5m, lido.Preco);

            // No serial key is negative, so loading key -1 matches no row and Load returns false.
            Assert.False(DatabaseLoader.Load(new Produto { Codigo = -1 }, connection: conn));
        }

        [Fact]
        public void Insert_OfAList_CommitsEveryItem()
        {
            DatabasePersist.Insert(new List<Produto> { NovoProduto("Lista A"), NovoProduto("Lista B") }, conn);

            Assert.Equal(2L, Scalar("select count(*) from coretest.produto where nm_produto in ('Lista A', 'Lista B')"));
        }

        /// <summary>
        /// Both copies are loaded while the price is 2.5. The price is then changed to 99 outside
        /// the engine, and only the name differs between the copies. Because the comparison finds
        /// no change in the price, it is not written, and the 99 survives.
        /// </summary>
        [Fact]
        public void Update_WithOldCopy_WritesOnlyTheChangedColumns()
        {
            var p = NovoProduto("Sabao");
            DatabasePersist.Insert(p, conn);
            var antigo = new Produto { Codigo = p.Codigo };
            var novo = new Produto { Codigo = p.Codigo };
            DatabaseLoader.Load(antigo, connection: conn);
            DatabaseLoader.Load(novo, connection: conn);

            // someone else changes the price meanwhile; only the name is changed here
            conn.ExecuteNonQuery("update coretest.produto set vl_preco = 99 where cd_produto = " + p.Codigo);
            novo.Nome = "Sabao em po";
            DatabasePersist.Update(novo, antigo, conn);

            Assert.Equal("Sabao em po", Scalar("select nm_produto from coretest.produto where cd_produto = " + p.Codigo));
            Assert.Equal(99m, Scalar("select vl_preco from coretest.produto where cd_produto = " + p.Codigo));
        }

        [Fact]
        public void Persist_InsertsANewObject_ThenUpdatesItByKey()
        {
            var p = NovoProduto("Detergente");
            // With a null old copy, Persist inserts on the first call because Codigo is null. On
            // the second call the key is set, so it updates; the count of 1 shows that no second
            // row was inserted.
            DatabasePersist.Persist(p, null, conn);
            Assert.True(p.Codigo > 0);

            p.Nome = "Detergente neutro";
            DatabasePersist.Persist(p, null, conn);

            Assert.Equal(1L, Scalar("select count(*) from coretest.produto where nm_produto like 'Detergente%'"));
            Assert.Equal("Detergente neutro", Scalar("select nm_produto from coretest.produto where cd_produto = " + p.Codigo));
        }

        [Fact]
        public void Delete_RemovesTheRowByKey()
        {
            var p = NovoProduto("Vassoura");
            DatabasePersist.Insert(p, conn);
            var outro = NovoProduto("Rodo");
            DatabasePersist.Insert(outro, conn);

            // Only the key is set on the object being deleted. The return value is the number of
            // rows affected, and the second product shows that nothing else was removed.
            Assert.Equal(1, DatabasePersist.Delete(new Produto { Codigo = p.Codigo }, conn));

            Assert.Equal(0L, Scalar("select count(*) from coretest.produto where cd_produto = " + p.Codigo));
            Assert.Equal(1L, Scalar("select count(*) from coretest.produto where cd_produto = " + outro.Codigo));
        }

        [Fact]
        public void FieldDetail_ListIsInsertedLoadedAndSynchronised()
        {
            var p = NovoProduto("Cerveja");
            p.Barras = new List<ProdutoBarra>
            {
                new ProdutoBarra { Produto = p, CodigoBarras = "7890000000011", QtdEmbalagem = 1 },
                new ProdutoBarra { Produto = p, CodigoBarras = "17890000000018", QtdEmbalagem = 12 },
            };
            DatabasePersist.Insert(p, conn);
            Assert.Equal(2L, Scalar("select count(*) from coretest.produto_barra where cd_produto = " + p.Codigo));

            var lido = new Produto { Codigo = p.Codigo };
            DatabaseLoader.Load(lido, connection: conn);
            // The order in which the details load is not fixed, so the codes are sorted before
            // comparing.
            Assert.Equal(new[] { "17890000000018", "7890000000011" }, lido.Barras.Select(b => b.CodigoBarras).OrderBy(c => c));
            Assert.All(lido.Barras, b => Assert.Same(lido, b.Produto));

            // drop one, change one, add one, then save the master
            lido.Barras.RemoveAll(b => b.CodigoBarras == "7890000000011");
            // After the removal only 17890000000018 is left, so index 0 is that row.
            lido.Barras[0].QtdEmbalagem = 6;
            lido.Barras.Add(new ProdutoBarra { Produto = lido, CodigoBarras = "27890000000015", QtdEmbalagem = 24 });
            DatabasePersist.Update(lido, conn);

            DataTable dt = conn.ExecuteDataTable("select cd_barra, qt_embalagem from coretest.produto_barra where cd_produto = " + p.Codigo + " order by cd_barra");
            // The expected result after the update: the removed code is deleted, the kept one goes
            // from 1 to 6, and the new one is inserted with 24.
            Assert.Equal(new[] { "17890000000018:6", "27890000000015:24" },
                dt.Rows.Cast<DataRow>().Select(r => r["cd_barra"] + ":" + r["qt_embalagem"]));
        }

        [Fact]
        public void LookupColumn_IsWrittenAsItsKey_AndLoadedWithItsRecord()
        {
            var p = NovoProduto("Refrigerante");
            // Only the key is set; writing the column needs nothing else from the lookup.
            p.Grupo = new LookupGrupo { Codigo = 7 };
            DatabasePersist.Insert(p, conn);
            Assert.Equal(7, Scalar("select cd_grupo from coretest.produto where cd_produto = " + p.Codigo));

            var lido = new Produto { Codigo = p.Codigo };
            DatabaseLoader.Load(lido, connection: conn);
            Assert.Equal(7, lido.Grupo.Codigo);
            Assert.Equal("Bebidas", lido.Grupo.Nome);
            // Load called the before-callback and then the changed-callback, both with
            // lookupInicial true, and the name had been read by the second call.
            Assert.Equal(new[] { "before:True", "changed:Bebidas:True" }, lido.Grupo.Notificacoes);

            // an empty lookup writes null
            var semGrupo = NovoProduto("Sem grupo");
            // An empty lookup object, not a null reference, still writes SQL NULL.
            semGrupo.Grupo = new LookupGrupo();
            DatabasePersist.Insert(semGrupo, conn);
            Assert.Null(Scalar("select cd_grupo from coretest.produto where cd_produto = " + semGrupo.Codigo));
        }

        [Fact]
        public void BooleanDomain_StoresSN_AndLoadsBool()
        {
            var sim = NovoProduto("Ativo");
            var nao = NovoProduto("Inativo");
            nao.Ativo = false;
            DatabasePersist.Insert(sim, conn);
            DatabasePersist.Insert(nao, conn);

            Assert.Equal("S", Scalar("select is_ativo from coretest.produto where cd_produto = " + sim.Codigo));
            Assert.Equal("N", Scalar("select is_ativo from coretest.produto where cd_produto = " + nao.Codigo));

            var lidoSim = new Produto { Codigo = sim.Codigo };
            // Starting at true makes the false assertion prove that Load overwrote the value
            // rather than leaving it alone.
            var lidoNao = new Produto { Codigo = nao.Codigo, Ativo = true };
            DatabaseLoader.Load(lidoSim, connection: conn);
            DatabaseLoader.Load(lidoNao, connection: conn);
            Assert.True(lidoSim.Ativo);
            Assert.False(lidoNao.Ativo);
        }

        [Fact]
        public void Triggers_RunBeforeAndAfter_InsideTheSameTransaction()
        {
            var p = NovoProduto("Com gatilho");
            DatabasePersist.Insert(p, conn);

            // Before (Insert|Update) filled the column; After Insert saved a log row through a nested call
            Assert.Equal("trigger insert", Scalar("select ds_origem from coretest.produto where cd_produto = " + p.Codigo));
            Assert.Equal(1L, Scalar("select count(*) from coretest.produto_log where ds_evento = 'insert' and cd_produto = " + p.Codigo));
            // The nested insert reused the outer transaction and the commit closed it, so no
            // transaction level is left open.
            Assert.Equal(0, conn.TransactionCount);

            var novo = new Produto { Codigo = p.Codigo };
            DatabaseLoader.Load(novo, connection: conn);
            DatabasePersist.Update(novo, conn);
            Assert.Equal("trigger update", Scalar("select ds_origem from coretest.produto where cd_produto = " + p.Codigo));
        }

        [Fact]
        public void Triggers_AFailingTriggerRollsBackTheInsertAndItsNestedWork()
        {
            var p = NovoProduto("Gatilho falha");
            p.FalharAposInserir = true;

            // The After trigger throws after its own nested insert. The checks below show that
            // neither the product nor that log row remains.
            Assert.ThrowsAny<Exception>(() => DatabasePersist.Insert(p, conn));

            Assert.Equal(0L, Scalar("select count(*) from coretest.produto where nm_produto = 'Gatilho falha'"));
            Assert.Equal(0L, Scalar("select count(*) from coretest.produto_log where cd_produto = " + p.Codigo));
            Assert.Equal(0, conn.TransactionCount);

            // the connection is usable again afterwards
            var q = NovoProduto("Depois da falha");
            DatabasePersist.Insert(q, conn);
            Assert.Equal(1L, Scalar("select count(*) from coretest.produto where cd_produto = " + q.Codigo));
        }

        [Fact]
        public void Load_ConvertsBigintTimeAndNull()
        {
            object id = Scalar("insert into coretest.produto (nm_produto, is_ativo, nr_estoque, nr_lote, hr_corte) " +
                               "values ('Tipos', 'S', 123, null, '13:45:10') returning cd_produto");

            // Lote starts at 5 so that the null assertion shows SQL NULL is loaded over an
            // existing value.
            var p = new Produto { Codigo = Convert.ToInt32(id), Lote = 5 };
            DatabaseLoader.Load(p, connection: conn);

            Assert.Equal(123, p.Estoque);
            Assert.Null(p.Lote);
            Assert.Equal(new TimeSpan(13, 45, 10), p.HoraCorte.Value.TimeOfDay);

            // and a time written by the engine reads back the same
            p.HoraCorte = new DateTime(2020, 1, 1, 6, 30, 0);
            DatabasePersist.Update(p, conn);
            Assert.Equal(new TimeSpan(6, 30, 0), Scalar("select hr_corte from coretest.produto where cd_produto = " + p.Codigo));
        }

        [Fact]
        public void NumericLiterals_KeepTheDot_UnderACommaCulture()
        {
            CultureInfo antes = Thread.CurrentThread.CurrentCulture;
            // pt-BR uses a comma as its decimal separator, so literals formatted with the current
            // culture would read 3,75 and 12,5. The original culture is restored in finally
            // because the thread goes on to run other tests.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            try
            {
                var p = NovoProduto("Decimal");
                p.Preco = 3.75m;
                p.Peso = 12.5;
                DatabasePersist.Insert(p, conn);

                Assert.Equal(3.75m, Scalar("select vl_preco from coretest.produto where cd_produto = " + p.Codigo));
                // Peso has no domain, and the double precision column returns 12.5 as a double.
                Assert.Equal(12.5, Scalar("select qt_peso from coretest.produto where cd_produto = " + p.Codigo));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = antes;
            }
        }

        [Fact]
        public void Connected_TakesTheAssignedState()
        {
            using (var c = TestDb.Open())
            {
                // Assigning the state the connection is already in (true right after Open, and
                // false twice in a row) leaves the state as assigned.
                c.Connected = true;
                Assert.True(c.Connected);
                c.Connected = false;
                Assert.False(c.Connected);
                c.Connected = false;
                Assert.False(c.Connected);
            }
        }

        [Fact]
        public void ExecuteDataTable_ReturnsEmptyTableWhenTheQueryIsCancelled()
        {
            using (var consulta = TestDb.Open())
            using (var outra = TestDb.Open())
            {
                // The server process id of this connection, used to find it in pg_stat_activity
                // and to cancel its query.
                int pid = consulta.GetCommandID();
                // The 30-second query runs on another thread so that this thread can watch it and
                // cancel it.
                Task<DataTable> execucao = Task.Run(() => consulta.ExecuteDataTable("select 1 as x from pg_sleep(30)"));

                // wait until the query is running on the server, then cancel it from another connection
                for (int i = 0; i < 100 && Convert.ToInt64(outra.ExecuteDataTable(
                        "select count(*) from pg_stat_activity where pid = " + pid + " and state = 'active'").Rows[0][0]) == 0; i++)
                    Thread.Sleep(100);
                outra.CancelCommand(pid);

                // The 20-second wait is shorter than the 30-second sleep, so only the cancel can
                // finish the task in time. The result is an empty table, not an exception.
                Assert.True(execucao.Wait(TimeSpan.FromSeconds(20)));
                Assert.Equal(0, execucao.Result.Rows.Count);
            }
        }
    }
}
