/*
 * Drives the collector's receiving screens through its menu keys and checks the database rows they
 * leave behind. xUnit builds a new instance for each test, so the constructor loads
 * recebimento_test_data.sql into the shared AppDb connection before every test, and Dispose runs
 * the first part of that file again to remove the rows. The static helpers act for the operator,
 * mostly through reflection: Iniciar logs in and opens a submenu, Escanear, Digitar and Clicar
 * fill and press controls, and Linha and Selecionar pick rows once a list has filled. Each test
 * queues its answers on an Operador and then presses a menu key; the screens opened by that key
 * are answered inside the same call. Concluido then checks the run, and SQL asserts follow.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Market.Base.Forms.ViewCollector;
using Market.Base.Forms.ViewCollector.UserControls;
using Market.Model.Entity.Sistema.Acesso;
using PelneVex.View;
using PelneVex.View.Recebimento.ConferenciaCega;
using PelneVex.View.Recebimento.Enderecamento;
using PelneVex.View.Recebimento.Crossdocking;
using CargaEntrada = Market.Model.Entity.WMS.Recebimento.CargaEntrada;
using Xunit;

namespace PelneVex.Tests.App
{
    /// <summary>
    /// Receiving jobs J1-J4 and J16 of the collector (shared/jobs.md), run from their menu entries the
    /// way the operator runs them, on recebimento_test_data.sql (operator RECEB, depot 700).
    /// </summary>
    [Collection("AppDb")]
    public class RecebimentoTests : IDisposable
    {
        /// <summary>
        /// Shared through the "AppDb" collection; xUnit runs the tests of one collection one at a
        /// time, so these rows and the rows of other classes never meet on this connection.
        /// </summary>
        private readonly AppDbFixture db;
        /// <summary>
        /// Read from the test output directory; the whole text runs in the constructor, and the
        /// part before "-- Store 70" runs again in Dispose.
        /// </summary>
        private readonly string dados = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "recebimento_test_data.sql"));

        public RecebimentoTests(AppDbFixture db)
        {
            this.db = db;
            db.Connection.ExecuteNonQuery(dados);
            // Cleared so that the depot check in Iniciar can only pass on a user set by this
            // test's own login.
            UsuarioLogado.Value = null;
        }

        /// <summary>Removes the test's rows (the first part of the data file), so other tests never see them.</summary>
        public void Dispose()
        {
            // Runs only the text before the "-- Store 70" marker. If the marker were missing,
            // IndexOf would give -1 and Substring would throw.
            db.Connection.ExecuteNonQuery(dados.Substring(0, dados.IndexOf("-- Store 70")));
        }

        // ----- the operator's hands -----

        /// <summary>Starts the program as RECEB and opens the Recebimento submenu (or the submenus given).</summary>
        private static frmCollectorMain Iniciar(params Keys[] submenus)
        {
            // The main form is created before the Operador. Its timer starts in its constructor
            // and answers the login window that comes up while main is shown.
            var main = new frmCollectorMain();
            // Disposed right after the login so its timer stops. A live Operador with no answers
            // left would close any later window after 5 s.
            using (var op = new Operador(Operador.Login("RECEB", "RECEB")))
            {
                main.Show();
                Application.DoEvents();
                // Any window left unanswered, or an exception thrown by the Login answer, would be
                // listed here.
                Assert.Empty(op.Inesperadas);
            }
            // The data file puts RECEB in depot 700. A null user here means the login did not go
            // through.
            Assert.Equal(700, UsuarioLogado.Value.Deposito.Codigo.Value);
            // With no keys given, D1 opens the Recebimento submenu. The keys are sent one after
            // another, so Iniciar(D4, D2) presses D4 and then D2.
            foreach (Keys k in submenus.Length == 0 ? new[] { Keys.D1 } : submenus) Tecla(main, k);
            return main;
        }

        private static void Tecla(Form main, Keys tecla)
        {
            // Calls the main form's private KeyDown handler directly, with main as sender, so no
            // focus or real keystroke is needed. A key that opens a modal screen does not return
            // until that screen closes, so every answer queued before the call runs inside it.
            Operador.Chamar(main, "frmBaseCollectorMain_KeyDown", main, new KeyEventArgs(tecla));
        }

        /// <summary>Scans a barcode into a capture screen (the wedge types it and presses Enter).</summary>
        private static void Escanear(Form f, string codigo)
        {
            Operador.Campo<Control>(f, "txtCodBarra").Text = codigo;
            // Stands for the Enter that the wedge sends after the code.
            Operador.Chamar(f, "confirmarCaptura");
        }

        /// <summary>Types into a field and leaves it: the value reaches the bound object.</summary>
        private static void Digitar(Form f, string campo, string texto)
        {
            Control c = Operador.Campo<Control>(f, campo);
            c.Text = texto;
            // Setting Text alone leaves the bound object unchanged until the control is validated.
            // WriteValue pushes each of the control's bindings at once.
            foreach (Binding b in c.DataBindings) b.WriteValue();
        }

        /// <summary>
        /// Activates a window as the window manager does when it comes up (xvfb-run has none): the
        /// collector screens start their work on Activated.
        /// </summary>
        private static void Ativar(Form f)
        {
            // OnActivated is protected on Form, so it is reached through Chamar. DoEvents then
            // lets the work the screen queued on activation run.
            Operador.Chamar(f, "OnActivated", EventArgs.Empty);
            Application.DoEvents();
        }

        /// <summary>Activates a cadastro screen and waits until it has taken its record and prepared its fields.</summary>
        private static void Pronto(Form f)
        {
            Ativar(f);
            // The record is taken once estadoCadastro no longer reads "Nenhum" as text. The fields
            // are prepared once both post-preparation timers have stopped. Esperar throws
            // TimeoutException after 5 s.
            Operador.Esperar(() => Operador.Campo<object>(f, "estadoCadastro").ToString() != "Nenhum"
                                   && !Operador.Campo<Timer>(f, "tmrAposPrepInclusao").Enabled
                                   && !Operador.Campo<Timer>(f, "tmrAposPrepAlteracao").Enabled);
        }

        /// <summary>
        /// Takes a Control rather than a Form, so buttons inside user controls such as
        /// ucDetalheAreas can be pressed too.
        /// </summary>
        private static void Clicar(Control f, string botao)
        {
            // Campo looks the field up on the object's own type and then on each base type. It
            // throws MissingFieldException if no type declares it.
            Button b = Operador.Campo<Button>(f, botao);
            // The operator first opens the tab holding the button.
            for (Control c = b; c != null; c = c.Parent)
                if (c is TabPage && c.Parent is TabControl) ((TabControl)c.Parent).SelectedTab = (TabPage)c;
            // Lets the tab change take effect before the click, so the button is on the tab that
            // is shown.
            Application.DoEvents();
            b.PerformClick();
        }

        /// <summary>Moves a collector list to the row whose object passes the test (the list fills after it opens).</summary>
        private static T Linha<T>(Form f, Func<T, bool> qual)
        {
            // The list is looked up once; later positions and refreshes are read from the same
            // BindingSource.
            var bds = Operador.Campo<BindingSource>(f, "bdsConsulta");
            // Waits until a matching object is listed, for at most 5 s, because the list fills
            // only after the screen opens.
            Operador.Esperar(() => bds.Cast<object>().OfType<T>().Any(qual));
            // If several rows match, the first one is chosen.
            T linha = bds.Cast<object>().OfType<T>().First(qual);
            // Moving Position makes that row the current one, which the screen's Selecionar and
            // Excluir buttons act on.
            bds.Position = bds.IndexOf(linha);
            return linha;
        }

        /// <summary>Picks a row of a collector list with Selecionar.</summary>
        private static void Selecionar<T>(Form f, Func<T, bool> qual)
        {
            // Linha with T = object, as Escolher uses it, can match a row of any type.
            Linha(f, qual);
            Clicar(f, "btnSelecionar");
        }

        private static T[] Linhas<T>(Form f)
        {
            // Waits for the timer that starts the query to stop before the list is read. OfType
            // drops any entry that is not a T.
            Operador.Esperar(() => !Operador.Campo<Timer>(f, "tmrIniciaConsulta").Enabled);
            return Operador.Campo<BindingSource>(f, "bdsConsulta").Cast<object>().OfType<T>().ToArray();
        }

        /// <summary>Every answer was used and no window was left unanswered.</summary>
        private static void Concluido(Operador op)
        {
            // Checked as one assert so a failure shows all unanswered windows, the number of
            // answers left and the messages noted. An assertion that fails inside an answer is
            // caught by the Operador and listed here.
            Assert.True(op.Inesperadas.Count == 0 && op.Pendentes == 0,
                "sem resposta: " + string.Join(" | ", op.Inesperadas) + "; respostas pendentes: " + op.Pendentes +
                "; mensagens: " + string.Join(" | ", op.Mensagens));
        }

        private decimal Numero(string sql)
        {
            // Scalar gives null or DBNull when there is no row or the value is null. Both read as
            // 0, so a sum over no rows gives 0m.
            object valor = db.Scalar(sql);
            return valor == null || valor is DBNull ? 0m : Convert.ToDecimal(valor);
        }

        // ----- J1: blind conference -----

        /// <summary>Counts a product on the blind conference capture: scan, boxes or units, expiry, Gravar.</summary>
        private static Func<Form, bool> Contar(string codigo)
        {
            // Em tests with "is", so this answer takes any screen derived from
            // frmBaseCollectorCapturaCdBarra. Only the order of answers decides which screen gets
            // it.
            return Operador.Em<frmBaseCollectorCapturaCdBarra>(f => Escanear(f, codigo));
        }

        private static Func<Form, bool> Quantidade(string caixas, string unidades = null)
        {
            // A null quantity leaves that field as the screen prepared it. Quantidade("2") types
            // boxes only; Quantidade(null, "7") types units only.
            return Operador.Em<frmConferenciaCegaCadastroProduto>(f =>
            {
                Pronto(f);
                if (caixas != null) Digitar(f, "qtEmbalagemMTextBox", caixas);
                if (unidades != null) Digitar(f, "qtUnitarioMTextBox", unidades);
                Clicar(f, "btnGravar");
            });
        }

        private decimal Conferido(int carga, int produto)
        {
            // Counted units of one product on one load, or 0 if the product has no row.
            return Numero("select qt_unitario from wms.tb_carga_conferencia_item where cd_carga = " + carga + " and nr_produto = " + produto);
        }

        [Fact]
        public void J1_ConferenciaCega_ContaListaExcluiEEncerra_CargaLiberada()
        {
            var main = Iniciar();
            try
            {
                // A fresh Operador with no answers; all answers are queued through Responder
                // before the menu key is pressed.
                using (var op = new Operador())
                {
                    op.Responder(
                        Operador.Em<frmConsultaCargaPendenteConferenciaCega>(f =>
                            Selecionar<Market.Model.Entity.WMS.Recebimento.CargaEntrada>(f, c => c.Codigo == 701)),
                        // ARROZ by its EAN, 2 boxes of 6; FEIJAO by its EAN, 7 units (wrong), then 10.
                        Contar("7890000070017"), Quantidade("2"),
                        Contar("7890000070024"), Quantidade(null, "7"),
                        // The header opens the items list; the wrong count is deleted there.
                        Operador.Em<frmConferenciaCegaCapturaProduto>(f => Operador.Chamar(f, "lblConteudoNivel1_Click", f, EventArgs.Empty)),
                        Operador.Em<frmConsultaCargaConferenciaItens>(f =>
                        {
                            // Positions the list on FEIJAO (7002) so Excluir deletes that count.
                            // The line below then reads the whole list.
                            Linha<Market.Model.Entity.WMS.Recebimento.ConferenciaCega.CargaEntradaConferenciaItem>(f, i => i.CdProdutoDeposito == 7002);
                            // Both products counted so far are listed, ordered by code.
                            Assert.Equal(new[] { 7001, 7002 }, Linhas<Market.Model.Entity.WMS.Recebimento.ConferenciaCega.CargaEntradaConferenciaItem>(f).Select(i => i.CdProdutoDeposito.Value).OrderBy(n => n));
                            Clicar(f, "btnExcluir");
                        }),
                        op.Mensagem(1),
                        Operador.Em<frmConsultaCargaConferenciaItens>(f =>
                        {
                            // Only ARROZ is left after the deletion is confirmed.
                            Assert.Equal(new[] { 7001 }, Linhas<Market.Model.Entity.WMS.Recebimento.ConferenciaCega.CargaEntradaConferenciaItem>(f).Select(i => i.CdProdutoDeposito.Value));
                            Clicar(f, "btnSair");
                        }),
                        Contar("7890000070024"), Quantidade(null, "10"),
                        Operador.Em<frmConferenciaCegaCapturaProduto>(f => Clicar(f, "btnEncerrar")),
                        op.Mensagem(1), op.Mensagem(1),
                        Operador.Em<frmConsultaCargaPendenteConferenciaCega>(f => Clicar(f, "btnSair")));
                    // D1 opens the blind-conference list of pending loads. All the answers above
                    // run before this call returns.
                    Tecla(main, Keys.D1);
                    Concluido(op);
                    // The order is: the delete confirmation, the question asked on Encerrar, and
                    // the result of the closing.
                    Assert.Equal(new[] { "Excluir o registro selecionado?", "Todos os itens da carga foram contados?",
                                         "CARGA LIBERADA! Seus itens já podem ser encaminhados para o endereçamento." }, op.Mensagens);
                }
                // 2 boxes of 6 give 12 units.
                Assert.Equal(12m, Conferido(701, 7001));
                // The 7 units were deleted, so only the second count of 10 remains.
                Assert.Equal(10m, Conferido(701, 7002));
                Assert.Equal(2m, Numero("select tp_situacao from wms.tb_carga where cd_carga = 701"));
            }
            finally { main.Dispose(); }
        }

        [Fact]
        public void J1_ProdutoJaContado_SubstituirTrocaAQuantidade_AdicionarSoma()
        {
            var main = Iniciar();
            try
            {
                using (var op = new Operador())
                {
                    op.Responder(
                        Operador.Em<frmConsultaCargaPendenteConferenciaCega>(f =>
                            Selecionar<Market.Model.Entity.WMS.Recebimento.CargaEntrada>(f, c => c.Codigo == 701)),
                        Contar("7890000070017"), Quantidade("1"),
                        // Again by the box's DUN: ADICIONAR (option 2) adds, SUBSTITUIR (option 1) replaces.
                        Contar("17890000070014"), Quantidade("1"), op.Mensagem(2),
                        Operador.Em<frmConferenciaCegaCapturaProduto>(f => Assert.Equal(12m, Conferido(701, 7001))),
                        Contar("7890000070017"), Quantidade(null, "5"), op.Mensagem(1),
                        Operador.Em<frmConferenciaCegaCapturaProduto>(f => Clicar(f, "btnVoltar")),
                        Operador.Em<frmConsultaCargaPendenteConferenciaCega>(f => Clicar(f, "btnSair")));
                    // The three counts and both prompts run inside this call.
                    Tecla(main, Keys.D1);
                    Concluido(op);
                    // The DUN scan finds ARROZ already counted at 6 units, the one box of 6 typed
                    // first.
                    Assert.StartsWith("Já existe este produto com a quantidade 6", op.Mensagens[0]);
                    // After ADICIONAR the stored count is 6 + 6 = 12, which the third scan
                    // reports.
                    Assert.StartsWith("Já existe este produto com a quantidade 12", op.Mensagens[1]);
                }
                // SUBSTITUIR replaced the 12 by the 5 units typed last.
                Assert.Equal(5m, Conferido(701, 7001));
            }
            finally { main.Dispose(); }
        }

        [Fact]
        public void J1_EncerrarComDivergencias_VaiParaRecontagem_RecontadaFicaLiberada()
        {
            var main = Iniciar();
            try
            {
                // Filled inside an answer and checked after the using block, once the dialogs have
                // closed.
                string[] recontar = null;
                using (var op = new Operador())
                {
                    op.Responder(
                        Operador.Em<frmConsultaCargaPendenteConferenciaCega>(f =>
                            Selecionar<Market.Model.Entity.WMS.Recebimento.CargaEntrada>(f, c => c.Codigo == 701)),
                        // One box of ARROZ short, FEIJAO right.
                        Contar("7890000070017"), Quantidade("1"),
                        Contar("7890000070024"), Quantidade("1"),
                        Operador.Em<frmConferenciaCegaCapturaProduto>(f => Clicar(f, "btnEncerrar")),
                        op.Mensagem(1), op.Mensagem(1),
                        // The load is listed again, now in recount: the recount screen lists the product to count again.
                        Operador.Em<frmConsultaCargaPendenteConferenciaCega>(f =>
                            Selecionar<Market.Model.Entity.WMS.Recebimento.CargaEntrada>(f, c => c.Codigo == 701 && c.Situacao == Market.Model.Entity.WMS.Cadastro.TipoSituacaoCarga.Recontagem)),
                        Operador.Em<frmConferenciaCegaCapturaProdutoRecontagem>(f =>
                        {
                            // The recount screen loads its list of products to count again on
                            // activation.
                            Ativar(f);
                            var grid = Operador.Campo<DataGridView>(f, "dataGridViewItens");
                            // The grid gets its DataTable only after the query has run.
                            Operador.Esperar(() => grid.DataSource != null);
                            // Keeps the first column of each row, the text shown for the product.
                            recontar = ((System.Data.DataTable)grid.DataSource).Rows.Cast<System.Data.DataRow>().Select(r => (string)r[0]).ToArray();
                            // Recounts the short product; its quantity screen and replace prompt
                            // follow in the answers.
                            Escanear(f, "7890000070017");
                        }),
                        Quantidade("2"), op.Mensagem(1),
                        Operador.Em<frmConferenciaCegaCapturaProdutoRecontagem>(f => Clicar(f, "btnEncerrar")),
                        op.Mensagem(1), op.Mensagem(1),
                        Operador.Em<frmConsultaCargaPendenteConferenciaCega>(f => Clicar(f, "btnSair")));
                    // Covers the first conference, its closing, the recount and its closing.
                    Tecla(main, Keys.D1);
                    Concluido(op);
                    // Index 0 is the question asked on Encerrar; index 1 is the result of the
                    // first closing.
                    Assert.Equal("CARGA COM DIVERGÊNCIAS! Seu armazenamento NÃO está liberado, aguarde a análise do responsável.", op.Mensagens[1]);
                    Assert.Equal("CARGA LIBERADA! Seus itens já podem ser encaminhados para o endereçamento.", op.Mensagens.Last());
                }
                // FEIJAO matched, so ARROZ is the only product listed for recount.
                Assert.Equal(new[] { "7890000070017 - ARROZ RECEB 5KG" }, recontar);
                // 2 boxes of 6 replaced the 1 box first counted, giving 12.
                Assert.Equal(12m, Conferido(701, 7001));
                Assert.Equal(2m, Numero("select tp_situacao from wms.tb_carga where cd_carga = 701"));
            }
            finally { main.Dispose(); }
        }

        // ----- J2: addressing -----

        private static Func<Form, bool> Enderecar(string caixas, string validade = null)
        {
            // The expiry is typed only when given, before the number of boxes.
            return Operador.Em<frmEnderecarProduto>(f =>
            {
                Pronto(f);
                if (validade != null) Digitar(f, "dtValidadeMTextBoxDate", validade);
                Digitar(f, "qtEmbalagemMTextBox", caixas);
                Clicar(f, "btnGravar");
            });
        }

        /// <summary>
        /// Limited to capture screens, which all have btnVoltar.
        /// </summary>
        private static Func<Form, bool> Voltar<T>() where T : frmBaseCollectorCapturaCdBarra
        {
            return Operador.Em<T>(f => Clicar(f, "btnVoltar"));
        }

        private decimal Saldo(long posicao, int produto)
        {
            // Summed over every balance row of that position and product; with no rows Numero
            // reads 0.
            return Numero("select sum( qt_unitario ) from wms.tb_saldo_deposito where cd_posicao_deposito = " + posicao + " and nr_produto = " + produto);
        }

        [Fact]
        public void J2_Enderecamento_PaleteComProdutoECaixa_EncerraACarga()
        {
            // Computed before the run in the format the date field takes; the same format is
            // compared in the next test.
            string validade = DateTime.Today.AddDays(200).ToString("dd/MM/yyyy");
            var main = Iniciar();
            try
            {
                using (var op = new Operador())
                {
                    op.Responder(
                        Operador.Em<frmConsultaCargaPendenteEnderecamento>(f => Selecionar<CargaEntrada>(f, c => c.Codigo == 702)),
                        // A free pallet of the depot, then ARROZ on it: 2 boxes of 6.
                        Operador.Em<frmEnderecarCapturaPalete>(f => Escanear(f, "70002010")),
                        Operador.Em<frmEnderecarCapturaProduto>(f => Escanear(f, "7890000070017")),
                        Enderecar("2"),
                        // The same pallet again ("Montar caixa"): a box of the depot on it with FEIJAO, 2 boxes of 10.
                        Operador.Em<frmEnderecarCapturaPalete>(f => Escanear(f, "70002010")),
                        Operador.Em<frmEnderecarCapturaProduto>(f => Clicar(f, "btnMontarCaixa")),
                        Operador.Em<frmEnderecarCapturaCaixa>(f => Escanear(f, "70003017")),
                        Operador.Em<frmEnderecarCaixaProduto>(f => Escanear(f, "7890000070024")),
                        Enderecar("2", validade),
                        Voltar<frmEnderecarCapturaPalete>(),
                        // Nothing left to address: the load's addressing is closed and it leaves the list.
                        Operador.Em<frmConsultaCargaPendenteEnderecamento>(f =>
                        {
                            // Makes load 702 the current row so Encerrar closes it.
                            Linha<CargaEntrada>(f, c => c.Codigo == 702);
                            Clicar(f, "btnEncerrar");
                        }),
                        op.Mensagem(1),
                        Operador.Em<frmConsultaCargaPendenteEnderecamento>(f =>
                        {
                            // Waits for the refresh that follows the closing before the list is
                            // read.
                            Operador.Esperar(() => !Operador.Campo<Timer>(f, "tmrIniciaConsulta").Enabled);
                            Assert.DoesNotContain(702, Linhas<CargaEntrada>(f).Select(c => c.Codigo));
                            Clicar(f, "btnSair");
                        }));
                    // D2 opens the addressing list of pending loads.
                    Tecla(main, Keys.D2);
                    Concluido(op);
                    // Closing the addressing is the only step that asks anything.
                    Assert.Equal(new[] { "Encerrar o endereçamento dos paletes da carga 702?" }, op.Mensagens);
                }
                // 2 boxes of 6 ARROZ give 12 units.
                Assert.Equal(12m, Saldo(7000201, 7001));
                // 2 boxes of 10 FEIJAO give 20 units in the box.
                Assert.Equal(20m, Saldo(7000301, 7002));
                // The box's upper position is the pallet it was built on.
                Assert.Equal(7000201L, Convert.ToInt64(db.Scalar("select cd_posicao_deposito_superior from wms.tb_caixa where cd_posicao_deposito = 7000301")));
                Assert.Equal(2m, Numero("select tp_situacao from wms.tb_palete where cd_posicao_deposito = 7000201"));
                // The load is marked as addressed once its addressing is closed.
                Assert.Equal(true, db.Scalar("select is_enderecada from wms.tb_carga where cd_carga = 702"));
            }
            finally { main.Dispose(); }
        }

        [Fact]
        public void J2_ProdutoControladoPorCaixa_VaiParaUmaCaixaComValidade()
        {
            // Both values are read inside answers and asserted after the dialogs close.
            string validade = null;
            string aviso = null;
            var main = Iniciar();
            try
            {
                using (var op = new Operador())
                {
                    op.Responder(
                        Operador.Em<frmConsultaCargaPendenteEnderecamento>(f => Selecionar<CargaEntrada>(f, c => c.Codigo == 702)),
                        Operador.Em<frmEnderecarCapturaPalete>(f => Escanear(f, "70002027")),
                        // FEIJAO keeps its expiry per box: scanned on the pallet, it asks for a box of the depot.
                        Operador.Em<frmEnderecarCapturaProduto>(f => Escanear(f, "7890000070024")),
                        Operador.Em<frmEnderecarCapturaCaixa>(f =>
                        {
                            var txt = Operador.Campo<RichTextBox>(f, "txtAviso");
                            // A hidden notice gives null, which fails the assert on its text.
                            aviso = txt.Visible ? string.Join(" ", txt.Lines) : null;
                            Escanear(f, "70003024");
                        }),
                        // The expiry offered is the earliest counted in the load; the units go in the box.
                        Operador.Em<frmEnderecarProduto>(f =>
                        {
                            Pronto(f);
                            // Read before anything is typed, so it is the expiry the screen
                            // offers.
                            validade = Operador.Campo<Control>(f, "dtValidadeMTextBoxDate").Text;
                            Digitar(f, "qtEmbalagemMTextBox", "1");
                            Clicar(f, "btnGravar");
                        }),
                        Voltar<frmEnderecarCapturaProduto>(),
                        Voltar<frmEnderecarCapturaPalete>(),
                        Operador.Em<frmConsultaCargaPendenteEnderecamento>(f => Clicar(f, "btnSair")));
                    Tecla(main, Keys.D2);
                    Concluido(op);
                    Assert.Empty(op.Mensagens);
                }
                Assert.Equal("AVISO Produto 7002 deve estar dentro de uma 'caixa do depósito' para o controle de seu vencimento.", aviso);
                // One box of 10 FEIJAO went into the box.
                Assert.Equal(10m, Saldo(7000302, 7002));
                // Nothing was put directly on the pallet.
                Assert.Equal(0m, Saldo(7000202, 7002));
                Assert.Equal(DateTime.Today.AddDays(200).ToString("dd/MM/yyyy"), validade);
                // The balance keeps the expiry that was offered.
                Assert.Equal(DateTime.Today.AddDays(200), Convert.ToDateTime(db.Scalar("select dt_validade from wms.tb_saldo_deposito where cd_posicao_deposito = 7000302")));
                // The box's upper position is the pallet scanned first.
                Assert.Equal(7000202L, Convert.ToInt64(db.Scalar("select cd_posicao_deposito_superior from wms.tb_caixa where cd_posicao_deposito = 7000302")));
            }
            finally { main.Dispose(); }
        }

        // ----- J3: my addressed pallets -----

        [Fact]
        public void J3_MeusEnderecados_ListaItensDoPaleteEExclui()
        {
            // RECEB has addressed the 12 ARROZ of load 702 on pallet 7000203: 7, and 5 of lot L2.
            db.Connection.ExecuteNonQuery("update wms.tb_palete set tp_situacao = 1, cd_carga = 702, cd_usuario_deposito = 700 where cd_posicao_deposito = 7000203;" +
                                          "select wms.fn_set_enderecamento_produto( 700, 7001, 7000203, null, null, 7, 700, false );" +
                                          "select wms.fn_set_enderecamento_produto( 700, 7001, 7000203, current_date + 100, 'L2', 5, 700, false );");
            // Filled inside an answer and checked after the dialogs close.
            decimal[] itens = null;
            var main = Iniciar();
            try
            {
                using (var op = new Operador())
                {
                    op.Responder(
                        Operador.Em<frmConsultaEnderecados>(f => Selecionar<Market.Model.Search.WMS.Recebimento.ConsultaEnderecadosRetorno>(f, p => p.CdPalete == 7000203)),
                        Operador.Em<frmConsultaPaleteItensEnderecamento>(f =>
                        {
                            // Positions the list on the 5-unit item so Excluir deletes it.
                            Linha<Market.Model.Search.WMS.Saldo.ConsultaSaldoPaleteRetorno>(f, i => i.QtdUnitario == 5);
                            // Kept sorted so the check does not depend on the list's order.
                            itens = Linhas<Market.Model.Search.WMS.Saldo.ConsultaSaldoPaleteRetorno>(f).Select(i => i.QtdUnitario).OrderBy(q => q).ToArray();
                            Clicar(f, "btnExcluir");
                        }),
                        op.Mensagem(1),
                        Operador.Em<frmConsultaPaleteItensEnderecamento>(f => Clicar(f, "btnSair")),
                        // The list shows what is left on the pallet, and the pallet is deleted.
                        Operador.Em<frmConsultaEnderecados>(f =>
                        {
                            // The filter skips a stale row still showing the full 12, so Linha
                            // waits until the list has been refreshed.
                            Assert.Equal(7m, Linha<Market.Model.Search.WMS.Recebimento.ConsultaEnderecadosRetorno>(f, p => p.CdPalete == 7000203 && p.QtdUnidades != 12).QtdUnidades);
                            Clicar(f, "btnExcluir");
                        }),
                        op.Mensagem(1),
                        Operador.Em<frmConsultaEnderecados>(f =>
                        {
                            // Linhas waits for the query timer to stop, so the list read is the
                            // one after the deletion.
                            Assert.DoesNotContain(7000203L, Linhas<Market.Model.Search.WMS.Recebimento.ConsultaEnderecadosRetorno>(f).Select(p => p.CdPalete));
                            Clicar(f, "btnSair");
                        }));
                    // D3 opens the list of pallets the user has addressed.
                    Tecla(main, Keys.D3);
                    Concluido(op);
                }
                // Both items of the pallet were listed before the deletion.
                Assert.Equal(new[] { 5m, 7m }, itens);
                // No balance rows are left, and Numero turns the null sum into 0.
                Assert.Equal(0m, Saldo(7000203, 7001));
                Assert.Equal(0m, Numero("select tp_situacao from wms.tb_palete where cd_posicao_deposito = 7000203"));
            }
            finally { main.Dispose(); }
        }

        // ----- J4: cross-docking -----

        [Fact]
        public void J4_CrossDocking_DestinoPaleteProduto_TodosDirecionados()
        {
            // The loads 703 and 704 come from the data file.
            var main = Iniciar();
            try
            {
                using (var op = new Operador())
                {
                    op.Responder(
                        Operador.Em<frmConsultaCargaPendenteCrossDocking>(f => Selecionar<CargaEntrada>(f, c => c.Codigo == 703)),
                        Operador.Em<frmConsultaDestinoCargaPendenteCrossDocking>(f => Selecionar<Market.Model.Entity.WMS.Cadastro.Destino>(f, d => d.Codigo == 71)),
                        Operador.Em<frmCrossDockingCapturaPalete>(f => { Ativar(f); Escanear(f, "70002034"); }),
                        Operador.Em<frmCrossDockingCapturaProduto>(f => { Ativar(f); Escanear(f, "7890000070048"); }),
                        // Store 71 asks 20 OLEO: one box of 20.
                        Operador.Em<frmCadastroCrossDockingProduto>(f =>
                        {
                            // One box of 20 serves the 20 asked by store 71.
                            Pronto(f);
                            Digitar(f, "qtEmbalagemMTextBox", "1");
                            Clicar(f, "btnGravar");
                        }),
                        op.Mensagem(1),
                        Operador.Em<frmConsultaDestinoCargaPendenteCrossDocking>(f => Clicar(f, "btnSair")),
                        Operador.Em<frmConsultaCargaPendenteCrossDocking>(f =>
                        {
                            Assert.DoesNotContain(703, Linhas<CargaEntrada>(f).Select(c => c.Codigo));
                            Clicar(f, "btnSair");
                        }));
                    // D4 opens the list of loads pending cross-docking.
                    Tecla(main, Keys.D4);
                    Concluido(op);
                    Assert.Equal(new[] { "Todos os itens foram direcionados para a expedição." }, op.Mensagens);
                }
                // The row links load, store, product and pallet.
                Assert.Equal(20m, Numero("select qt_unitario from wms.tb_carga_crossdocking where cd_carga = 703 and cd_base_destino = 71 and nr_produto = 7004 and cd_palete = 7000203"));
                // The pallet's balance holds the 20 units sent.
                Assert.Equal(20m, Saldo(7000203, 7004));
                Assert.Equal(5m, Numero("select tp_situacao from wms.tb_palete where cd_posicao_deposito = 7000203"));
                Assert.Equal(2m, Numero("select tp_situacao_crossdocking from wms.tb_carga where cd_carga = 703"));
                // The request is served: the other load with OLEO has nothing left to send to store 71.
                Assert.Equal(0m, Numero("select count(*) from wms.vw_carga_crossdocking where cd_carga = 704"));
            }
            finally { main.Dispose(); }
        }

        // ----- J16: product in the depot -----

        /// <summary>Picks, on the collector list named, the row whose property has the value.</summary>
        private static Func<Form, bool> Escolher(string lista, string propriedade, object valor)
        {
            return f =>
            {
                // Matched by type name, so list screens whose types are not imported here can be
                // answered.
                if (f.GetType().Name != lista) return false;
                // Compared as strings, so the number 700 matches a property holding 700 as any
                // numeric type, and "CX" matches a text property. A property that does not exist
                // gives null, and the NullReferenceException is noted by the Operador, which then
                // closes the window.
                Selecionar<object>(f, o => Equals(Convert.ToString(o.GetType().GetProperty(propriedade).GetValue(o)), Convert.ToString(valor)));
                return true;
            };
        }

        [Fact]
        public void J16_CadastroProdutoDeposito_SetorArmazenamentoUnidadeAreaECodigoDeBarras()
        {
            // The two keys open the submenu whose D2 entry is pressed below.
            var main = Iniciar(Keys.D4, Keys.D2);
            try
            {
                using (var op = new Operador())
                {
                    op.Responder(
                        // ACUCAR is not yet set up in depot 700.
                        Operador.Em<PelneVex.View.WMS.Cadastro.frmAbrirCadastroProdutoDeposito>(f => Escanear(f, "7890000070031")),
                        Operador.Em<PelneVex.View.Manutencao.Cadastro.frmCadastroProdutoDeposito>(f =>
                        {
                            Pronto(f);
                            // The Produto tab shows the product: name, TE, QE, QD and QP.
                            Assert.Equal("ACUCAR RECEB 1KG|CX|12|1|50", string.Join("|", new[] { "nomeMTextBox", "txtTE", "qEMTextBox", "qDMTextBox", "qPMTextBox" }
                                                                                     .Select(n => Operador.Campo<Control>(f, n).Text)));
                            // Gravar with no sector nor storage type yet is refused.
                            Clicar(f, "btnGravar");
                        }),
                        op.Mensagem(),
                        Operador.Em<PelneVex.View.Manutencao.Cadastro.frmCadastroProdutoDeposito>(f =>
                        {
                            // Waits until Gravar is enabled again after the refused save.
                            Operador.Esperar(() => Operador.Campo<Button>(f, "btnGravar").Enabled);
                            // Áreas › Incluir before any sector is chosen is refused.
                            Clicar(Operador.Campo<Control>(f, "ucDetalheAreas"), "btnIncluir");
                            // Each list opens inside this answer. While this window is busy, the
                            // Operador serves the new top window from the next answers in order:
                            // sector, storage type, purchase unit, area and barcode.
                            Clicar(f, "btnConsSetor");
                            Clicar(f, "btnConsArmto");
                            Clicar(f, "btnConsTE");
                            Clicar(Operador.Campo<Control>(f, "ucDetalheAreas"), "btnIncluir");
                            Clicar(Operador.Campo<Control>(f, "ucCollectorDetalheCdBarras"), "btnIncluir");
                            // Gravar now has a sector and a storage type.
                            Clicar(f, "btnGravar");
                        }),
                        op.Mensagem(),
                        Escolher("frmConsultaSetor", "Codigo", 700),
                        Escolher("frmConsultaTipoArmazenamento", "Codigo", 701),
                        Escolher("frmConsultaUnidadeCompra", "Sigla", "CX"),
                        Escolher("frmConsultaAreaArmazenamento", "Codigo", 701),
                        Operador.Em<PelneVex.View.Manutencao.Cadastro.frmInformeCodigoBarras>(f =>
                        {
                            Digitar(f, "codigoBarrasMTextBox", "17890000070038");
                            Operador.Campo<CheckBox>(f, "caixaMCheckBox").Checked = true;
                            Clicar(f, "btnConfirmar");
                        }));
                    // Opens the product-in-depot capture. All the answers above run inside this
                    // call.
                    Tecla(main, Keys.D2);
                    Concluido(op);
                    // The refused Gravar comes first, then the refused Incluir.
                    Assert.Equal(new[] { "Informe um tipo de armazenamento válido para esse produto e revise as demais informações do cadastro.", "Informe o setor do produto antes das áreas." }, op.Mensagens);
                }
                using (var dt = db.Connection.ExecuteDataTable("select cd_setor, cd_tipo_armazenamento from wms.tb_produto_deposito where cd_deposito = 700 and nr_produto = 7003"))
                {
                    // Exactly one depot row exists for ACUCAR (7003).
                    Assert.Equal(1, dt.Rows.Count);
                    Assert.Equal(700, Convert.ToInt32(dt.Rows[0][0]));
                    Assert.Equal(701, Convert.ToInt32(dt.Rows[0][1]));
                }
                Assert.Equal(701m, Numero("select cd_area_armazenamento from wms.tb_produto_area_armazenamento where cd_deposito = 700 and nr_produto = 7003"));
                // The checkbox ticked on the barcode screen is stored as "S".
                Assert.Equal("S", db.Scalar("select is_caixa from produto.tb_produto_codbarra where cd_codbarra = '17890000070038' and cd_produto = 7003"));
            }
            finally { main.Dispose(); }
        }

        [Fact]
        public void J16_ProdutoDepositoSemAreas_IncluirArea_MostraNaGradeEGrava()
        {
            var main = Iniciar(Keys.D4, Keys.D2);
            try
            {
                string linha = null;
                using (var op = new Operador())
                {
                    op.Responder(
                        // ARROZ is set up in depot 700 with no areas: Áreas › Incluir, area 701.
                        Operador.Em<PelneVex.View.WMS.Cadastro.frmAbrirCadastroProdutoDeposito>(f => Escanear(f, "7890000070017")),
                        Operador.Em<PelneVex.View.Manutencao.Cadastro.frmCadastroProdutoDeposito>(f =>
                        {
                            Pronto(f);
                            Clicar(Operador.Campo<Control>(f, "ucDetalheAreas"), "btnIncluir");
                        }),
                        Escolher("frmConsultaAreaArmazenamento", "Codigo", 701),
                        // The area is a row of the grid, under its column "Área"; Gravar.
                        f =>
                        {
                            // Written as a plain lambda so it can return false while the grid is
                            // not yet filled. A false answer is put back at the head of the queue
                            // and tried again on a later tick.
                            var uc = f is PelneVex.View.Manutencao.Cadastro.frmCadastroProdutoDeposito ? Operador.Campo<ucCollectorDetalheCadastro>(f, "ucDetalheAreas") : null;
                            // Returns false on any other window, or until the grid has exactly one
                            // row.
                            if (uc == null || uc.bdsDetalhe.Count != 1) return false;
                            // Reads each visible column title and its value from the grid, as
                            // "Área=701".
                            linha = Operador.LinhaDaGrade(uc);
                            Clicar(f, "btnGravar");
                            return true;
                        });
                    Tecla(main, Keys.D2);
                    Concluido(op);
                    Assert.Empty(op.Mensagens);
                }
                Assert.Equal("Área=701", linha);
                // The area chosen in the list was saved for ARROZ (7001).
                Assert.Equal(701m, Numero("select cd_area_armazenamento from wms.tb_produto_area_armazenamento where cd_deposito = 700 and nr_produto = 7001"));
            }
            finally { main.Dispose(); }
        }
    }
}
