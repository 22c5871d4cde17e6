/*
 * Drives the collector's shipping screens through their own event handlers against a real
 * database, the way an operator would. Each test reloads rows scoped to depot 540 and to codes
 * 5401-5409 and logs in as EXPED. It then queues, on an Operador, a list of answers for the
 * windows it expects, in the order they should appear, and opens a menu entry whose key press
 * starts that chain of windows. The answers are built by the factory helpers below. Each one is a
 * function that takes a window and returns true only when it acted on it. Afterwards the test
 * checks that no unexpected window appeared and no answer was left over. It then checks the
 * captured messages and the rows written to the wms tables.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Market.Base.Forms.ViewCollector;
using Market.Base.Forms.ViewCollector.UserControls;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Expedicao;
using Market.Model.Search.WMS.Expedicao;
using PelneVex.View;
using PelneVex.View.Expedicao;
using PelneVex.View.Manutencao.Cadastro;
using PelneVex.View.Separacao;
using Xunit;

namespace PelneVex.Tests.App
{
    /// <summary>
    /// Shipping jobs of the collector (shared/jobs.md J11-J13), run the way the operator runs them:
    /// logged in as EXPED (depot 540), the entry of the menu "Separação/Expedição" (key 3) opened with
    /// its key, the program's own windows answered by Operador. Data: expedicao_test_data.sql, loaded
    /// again before each test.
    /// </summary>
    [Collection("AppDb")]
    public class ExpedicaoTests : IDisposable
    {
        /// <summary>
        /// The deletes go from dependent rows to the rows they point at: load items, then load
        /// destinations, then loads, and the user's depot link before the user and the depot. The
        /// same script runs before each test and in Dispose, so rows left by a failed run don't
        /// leak into the next test. It also clears the 540-549 separations, products 5401-5409 and
        /// bases 5401-5409 that the data script creates.
        /// </summary>
        private const string LIMPAR = @"
delete from wms.tb_carga_destino_item where cd_carga in ( select cd_carga from wms.tb_carga where nr_loja = 540 );
delete from wms.tb_carga_destino where cd_carga in ( select cd_carga from wms.tb_carga where nr_loja = 540 );
delete from wms.tb_carga where nr_loja = 540;
delete from wms.tb_saldo_deposito where cd_deposito = 540;
delete from wms.tb_caixa where cd_deposito = 540;
delete from wms.tb_palete where cd_deposito = 540;
delete from wms.tb_separacao where cd_separacao between 540 and 549;
delete from wms.tb_veiculo where cd_veiculo = 540;
delete from wms.tb_produto_deposito where cd_deposito = 540;
delete from produto.tb_produto_codbarra where cd_produto between 5401 and 5409;
delete from produto.tb_produto where cd_produto between 5401 and 5409;
delete from wms.tb_tipo_armazenamento where cd_tipo_armazenamento = 540;
delete from wms.tb_setor where cd_setor = 540;
delete from wms.tb_usuario_deposito where cd_usuario = 540;
delete from sistema.tb_sys_usuario where cd_usuario = 540;
delete from wms.tb_deposito where cd_deposito = 540;
delete from cadastro.tb_cliente where cd_base_cliente between 5401 and 5409;
delete from cadastro.tb_loja where cd_loja in ( 540, 5401 );
delete from cadastro.tb_base where cd_base = 540 or cd_base between 5401 and 5409;";

        /// <summary>
        /// These are base codes of the three destinations. The SQL assertions compare them with
        /// cd_base_destino, and the screens show them by description: "541 - LOJA DESTINO A",
        /// "CLIENTE DESTINO B" and "CLIENTE DESTINO C".
        /// </summary>
        private const int DESTINO_A = 5401, DESTINO_B = 5402, DESTINO_C = 5403;

        /// <summary>
        /// This is the shared fixture of the "AppDb" collection. It gives the open connection and
        /// the Scalar helper that the assertions use.
        /// </summary>
        private readonly AppDbFixture db;

        /// <summary>
        /// xUnit builds a new instance for each test, so this reset-and-load runs before every
        /// test.
        /// </summary>
        public ExpedicaoTests(AppDbFixture db)
        {
            this.db = db;
            // Cleaning first makes the insert script run on a depot with no rows left over from an
            // earlier failed run.
            db.Connection.ExecuteNonQuery(LIMPAR);
            // The script is read from the test output directory, so it has to be copied there with
            // the build.
            db.Connection.ExecuteNonQuery(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "expedicao_test_data.sql")));
            // Clearing the logged-in user makes the check in Iniciar prove this test's login, not
            // one from an earlier test.
            UsuarioLogado.Value = null;
        }

        public void Dispose()
        {
            // Dispose runs even when the test fails, so its rows are removed either way.
            db.Connection.ExecuteNonQuery(LIMPAR);
        }

        // ----- the operator's steps -----

        /// <summary>Starts the program's main window and logs in as EXPED (depot 540).</summary>
        private static frmCollectorMain Iniciar()
        {
            var main = new frmCollectorMain();
            // The login answer is registered before Show, so it is already in place when the login
            // window comes up.
            using (var op = new Operador(Operador.Login("EXPED", "EXPED")))
            {
                main.Show();
                // Pumps the pending window messages so the login can run before the Operador is
                // disposed.
                Application.DoEvents();
                // Any window the login answer didn't handle counts as unexpected and fails here.
                Assert.Empty(op.Inesperadas);
            }
            // This confirms the login took effect and landed on the depot the data script assigns
            // to EXPED.
            Assert.Equal(540, UsuarioLogado.Value.Deposito.Codigo.Value);
            return main;
        }

        /// <summary>Opens Separação/Expedição (key 3), then its entry of the given key, as the operator does.</summary>
        private static void AbrirMenu(Form main, Keys entrada)
        {
            // The main window's private key handler is called by name. The first key, D3, opens
            // the Separação/Expedição menu.
            Operador.Chamar(main, "frmBaseCollectorMain_KeyDown", main, new KeyEventArgs(Keys.D3));
            // The second key picks the entry. The tests pass D3 for outgoing loads, D4 for pending
            // destinations and D5 for merging pallets.
            Operador.Chamar(main, "frmBaseCollectorMain_KeyDown", main, new KeyEventArgs(entrada));
        }

        /// <summary>The rows of a collector list, once its first page is in (the list fills on a timer).</summary>
        private static BindingSource Linhas(Form f, int minimo = 1)
        {
            // bdsConsulta is the list's binding source, filled by a timer after the window opens.
            var bds = Operador.Campo<BindingSource>(f, "bdsConsulta");
            // Callers that need every row pass the expected count (for example 3 destinations), so
            // a partial first fill is never read.
            Operador.Esperar(() => bds.Count >= minimo);
            return bds;
        }

        /// <summary>
        /// Runs the action on the top window of type T once it is ready: the window is not closing,
        /// and the condition holds (the step before it has finished). Until then the answer waits
        /// (an answer may be tried while the window's previous handler is still running).
        /// </summary>
        private static Func<Form, bool> Quando<T>(Func<T, bool> pronto, Action<T> acao) where T : Form
        {
            return f =>
            {
                // The answer is skipped (false) in three cases: the window is of another type, its
                // DialogResult is already set because it is closing, or the readiness condition
                // doesn't hold yet. For example, IncluirDestino(1) returns false while the
                // cadastro still has 0 destinations.
                if (!(f is T) || f.DialogResult != DialogResult.None || !pronto((T)f)) return false;
                // The action runs only once all three checks pass, and the true result reports the
                // answer as used.
                acao((T)f);
                return true;
            };
        }

        /// <summary>On a collector list: puts the row on the one that meets the condition and presses Selecionar.</summary>
        private static Func<Form, bool> Selecionar<T, TLinha>(Func<TLinha, bool> linha) where T : Form
        {
            // A list needs no readiness condition of its own, because Linhas below waits until the
            // rows are in.
            return Quando<T>(f => true, f =>
            {
                var bds = Linhas(f);
                // First throws when no row matches, which fails the test instead of selecting a
                // wrong row.
                bds.Position = bds.IndexOf(bds.Cast<TLinha>().First(linha));
                // Selecionar is pressed with the chosen row current, so that row's object is the
                // one the list hands on.
                Operador.Campo<Button>(f, "btnSelecionar").PerformClick();
            });
        }

        /// <summary>On a capture screen: scans the barcode (code + check digit) and presses Enter.</summary>
        private Func<Form, bool> Bipar<T>(long posicao, Func<T, bool> pronto = null) where T : Form
        {
            // The barcode is the position code with its check digit read from
            // wms.tb_posicao_deposito appended. The query runs when the answer is built, before
            // any window opens.
            string barra = posicao.ToString() + db.Scalar("select nr_digito_verificador from wms.tb_posicao_deposito where cd_posicao_deposito = " + posicao);
            // Without a condition the scan is answered as soon as a capture window of type T is on
            // top.
            return Quando<T>(pronto ?? (f => true), f =>
            {
                // Text is written directly and the confirm button is pressed, in place of the
                // scanner's input.
                Operador.Campo<Control>(f, "txtCodBarra").Text = barra;
                Operador.Campo<Button>(f, "btnConfirma").PerformClick();
            });
        }

        /// <summary>Loading screen of the destination.</summary>
        private Func<Form, bool> Embarcar(long palete, int destino)
        {
            // The readiness check reads the destination the loading screen is working on from its
            // level-2 params (a DestinoCarga). This way a pallet for B waits until the screen has
            // moved on from A to B by itself.
            return Bipar<frmEmbarcarPaleteCarga>(palete, f => ((DestinoCarga)((Market.Base.Forms.Functions.Forms.ParamsFrmColetor)f.ParamsFormNivel2).Obj).Destino.Codigo == destino);
        }

        private static Func<Form, bool> Clicar<T>(string botao, Func<T, bool> pronto = null) where T : Form
        {
            // Presses the named button on a window of type T once the optional condition holds. By
            // default it needs only the window type.
            return Quando<T>(pronto ?? (f => true), f => Operador.Campo<Button>(f, botao).PerformClick());
        }

        private static CargaSaida Carga(frmCadastroCargaSaida f)
        {
            // GetDado returns the record the cadastro is editing. The readiness checks count its
            // destinations and test its vehicle.
            return (CargaSaida)f.GetDado();
        }

        /// <summary>On the load's cadastro: presses Incluir of the destinations (the one before it already in).</summary>
        private static Func<Form, bool> IncluirDestino(int jaIncluidos)
        {
            // Waiting for exactly jaIncluidos destinations keeps a second Incluir from firing
            // before the previous pending-destination pick has added its row.
            return Quando<frmCadastroCargaSaida>(f => Carga(f).Destinos.Count == jaIncluidos, f =>
            {
                var detalhe = Operador.Campo<ucCollectorDetalheCadastro>(f, "ucDetalheDestinos");
                // Without a window manager (xvfb-run) no window is ever activated: the operator's
                // window gets the Activated that starts the cadastro, as a window manager gives it.
                if (Operador.Campo<object>(f, "estadoCadastro").ToString() == "Nenhum")
                    Operador.Chamar(f, "frmBaseCollectorCadastro_Activated", f, EventArgs.Empty);
                // Incluir becomes visible only after the cadastro has started, so the click waits
                // for it.
                Operador.Esperar(() => Operador.Campo<Button>(detalhe, "btnIncluir").Visible);
                Operador.Campo<Button>(detalhe, "btnIncluir").PerformClick();
            });
        }

        private static Func<Form, bool> DestinoPendente(int destino)
        {
            // Picks the pending destination by its code in the depot's pending list that Incluir
            // opens.
            return Selecionar<frmConsultaDepositoDestinoPendente, Destino>(d => d.Codigo == destino);
        }

        private long Long(string sql)
        {
            // count(*) and other scalars come back boxed. The conversion lets them be compared
            // with long literals like 1L.
            return Convert.ToInt64(db.Scalar(sql));
        }

        // ----- J11: outgoing load and loading -----

        [Fact]
        public void J11_CargaDeSaida_NovaCarga_EmbarcaCadaDestino_EncerraEmbarque()
        {
            var main = Iniciar();
            try
            {
                // Set inside the answer lambdas while the windows run, and read after the chain
                // ends.
                CargaSaida nova = null;
                string titulos = null;
                using (var op = new Operador())
                {
                    // Each answer is placed where its window is expected. op.Mensagem() closes a
                    // message, and op.Mensagem(1) is used where the message is a question (the
                    // closing confirmation).
                    op.Responder(
                        // New load: destinations A and B (from the depot's pending ones), the vehicle, saved.
                        Clicar<frmConsultaCargaSaida>("btnNova"),
                        IncluirDestino(0), DestinoPendente(DESTINO_A),
                        IncluirDestino(1), DestinoPendente(DESTINO_B),
                        Clicar<frmCadastroCargaSaida>("btnConsultaVeiculo", f => Carga(f).Destinos.Count == 2),
                        Selecionar<frmConsultaVeiculo, Veiculo>(v => v.Codigo == 540),
                        Quando<frmCadastroCargaSaida>(f => !Carga(f).Veiculo.Vazio, f =>
                        {
                            // This is the grid of the destinations' detail control inside the
                            // cadastro.
                            var grade = Operador.Campo<DataGridView>(Operador.Campo<ucCollectorDetalheCadastro>(f, "ucDetalheDestinos"), "gridDetalhe");
                            // Only visible columns count. Their headers are joined with single
                            // spaces for the assertion below.
                            titulos = string.Join(" ", grade.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText));
                            Operador.Campo<Button>(f, "btnGravar").PerformClick();
                        }),
                        // The saved load is the list's current row: selected, its destinations open.
                        Quando<frmConsultaCargaSaida>(f => Operador.Campo<BindingSource>(f, "bdsConsulta").Count == 1, f =>
                        {
                            // After the save the list holds one row, the new load. Its object is
                            // kept for the message and database checks.
                            nova = (CargaSaida)Operador.Campo<BindingSource>(f, "bdsConsulta").Current;
                            // The list was empty: its row shows the new load.
                            Assert.Equal(nova.Codigo.ToString(), Operador.Campo<DataGridView>(f, "gridConsulta").Rows[0].Cells[0].FormattedValue);
                            Operador.Campo<Button>(f, "btnSelecionar").PerformClick();
                        }),
                        // Embarcar: destination A (two pallets), then B (one pallet) follows by itself.
                        Clicar<frmConsultaCargaDestino>("btnEmbarcar"),
                        Embarcar(5400101, DESTINO_A), op.Mensagem(),
                        Embarcar(5400102, DESTINO_A), op.Mensagem(), op.Mensagem(),
                        Embarcar(5400103, DESTINO_B), op.Mensagem(), op.Mensagem(),
                        // Close the loading (once the list shows both loaded): confirmed, announced; the destinations screen closes.
                        Clicar<frmConsultaCargaDestino>("btnEncerrar", f => ((CargaSaida)f.DadoMestre).Destinos.All(d => d.Embarcado)), op.Mensagem(1), op.Mensagem(),
                        Clicar<frmConsultaCargaSaida>("btnSair"));
                    // The whole answered chain runs inside this call, so the assertions below see
                    // its end.
                    AbrirMenu(main, Keys.D3);
                    Assert.Empty(op.Inesperadas);
                    // Zero pending answers means every queued answer was used, so the chain went
                    // as far as planned.
                    Assert.Equal(0, op.Pendentes);

                    Assert.NotNull(nova);
                    // The destinations' columns titled with their fields' display texts.
                    Assert.Equal("Descrição Ordem", titulos);
                    // The expected messages are listed in the same order as the answers that
                    // closed them.
                    Assert.Equal(new[]
                    {
                        "Palete '5400101' embarcado na carga " + nova.Codigo + " com destino a 541 - LOJA DESTINO A!",
                        "Palete '5400102' embarcado na carga " + nova.Codigo + " com destino a 541 - LOJA DESTINO A!",
                        "Todos os itens pendentes com este destino foram embarcados.",
                        "Palete '5400103' embarcado na carga " + nova.Codigo + " com destino a CLIENTE DESTINO B!",
                        "Todos os itens pendentes com este destino foram embarcados.",
                        "Encerrar o embarque da carga '" + nova.Codigo + "-" + nova.Descricao + "' ?",
                        "Embarque da carga '" + nova.Codigo + "-" + nova.Descricao + "' encerrado."
                    }, op.Mensagens);
                }

                // Saved: the load of the depot's store with its vehicle and destinations in order;
                // each pallet on its destination, shipped (6); the loading concluded (2).
                Assert.Equal("541 - LOJA DESTINO A CLIENTE DESTINO B ", nova.Descricao);
                // The saved load must belong to store 540, have type 1 and vehicle 540, and be in
                // situation 2 after the closing.
                Assert.Equal(1L, Long("select count(*) from wms.tb_carga where cd_carga = " + nova.Codigo + " and nr_loja = 540 and tp_carga = 1 and tp_situacao = 2 and cd_veiculo = 540"));
                // string_agg ordered by nr_ordem_embarque, with initcap turning the boolean's
                // 'true' into 'True'. A at order 1 and B at order 2 give "5401:1:True
                // 5402:2:True".
                Assert.Equal("5401:1:True 5402:2:True", db.Scalar("select string_agg( cd_base_destino || ':' || nr_ordem_embarque || ':' || initcap( is_embarcado::text ), ' ' order by nr_ordem_embarque ) from wms.tb_carga_destino where cd_carga = " + nova.Codigo));
                // Only items recorded by depot user 540 are counted, so each pallet must have been
                // loaded by the logged-in operator.
                Assert.Equal("5401:5400101 5401:5400102 5402:5400103", db.Scalar("select string_agg( cd_base_destino || ':' || cd_palete, ' ' order by cd_palete ) from wms.tb_carga_destino_item where cd_carga = " + nova.Codigo + " and cd_usuario_deposito_expedicao = 540"));
                // All three loaded pallets must now be in situation 6.
                Assert.Equal(3L, Long("select count(*) from wms.tb_palete where cd_posicao_deposito in ( 5400101, 5400102, 5400103 ) and tp_situacao = 6"));
            }
            finally { main.Dispose(); }
        }

        /// <summary>
        /// Deleting the first of two unsaved destinations leaves B, which must be renumbered from
        /// order 2 to 1. Cancelling afterwards must leave no load in the database.
        /// </summary>
        [Fact]
        public void J11_NovaCarga_ExcluirDestino_RestanteRenumerado()
        {
            var main = Iniciar();
            try
            {
                string destinos = null;
                using (var op = new Operador())
                {
                    op.Responder(
                        // New load, not saved yet: destinations A and B; A selected › Excluir, then Cancelar (nothing saved).
                        Clicar<frmConsultaCargaSaida>("btnNova"),
                        IncluirDestino(0), DestinoPendente(DESTINO_A),
                        IncluirDestino(1), DestinoPendente(DESTINO_B),
                        Quando<frmCadastroCargaSaida>(f => Carga(f).Destinos.Count == 2, f =>
                        {
                            var detalhe = Operador.Campo<ucCollectorDetalheCadastro>(f, "ucDetalheDestinos");
                            // Row 0 is A, the first one included.
                            detalhe.bdsDetalhe.Position = 0;
                            Operador.Campo<Button>(detalhe, "btnExcluir").PerformClick();
                            // The order is read before Cancelar, while the unsaved load still
                            // holds it.
                            destinos = string.Join(" ", Carga(f).Destinos.Select(d => d.Destino.Codigo + ":" + d.OrdemEmbarque));
                            Operador.Campo<Button>(f, "btnCancelar").PerformClick();
                        }),
                        Clicar<frmConsultaCargaSaida>("btnSair"));
                    AbrirMenu(main, Keys.D3);
                    Assert.Empty(op.Inesperadas);
                    Assert.Equal(0, op.Pendentes);
                    // No message at all is expected, so the delete here asks for no confirmation.
                    Assert.Empty(op.Mensagens);
                }
                Assert.Equal(DESTINO_B + ":1", destinos);
                // Cancelar discards the unsaved load, so depot 540 still has no load.
                Assert.Equal(0L, Long("select count(*) from wms.tb_carga where nr_loja = 540"));
            }
            finally { main.Dispose(); }
        }

        /// <summary>
        /// Moving A from order 1 to 3 must shift B and C up to 1 and 2.
        /// </summary>
        [Fact]
        public void J11_NovaCarga_PrimeiroDestinoPassaAoFim_OsOutrosSobem()
        {
            var main = Iniciar();
            try
            {
                string destinos = null;
                using (var op = new Operador())
                {
                    op.Responder(
                        // New load with A, B and C; A selected › Alterar, new order 3, Confirmar; then Cancelar (nothing saved).
                        Clicar<frmConsultaCargaSaida>("btnNova"),
                        IncluirDestino(0), DestinoPendente(DESTINO_A),
                        IncluirDestino(1), DestinoPendente(DESTINO_B),
                        IncluirDestino(2), DestinoPendente(DESTINO_C),
                        Quando<frmCadastroCargaSaida>(f => Carga(f).Destinos.Count == 3, f =>
                        {
                            var detalhe = Operador.Campo<ucCollectorDetalheCadastro>(f, "ucDetalheDestinos");
                            detalhe.bdsDetalhe.Position = 0;
                            Operador.Campo<Button>(detalhe, "btnAlterar").PerformClick();
                        }),
                        Quando<frmInformaNovaOrdemEmbarque>(f => true, f =>
                        {
                            var ordem = Operador.Campo<Control>(f, "txtOrdemEmbarque");
                            ordem.Text = "3";
                            // Setting Text in code doesn't commit a WinForms binding that updates
                            // on validation. WriteValue pushes "3" into the bound object before
                            // Confirmar reads it.
                            foreach (Binding b in ordem.DataBindings) b.WriteValue();
                            Operador.Campo<Button>(f, "btnConfirmar").PerformClick();
                        }),
                        Quando<frmCadastroCargaSaida>(f => Carga(f).Destinos[0].Destino.Codigo != DESTINO_A, f =>
                        {
                            destinos = string.Join(" ", Carga(f).Destinos.Select(d => d.Destino.Codigo + ":" + d.OrdemEmbarque));
                            Operador.Campo<Button>(f, "btnCancelar").PerformClick();
                        }),
                        Clicar<frmConsultaCargaSaida>("btnSair"));
                    AbrirMenu(main, Keys.D3);
                    Assert.Empty(op.Inesperadas);
                    Assert.Equal(0, op.Pendentes);
                }
                Assert.Equal(DESTINO_B + ":1 " + DESTINO_C + ":2 " + DESTINO_A + ":3", destinos);
            }
            finally { main.Dispose(); }
        }

        /// <summary>A load for destination A (order 1) and C (order 2), made in the database as the cadastro saves it.</summary>
        private int CriarCarga()
        {
            // Inserted in situation 0. Returning cd_carga gives the generated code, so the tests
            // can select the load by it.
            int carga = Convert.ToInt32(db.Scalar("insert into wms.tb_carga ( ds_carga, nr_loja, tp_carga, tp_situacao, tp_situacao_crossdocking, cd_usuario_gravacao ) values ( 'CARGA TESTE EXPED', 540, 1, 0, 0, 540 ) returning cd_carga"));
            // Destinations 5401 (A) at order 1 and 5403 (C) at order 2. B has no place in this
            // load.
            db.Connection.ExecuteNonQuery("insert into wms.tb_carga_destino ( cd_carga, cd_base_destino, nr_ordem_embarque ) values ( " + carga + ", 5401, 1 ), ( " + carga + ", 5403, 2 )");
            return carga;
        }

        [Fact]
        public void J11_Embarque_PaleteDeOutroDestino_Recusado()
        {
            // The load is created before login, so it is already there when the load list fills.
            int carga = CriarCarga();
            var main = Iniciar();
            try
            {
                using (var op = new Operador())
                {
                    // Loading destination A: the pallet of B is refused and the screen waits for the next scan.
                    op.Responder(
                        Selecionar<frmConsultaCargaSaida, CargaSaida>(c => c.Codigo == carga),
                        Clicar<frmConsultaCargaDestino>("btnEmbarcar"),
                        Embarcar(5400103, DESTINO_A), op.Mensagem(),
                        Clicar<frmEmbarcarPaleteCarga>("btnVoltar"),
                        Clicar<frmConsultaCargaDestino>("btnSair"),
                        Clicar<frmConsultaCargaSaida>("btnSair"));
                    AbrirMenu(main, Keys.D3);
                    Assert.Empty(op.Inesperadas);
                    Assert.Equal(0, op.Pendentes);
                    Assert.Equal(new[] { "DESTINO INCORRETO! O palete 5400103 possui outro destino, ele será enviado para 'CLIENTE DESTINO B'. " }, op.Mensagens);
                }
                // The refused scan writes no item to the load.
                Assert.Equal(0L, Long("select count(*) from wms.tb_carga_destino_item where cd_carga = " + carga));
                // The pallet keeps situation 5, not the 6 a successful load gives in J11.
                Assert.Equal(5L, Long("select tp_situacao from wms.tb_palete where cd_posicao_deposito = 5400103"));
            }
            finally { main.Dispose(); }
        }

        [Fact]
        public void J11_EncerrarEmbarque_ComDestinoPendente_Recusado()
        {
            // A is loaded whole; C still has pallets waiting.
            int carga = CriarCarga();
            // The database function is called directly to load A's two pallets, leaving only C
            // pending.
            db.Scalar("select wms.fn_set_embarcar_palete( " + carga + ", 5401, 5400101, 540 ), wms.fn_set_embarcar_palete( " + carga + ", 5401, 5400102, 540 )");
            var main = Iniciar();
            try
            {
                using (var op = new Operador())
                {
                    op.Responder(
                        Selecionar<frmConsultaCargaSaida, CargaSaida>(c => c.Codigo == carga),
                        Clicar<frmConsultaCargaDestino>("btnEncerrar"), op.Mensagem(1), op.Mensagem(),
                        Clicar<frmConsultaCargaDestino>("btnSair"),
                        Clicar<frmConsultaCargaSaida>("btnSair"));
                    AbrirMenu(main, Keys.D3);
                    Assert.Empty(op.Inesperadas);
                    Assert.Equal(0, op.Pendentes);
                    // Only the last message is checked, the refusal naming destination C.
                    Assert.Equal("Existem paletes pendentes de embarque para o destino 'CLIENTE DESTINO C' da carga " + carga + ".", op.Mensagens.Last());
                }
                // The load stays in situation 1, not the 2 that the successful closing in J11
                // writes.
                Assert.Equal(1L, Long("select tp_situacao from wms.tb_carga where cd_carga = " + carga));
            }
            finally { main.Dispose(); }
        }

        // ----- J12: pending destinations -----

        [Fact]
        public void J12_DestinosPendentes_ItensDoDestino_ItensDoPalete()
        {
            var main = Iniciar();
            try
            {
                string[] destinos = null, paletes = null, itens = null;
                using (var op = new Operador())
                {
                    op.Responder(
                        Quando<frmConsultaDestinoPendente>(f => true, f =>
                        {
                            // Waits for all three destinations before reading them, because the
                            // list fills on a timer.
                            var bds = Linhas(f, 3);
                            // Each row is rendered as description:pallet count, for example
                            // "CLIENTE DESTINO C:3".
                            destinos = bds.Cast<ConsultaDestinoPendenteRetorno>().Select(d => d.DsDestino + ":" + d.NrPaletes).ToArray();
                            bds.Position = bds.IndexOf(bds.Cast<ConsultaDestinoPendenteRetorno>().First(d => d.CdDestino == DESTINO_C));
                            Operador.Campo<Button>(f, "btnSelecionar").PerformClick();
                        }),
                        Quando<frmConsultaDestinoItensPendentes>(f => true, f =>
                        {
                            var bds = Linhas(f, 3);
                            // The rows are sorted so the check doesn't depend on the order the
                            // query returns.
                            paletes = bds.Cast<ConsultaDestinoItensPendeteRetorno>().Select(p => p.CdPalete + ":" + p.CdSeparacao).OrderBy(p => p).ToArray();
                            bds.Position = bds.IndexOf(bds.Cast<ConsultaDestinoItensPendeteRetorno>().First(p => p.CdPalete == 5400105));
                            Operador.Campo<Button>(f, "btnSelecionar").PerformClick();
                        }),
                        Quando<frmConsultaPaleteItensSeparacao>(f => true, f =>
                        {
                            // Each item is rendered as name:units:box, where 0 means the item is
                            // not in a box.
                            itens = Linhas(f, 2).Cast<Market.Model.Search.WMS.Saldo.ConsultaSaldoPaleteRetorno>()
                                .Select(i => i.Nome + ":" + i.QtdUnitario + ":" + i.CdCaixa).ToArray();
                            Operador.Campo<Button>(f, "btnSair").PerformClick();
                        }),
                        Clicar<frmConsultaDestinoItensPendentes>("btnSair"),
                        Clicar<frmConsultaDestinoPendente>("btnSair"));
                    // D4 opens the pending destinations entry of the Separação/Expedição menu.
                    AbrirMenu(main, Keys.D4);
                    Assert.Empty(op.Inesperadas);
                    Assert.Equal(0, op.Pendentes);
                }
                Assert.Equal(new[] { "541 - LOJA DESTINO A:2", "CLIENTE DESTINO B:1", "CLIENTE DESTINO C:3" }, destinos);
                Assert.Equal(new[] { "5400104:542", "5400105:542", "5400106:542" }, paletes);
                Assert.Equal(new[] { "ARROZ EXPED 5KG:10:0", "FEIJAO EXPED 1KG:6:5400201" }, itens);
            }
            finally { main.Dispose(); }
        }

        // ----- J13: merging pallets -----

        [Fact]
        public void J13_MesclarPaletes_OrigemEDestino_ItensECaixasPassamParaODestino()
        {
            var main = Iniciar();
            try
            {
                using (var op = new Operador())
                {
                    // The origin scan comes first, then the destination scan, then the
                    // confirmation question and the closing message.
                    op.Responder(
                        Bipar<frmCapturaPaleteMesclarOrigem>(5400105),
                        Bipar<frmCapturaPaleteMesclarDestino>(5400106), op.Mensagem(1), op.Mensagem());
                    // D5 opens the merge entry.
                    AbrirMenu(main, Keys.D5);
                    Assert.Empty(op.Inesperadas);
                    Assert.Equal(0, op.Pendentes);
                    Assert.Equal(new[] { "Transferir todos os itens do palete 5400105 para o palete 5400106?",
                                         "Todos os itens do palete 5400105 foram transferidos para o palete 5400106!" },
                                 op.Mensagens.Select(m => m.Replace(Descricao(5400105), "5400105").Replace(Descricao(5400106), "5400106")).ToArray());
                }
                // The goods and the box are on the destination; the origin is free (0) and empty.
                Assert.Equal("5401:15", db.Scalar("select string_agg( nr_produto || ':' || qt_unitario, ' ' ) from wms.tb_saldo_deposito where cd_posicao_deposito = 5400106 and qt_unitario > 0"));
                // The box 5400201 now hangs under the destination pallet.
                Assert.Equal(5400106L, Long("select cd_posicao_deposito_superior from wms.tb_caixa where cd_posicao_deposito = 5400201"));
                Assert.Equal(0L, Long("select count(*) from wms.tb_saldo_deposito where cd_posicao_deposito = 5400105 and qt_unitario > 0"));
                // coalesce turns the nulls into empty text, so "0::" means situation 0 with no
                // destination and no separation.
                Assert.Equal("0::", db.Scalar("select tp_situacao || ':' || coalesce( cd_base_destino::text, '' ) || ':' || coalesce( cd_separacao::text, '' ) from wms.tb_palete where cd_posicao_deposito = 5400105"));
            }
            finally { main.Dispose(); }
        }

        /// <summary>The pallet's Descricao as the screens show it.</summary>
        private static string Descricao(long palete)
        {
            var p = new Palete { Codigo = palete };
            // Load must find the pallet in the data script, or the assertion fails before any
            // description is compared.
            Assert.True(p.Load());
            return p.Descricao;
        }
    }
}
