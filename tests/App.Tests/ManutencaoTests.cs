/*
 * Drives the collector's upkeep screens end to end against a real database, as an operator would,
 * and then checks both what was shown and what was stored. Each test logs in, queues on an
 * Operador the answers for every window it expects, in the order the windows come up, and only
 * then presses the menu keys that open the first screen. The queued answers are predicates that
 * act on the top window and return true once they have handled it. After the keys return, each
 * test requires that no unexpected window appeared and no queued answer is left, compares the
 * texts of the message boxes, and queries the tables. The shared database fixture is cleared and
 * reloaded around every test, so each test sees the same rows.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Market.Base.Forms.ViewCollector.UserControls;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Processo.Inventario;
using Market.Model.Entity.WMS.Processo.MovimentoERP;
using Market.Model.Search.WMS.Processo;
using Market.Model.Search.WMS.Saldo;
using PelneVex.View;
using PelneVex.View.Manutencao.Cadastro;
using PelneVex.View.Manutencao.Inventario;
using PelneVex.View.Manutencao.MovimentoERP;
using PelneVex.View.Saldo;
using Xunit;

namespace PelneVex.Tests.App
{
    /// <summary>
    /// Upkeep jobs of the collector (shared/jobs.md J14, J15, J17, J18, J20), run the way the operator
    /// runs them: logged in as MANUT (depot 1100), the entry of the menu "Manutenção" (key 4) opened
    /// with its key, the program's own windows answered by Operador. Data: manutencao_test_data.sql,
    /// loaded again before each test.
    /// </summary>
    [Collection("AppDb")]
    public class ManutencaoTests : IDisposable
    {
        /// <summary>
        /// Deletes every row the tests can create or load for depots 1100 and 1101, their cells,
        /// products 1101 and 1102, storage types 1100 to 1102 and user 1100. The order runs from
        /// dependent rows (ERP items, counted items, inventory cells, stock) to the rows they hang
        /// on (cells, areas, products, user, depots).
        /// </summary>
        private const string LIMPAR = @"
delete from wms.tb_mvto_erp_item where cd_movimento = 1100;
delete from movimento.tb_movimento where cd_movimento = 1100;
delete from movimento.tb_movimento_tipo where cd_movimento_tipo = 1100;
delete from wms.tb_inventario_celula_contado where cd_inventario in ( select cd_inventario from wms.tb_inventario where cd_deposito = 1100 );
delete from wms.tb_inventario_celula where cd_inventario in ( select cd_inventario from wms.tb_inventario where cd_deposito = 1100 );
delete from wms.tb_inventario where cd_deposito = 1100;
delete from wms.tb_saldo_deposito where cd_deposito = 1100;
delete from wms.tb_celula_area_armazenamento where cd_area_armazenamento in ( 1100, 1101 );
delete from wms.tb_caixa where cd_deposito = 1100;
delete from wms.tb_palete where cd_deposito = 1100;
delete from wms.tb_celula where cd_deposito in ( 1100, 1101 );
delete from wms.tb_area_armazenamento where cd_deposito = 1100;
delete from wms.tb_produto_deposito where cd_deposito = 1100;
delete from produto.tb_produto_codbarra where cd_produto in ( 1101, 1102 );
delete from produto.tb_produto where cd_produto in ( 1101, 1102 );
delete from wms.tb_deposito_tipo_armazenamento where cd_deposito = 1100;
delete from wms.tb_tipo_armazenamento where cd_tipo_armazenamento in ( 1100, 1101, 1102 );
delete from wms.tb_setor where cd_deposito = 1100;
delete from wms.tb_usuario_deposito where cd_usuario = 1100;
delete from sistema.tb_sys_usuario where cd_usuario = 1100;
delete from wms.tb_deposito where cd_deposito in ( 1100, 1101 );";

        /// <summary>
        /// Database fixture shared by every class in the "AppDb" collection; only its connection
        /// and its scalar query are used here.
        /// </summary>
        private readonly AppDbFixture db;

        /// <summary>
        /// xUnit builds a new instance for each test, so this clear-and-load runs once before every
        /// test.
        /// </summary>
        public ManutencaoTests(AppDbFixture db)
        {
            this.db = db;
            // Clearing before loading means the script starts from no rows of these depots, even
            // if an earlier run stopped before Dispose.
            db.Connection.ExecuteNonQuery(LIMPAR);
            // The script is read from the test output directory, so it has to be copied next to
            // the test assembly.
            db.Connection.ExecuteNonQuery(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "manutencao_test_data.sql")));
            // The logged-in user is held in a static value; resetting it keeps a login from an
            // earlier test from leaking into this one, and Iniciar sets it again.
            UsuarioLogado.Value = null;
        }

        public void Dispose()
        {
            // Runs after each test, whether it passed or failed, so the rows it wrote do not reach
            // the next class in the collection.
            db.Connection.ExecuteNonQuery(LIMPAR);
        }

        // ----- the operator's steps -----

        /// <summary>Starts the program's main window and logs in as MANUT (depot 1100).</summary>
        private static frmCollectorMain Iniciar()
        {
            // The main window is built before the login answer is queued; Show is what brings up
            // the login that the answer handles.
            var main = new frmCollectorMain();
            // The Operador is made with the MANUT login already queued, so it must exist before
            // Show is called.
            using (var op = new Operador(Operador.Login("MANUT", "MANUT")))
            {
                main.Show();
                // Lets the queued window messages run, so the login window is shown and answered
                // before the Operador is disposed.
                Application.DoEvents();
                // Any window that the single login answer did not handle counts as unexpected and
                // fails here.
                Assert.Empty(op.Inesperadas);
            }
            // Every fixture row belongs to depot 1100; a login landing elsewhere would make each
            // later query miss.
            Assert.Equal(1100, UsuarioLogado.Value.Deposito.Codigo.Value);
            return main;
        }

        /// <summary>Presses the keys of the main menu, from the top level: Manutenção (4), then the given entries.</summary>
        private static void AbrirMenu(Form main, params Keys[] entradas)
        {
            // The "Manutenção" key is always sent first, so AbrirMenu(main, Keys.D2, Keys.D3)
            // sends 4, 2 and 3, each through the main window's key handler in that order.
            foreach (Keys tecla in new[] { Keys.D4 }.Concat(entradas))
                Operador.Chamar(main, "frmBaseCollectorMain_KeyDown", main, new KeyEventArgs(tecla));
        }

        /// <summary>
        /// Activates a window as the window manager does when it comes up (xvfb-run has none): the
        /// collector screens start their work on Activated.
        /// </summary>
        private static void Ativar(Form f)
        {
            // Calls the window's activation handler directly, then pumps messages so that the work
            // it starts can begin.
            Operador.Chamar(f, "OnActivated", EventArgs.Empty);
            Application.DoEvents();
        }

        /// <summary>Activates a cadastro screen and waits until it has taken its record and prepared its fields.</summary>
        private static void Pronto(Form f)
        {
            // After activation the cadastro screen loads its record and arms its timers.
            Ativar(f);
            // Ready means the cadastro state has left "Nenhum" and neither the after-inclusion nor
            // the after-change preparation timer is still armed; a screen still in either timer
            // could overwrite what is typed next.
            Operador.Esperar(() => Operador.Campo<object>(f, "estadoCadastro").ToString() != "Nenhum"
                                   && !Operador.Campo<Timer>(f, "tmrAposPrepInclusao").Enabled
                                   && !Operador.Campo<Timer>(f, "tmrAposPrepAlteracao").Enabled);
        }

        /// <summary>Scans a barcode on a capture screen (the text box, then Enter).</summary>
        private static void Escanear(Form f, string codigo)
        {
            // Only the text is set; confirmarCaptura is then called as the Enter key would call
            // it.
            Operador.Campo<Control>(f, "txtCodBarra").Text = codigo;
            Operador.Chamar(f, "confirmarCaptura");
        }

        /// <summary>The barcode of a depot position: its code and its check digit.</summary>
        private string Barra(long posicao)
        {
            // A position's barcode is its code followed by the check digit stored for it, so
            // position 1100003 reads as "1100003" plus that digit.
            return posicao.ToString() + db.Scalar("select nr_digito_verificador from wms.tb_posicao_deposito where cd_posicao_deposito = " + posicao);
        }

        /// <summary>Types into a field and leaves it: the value reaches the bound object.</summary>
        private static void Digitar(Form f, string campo, string texto)
        {
            // Setting the text alone does not update the bound object until the field is left.
            Control c = Operador.Campo<Control>(f, campo);
            c.Text = texto;
            // WriteValue pushes the text through each binding at once, so the object holds the
            // typed value before a button reads it.
            foreach (Binding b in c.DataBindings) b.WriteValue();
        }

        /// <summary>
        /// Runs an action on the top window of type T, once no window closed before it is still on its
        /// way out (the program carries on under the window only when that one has returned).
        /// </summary>
        private static Func<Form, bool> Em<T>(Action<T> acao) where T : Form
        {
            // The returned predicate is an Operador answer: false means this window is not the one
            // the answer is for, and true means the answer was used on it.
            return f =>
            {
                // A modal window that is hidden but not yet disposed is one that has closed but
                // whose ShowDialog call has not yet returned; acting on the window beneath it too
                // early would run before the program has finished with the closed one.
                if (!(f is T) || Application.OpenForms.Cast<Form>().Any(o => o != f && o.Modal && !o.Visible && !o.IsDisposed))
                    return false;
                acao((T)f);
                return true;
            };
        }

        /// <summary>
        /// PerformClick raises the button's Click as a tap would.
        /// </summary>
        private static void Clicar(Control f, string botao)
        {
            Operador.Campo<Button>(f, botao).PerformClick();
        }

        /// <summary>
        /// The same click wrapped as an answer, for the window of type T.
        /// </summary>
        private static Func<Form, bool> Clicar<T>(string botao) where T : Form
        {
            return Em<T>(f => Clicar(f, botao));
        }

        /// <summary>The rows of a collector list, once they are in (the list fills on a timer).</summary>
        private static T[] Linhas<T>(Form f, int minimo = 1)
        {
            // Rows are read from the screen's binding source, not from its grid.
            var bds = Operador.Campo<BindingSource>(f, "bdsConsulta");
            // Waits until at least minimo rows are in, because the list fills on a timer after the
            // window opens.
            Operador.Esperar(() => bds.Count >= minimo);
            // Copies the rows into an array at that moment; rows that arrive later are not in it.
            return bds.Cast<T>().ToArray();
        }

        /// <summary>On a collector list: puts the row on the one that meets the condition and presses Selecionar.</summary>
        private static Func<Form, bool> Selecionar<T, TLinha>(Func<TLinha, bool> linha) where T : Form
        {
            return Em<T>(f =>
            {
                // Rows are looked up in the binding source, and OfType keeps only rows of type
                // TLinha.
                var bds = Operador.Campo<BindingSource>(f, "bdsConsulta");
                // Waits until a matching row has arrived, because the list fills after the window
                // opens.
                Operador.Esperar(() => bds.Cast<object>().OfType<TLinha>().Any(linha));
                // Moves the current position to the first matching row; Selecionar acts on the
                // current row, so this has to happen before the click.
                bds.Position = bds.IndexOf(bds.Cast<object>().OfType<TLinha>().First(linha));
                Clicar(f, "btnSelecionar");
            });
        }

        /// <summary>On a product count (or ERP item) screen: types the quantity in the field and presses Gravar.</summary>
        private static Func<Form, bool> Contar<T>(string campo, string quantidade) where T : Form
        {
            // Used for the product count and ERP item screens, which are cadastro screens that
            // prepare their fields on activation.
            return Em<T>(f =>
            {
                // Typing before the screen is ready could be overwritten when the screen prepares
                // its record.
                Pronto(f);
                Digitar(f, campo, quantidade);
                // Gravar runs only after the quantity has been written to the bound object.
                Clicar(f, "btnGravar");
            });
        }

        /// <summary>
        /// Reads one numeric value from the database and turns it into a decimal.
        /// </summary>
        private decimal Numero(string sql)
        {
            object valor = db.Scalar(sql);
            // No row (null) and SQL NULL (DBNull) both read as 0; a sum over no stock rows yields
            // NULL, so the emptied box in J14 compares as 0.
            return valor == null || valor is DBNull ? 0m : Convert.ToDecimal(valor);
        }

        // ----- J14: cell inventory -----

        [Fact]
        public void J14_InventarioCelulaPalete_ContaPaleteECaixa_ExcluiContagem_Encerra()
        {
            // Each test builds and logs into its own main window, and the finally block disposes
            // it even when an assertion fails.
            var main = Iniciar();
            try
            {
                using (var op = new Operador())
                {
                    // Answers are listed in the order the windows come up; a Mensagem entry
                    // answers a message box with the given choice.
                    op.Responder(
                        // The pallet cell, not in any count: a new inventory is confirmed.
                        Em<frmInventarioCelulaCaptura>(f => Escanear(f, Barra(1100003))), op.Mensagem(1),
                        Em<frmInventarioCelulaCapturaPalete>(f => Escanear(f, Barra(1100101))),
                        // On the pallet: 3 boxes of 1101 (its box DUN).
                        Em<frmInventarioCelula>(f => Escanear(f, "17890000011012")),
                        Contar<frmInventarioCelulaContarProduto>("qtEmbalagemMTextBox", "3"),
                        // "Montar caixa": the box on the pallet, 12 units of 1102; back from the box count,
                        // the box capture stays open for the next box, and is left by the operator.
                        Clicar<frmInventarioCelula>("btnMontarCaixa"),
                        Em<frmInventarioCelulaCapturaCaixa>(f => Escanear(f, Barra(1100201))),
                        Em<frmInventarioCelula>(f => Escanear(f, "7890000011022")),
                        Contar<frmInventarioCelulaContarProduto>("qtUnitarioMTextBox", "12"),
                        Clicar<frmInventarioCelula>("btnVoltar"),
                        Clicar<frmInventarioCelulaCapturaCaixa>("btnVoltar"),
                        // The counts (header IV): the cell, its items; the box count is deleted.
                        Em<frmInventarioCelula>(f => Operador.Chamar(f, "executarConsultaNivel1")),
                        Selecionar<frmConsultaInventarioItens, InventarioWMSCelula>(c => c.CdCelula == 1100003),
                        Em<frmConsultaInventarioCelulaItens>(f =>
                        {
                            // The binding source is kept because the row to delete is chosen by
                            // moving its position.
                            var bds = Operador.Campo<BindingSource>(f, "bdsConsulta");
                            // Waits for both counted items: the pallet's product and the box's
                            // product.
                            var itens = Linhas<RetornoConsultaInventarioCelulaItens>(f, 2);
                            // Each item reads as product:units:box, sorted so that the order of
                            // the list does not matter; 3 packages typed for 1101 are stored as 36
                            // units, and 0 marks an item that is on no box.
                            Assert.Equal(new[] { "1101:36:0", "1102:12:1100201" },
                                itens.Select(i => i.CdProdutoDeposito + ":" + i.QtUnitario + ":" + i.CdCaixa).OrderBy(s => s).ToArray());
                            // The current row is moved to the box's item, which Excluir then
                            // deletes after its confirmation.
                            bds.Position = bds.IndexOf(itens.First(i => i.CdProdutoDeposito == 1102));
                            Clicar(f, "btnExcluir");
                        }),
                        op.Mensagem(1),
                        Clicar<frmConsultaInventarioCelulaItens>("btnSair"),
                        Clicar<frmConsultaInventarioItens>("btnSair"),
                        // Encerrar IV on the pallet's count: it closes, and so does the pallet capture.
                        Clicar<frmInventarioCelula>("btnEncerrar"), op.Mensagem(1),
                        Clicar<frmInventarioCelulaCaptura>("btnVoltar"));
                    // Sends 4 then 1, which opens the cell inventory capture where the first
                    // answer starts.
                    AbrirMenu(main, Keys.D1);
                    Assert.Empty(op.Inesperadas);
                    Assert.Equal(0, op.Pendentes);
                    // Only three message boxes appear in this whole flow: the new-inventory
                    // question, the delete confirmation and the close confirmation.
                    Assert.Equal(new[] { "Esta célula não está em nenhum inventário. Criar um novo inventário?",
                                         "Excluir o registro selecionado?",
                                         "Encerrar a contagem da célula '11.D.03.01'?" }, op.Mensagens);
                }

                // The stock of the cell is what was counted: 36 of 1101 on the pallet, the box emptied.
                Assert.Equal(36m, Numero("select sum( qt_unitario ) from wms.tb_saldo_deposito where cd_posicao_deposito = 1100101 and nr_produto = 1101"));
                // The box's count was deleted before closing, so the box is left with no stock and
                // the NULL sum reads as 0.
                Assert.Equal(0m, Numero("select sum( qt_unitario ) from wms.tb_saldo_deposito where cd_posicao_deposito = 1100201"));
                // Inventory situation and cell situation, joined with ':', for the inventory that
                // holds cell 1100003.
                Assert.Equal("1:2", db.Scalar("select i.tp_situacao || ':' || ic.tp_situacao_celula from wms.tb_inventario i join wms.tb_inventario_celula ic on ( ic.cd_inventario = i.cd_inventario ) where ic.cd_celula = 1100003"));
                // After the close the cell must not be frozen; a NULL flag is read as false.
                Assert.Equal(false, db.Scalar("select coalesce( is_congelada, false ) from wms.tb_celula where cd_posicao_deposito = 1100003"));
            }
            finally { main.Dispose(); }
        }

        [Fact]
        public void J14_Recontagem_ProdutoJaContado_AdicionaOuSubstitui()
        {
            // The same product is scanned three times in one cell; each later count asks what to
            // do with the quantity already counted.
            var main = Iniciar();
            try
            {
                using (var op = new Operador())
                {
                    // The shelf cell: 24 units, then 6 more added, then 10 replacing the count.
                    op.Responder(
                        Em<frmInventarioCelulaCaptura>(f => Escanear(f, Barra(1100001))), op.Mensagem(1),
                        Em<frmInventarioCelula>(f => Escanear(f, "7890000011015")),
                        Contar<frmInventarioCelulaContarProduto>("qtUnitarioMTextBox", "24"),
                        Em<frmInventarioCelula>(f => Escanear(f, "7890000011015")),
                        Contar<frmInventarioCelulaContarProduto>("qtUnitarioMTextBox", "6"), op.Mensagem(2),
                        Em<frmInventarioCelula>(f =>
                        {
                            // 24 counted, then 6 with the choice 2 answer, gives 30, so that
                            // answer adds to the earlier count.
                            Assert.Equal(30m, Numero("select qt_unitario from wms.tb_inventario_celula_contado where cd_celula = 1100001 and nr_produto = 1101"));
                            Escanear(f, "7890000011015");
                        }),
                        Contar<frmInventarioCelulaContarProduto>("qtUnitarioMTextBox", "10"), op.Mensagem(1),
                        Clicar<frmInventarioCelula>("btnVoltar"),
                        Clicar<frmInventarioCelulaCaptura>("btnVoltar"));
                    AbrirMenu(main, Keys.D1);
                    Assert.Empty(op.Inesperadas);
                    Assert.Equal(0, op.Pendentes);
                    Assert.Equal(new[] { "Esta célula não está em nenhum inventário. Criar um novo inventário?",
                                         "Já existe este produto com a quantidade 24,000 e com a mesma data de validade. O que deve ser feito com esta nova quantidade?",
                                         "Já existe este produto com a quantidade 30,000 e com a mesma data de validade. O que deve ser feito com esta nova quantidade?" },
                                 op.Mensagens);
                }
                // The third count of 10, answered with choice 1, replaced the 30 instead of adding
                // to it.
                Assert.Equal(10m, Numero("select qt_unitario from wms.tb_inventario_celula_contado where cd_celula = 1100001 and nr_produto = 1101"));
                // The count is still open: the stock waits for Encerrar IV.
                Assert.Equal(24m, Numero("select qt_unitario from wms.tb_saldo_deposito where cd_posicao_deposito = 1100001"));
            }
            finally { main.Dispose(); }
        }

        // ----- J15: cell registration -----

        /// <summary>On the cell screen: types street, column and level, the side, and presses Gravar (Novo).</summary>
        private static Func<Form, bool> Novo(string rua, string coluna, string nivel, bool direita)
        {
            // The same answer is used for a new address and for an address that already has a
            // cell.
            return Em<frmAbrirCadastroCelula>(f =>
            {
                Operador.Campo<Control>(f, "txtRua").Text = rua;
                Operador.Campo<Control>(f, "txtColuna").Text = coluna;
                Operador.Campo<Control>(f, "txtNivel").Text = nivel;
                // The side is chosen by checking one of the two radio buttons: right when direita
                // is true, left otherwise.
                Operador.Campo<RadioButton>(f, direita ? "rdbDireita" : "rdbEsquerda").Checked = true;
                // Novo either creates the cell or opens the existing one; the message test shows
                // it refuses an empty street.
                Clicar(f, "btnNovo");
            });
        }

        /// <summary>On the cell screen: the Áreas tab, then Incluir.</summary>
        private static void IncluirArea(Form f)
        {
            // The Incluir button belongs to the areas detail control, which sits on the Áreas tab,
            // so that tab is selected first.
            Operador.Campo<TabControl>(f, "tabControlCentral").SelectedTab = Operador.Campo<TabPage>(f, "tabPageAreas");
            var incluir = Operador.Campo<Button>(Operador.Campo<ucCollectorDetalheCadastro>(f, "ucDetalheAreas"), "btnIncluir");
            // Waits until the button is shown; PerformClick does nothing on a button that cannot
            // be selected, and a hidden one cannot be.
            Operador.Esperar(() => incluir.Visible);
            incluir.PerformClick();
        }

        [Fact]
        public void J15_CadastroCelula_NovoEndereco_CriaCelulaEIncluiArea()
        {
            // A cell is created for street 13, left side, column 1, level 1, with area 1101 added
            // before it is saved.
            var main = Iniciar();
            try
            {
                using (var op = new Operador())
                {
                    op.Responder(
                        // A new address (street 13, left side): the cell is made from the depot's base cell.
                        Novo("13", "1", "1", false),
                        Em<frmCadastroCelula>(f =>
                        {
                            Pronto(f);
                            // The sector comes from the depot's base cell, so it is already filled
                            // on a brand-new cell.
                            Assert.Equal("S-SETOR SECO", Operador.Campo<Control>(f, "dsSetorMTextBox").Text);
                            IncluirArea(f);
                        }),
                        Selecionar<frmConsultaAreaArmazenamento, AreaArmazenamento>(a => a.Codigo == 1101),
                        // Gravar, once the chosen area is in the list (the Incluir click ends after the list closes).
                        f =>
                        {
                            // Only the cell screen is handled, and only once its areas list has
                            // the one chosen area; until then the answer declines.
                            if (!(f is frmCadastroCelula)) return false;
                            if (Operador.Campo<BindingSource>(Operador.Campo<ucCollectorDetalheCadastro>(f, "ucDetalheAreas"), "bdsDetalhe").Count != 1) return false;
                            Clicar(f, "btnGravar");
                            return true;
                        },
                        Clicar<frmAbrirCadastroCelula>("btnVoltar"));
                    // Sends 4, 2 and 1, which opens the cell screen where the first answer types
                    // the address.
                    AbrirMenu(main, Keys.D2, Keys.D1);
                    Assert.Empty(op.Inesperadas);
                    Assert.Equal(0, op.Pendentes);
                    Assert.Empty(op.Mensagens);
                }
                // Expected sector, storage type and area list of the new cell, joined with ':';
                // exactly one area, 1101, must be linked.
                Assert.Equal("1100:1101:1101", db.Scalar(@"select c.cd_setor || ':' || c.cd_tipo_armazenamento || ':' || string_agg( a.cd_area_armazenamento::text, ',' )
                                                          from wms.tb_celula c join wms.tb_celula_area_armazenamento a on ( a.cd_posicao_deposito = c.cd_posicao_deposito )
                                                          where c.cd_deposito = 1100 and c.nr_rua = 13 and c.tp_lado = 'E' and c.nr_coluna = 1 and c.nr_nivel = 1
                                                          group by c.cd_setor, c.cd_tipo_armazenamento"));
                // Off the route, inserted now by the logged operator (not the template cell 1100007's values).
                Assert.Equal("-:1100:True", db.Scalar(@"select coalesce( c.nr_ordem_rota::text, '-' ) || ':' || c.cd_usuario_gravacao || ':' || initcap( ( c.dh_inc > b.dh_inc )::text )
                                                      from wms.tb_celula c, wms.tb_celula b
                                                      where b.cd_posicao_deposito = 1100007 and c.cd_deposito = 1100 and c.nr_rua = 13"));
            }
            finally { main.Dispose(); }
        }

        [Fact]
        public void J15_Novo_EnderecoDeCelulaExistente_AbreACelulaSemCriarOutra()
        {
            // Novo with an existing address must open that cell rather than insert a new one.
            var main = Iniciar();
            try
            {
                using (var op = new Operador())
                {
                    // Street 11, right side, column 4, level 1 is cell 1100004 (area 1100): area 1101 in, 1100 out.
                    op.Responder(
                        Novo("11", "4", "1", true),
                        Em<frmCadastroCelula>(f =>
                        {
                            Pronto(f);
                            // The opened cell's barcode matches cell 1100004's, which shows the
                            // existing cell was loaded.
                            Assert.Equal(Barra(1100004), Operador.Campo<Control>(f, "codigoBarraMTextBox").Text);
                            IncluirArea(f);
                        }),
                        Selecionar<frmConsultaAreaArmazenamento, AreaArmazenamento>(a => a.Codigo == 1101),
                        // Area 1100 selected › Excluir, and Gravar with the Áreas tab on screen.
                        f =>
                        {
                            // The answer waits until the areas list holds both the existing area
                            // and the added one.
                            var uc = f is frmCadastroCelula ? Operador.Campo<ucCollectorDetalheCadastro>(f, "ucDetalheAreas") : null;
                            if (uc == null || uc.bdsDetalhe.Count != 2) return false;
                            // The first row is the cell's existing area 1100; that row is the one
                            // Excluir removes.
                            uc.bdsDetalhe.Position = 0;
                            Clicar(uc, "btnExcluir");
                            Clicar(f, "btnGravar");
                            return true;
                        },
                        Clicar<frmAbrirCadastroCelula>("btnVoltar"));
                    AbrirMenu(main, Keys.D2, Keys.D1);
                    Assert.Empty(op.Inesperadas);
                    Assert.Equal(0, op.Pendentes);
                }
                // Seven cells of depot 1100 before and after: the data script's seven, with none
                // added.
                Assert.Equal(7L, Convert.ToInt64(db.Scalar("select count(*) from wms.tb_celula where cd_deposito = 1100")));
                // Only area 1101 is left on the cell once it is saved.
                Assert.Equal("1101", db.Scalar("select string_agg( cd_area_armazenamento::text, ',' ) from wms.tb_celula_area_armazenamento where cd_posicao_deposito = 1100004"));
            }
            finally { main.Dispose(); }
        }

        [Fact]
        public void J15_SemEnderecoOuSemSetor_TerminaEmMensagem()
        {
            // Two refusals in one run: an empty street, and areas asked for with no sector.
            var main = Iniciar();
            try
            {
                using (var op = new Operador())
                {
                    op.Responder(
                        // Gravar with the street empty.
                        Novo("", "1", "1", false), op.Mensagem(),
                        Novo("11", "4", "1", true),
                        Em<frmCadastroCelula>(f =>
                        {
                            Pronto(f);
                            // The sector cleared, then Áreas › Incluir.
                            Clicar(f, "btnLimparSetor");
                            IncluirArea(f);
                        }),
                        op.Mensagem(),
                        Clicar<frmCadastroCelula>("btnCancelar"), op.Mensagem(),
                        Clicar<frmAbrirCadastroCelula>("btnVoltar"));
                    AbrirMenu(main, Keys.D2, Keys.D1);
                    Assert.Empty(op.Inesperadas);
                    Assert.Equal(0, op.Pendentes);
                    // Only the first two messages are compared; the cancel message that follows
                    // them is left out.
                    Assert.Equal(new[] { "Informe a rua, a coluna e o nível da célula.", "Informe o setor da célula antes das áreas." }, op.Mensagens.Take(2));
                }
                // Neither refusal inserted a cell, so the count stays at seven.
                Assert.Equal(7L, Convert.ToInt64(db.Scalar("select count(*) from wms.tb_celula where cd_deposito = 1100")));
            }
            finally { main.Dispose(); }
        }

        [Fact]
        public void J15_CelulaSemAreas_IncluirArea_MostraNaGradeEGrava()
        {
            var main = Iniciar();
            try
            {
                // Captured inside an answer and checked after the Operador is disposed, so that a
                // failure shows up as an assertion instead of inside the flow.
                string linha = null;
                using (var op = new Operador())
                {
                    op.Responder(
                        // Cell 1100002, by its barcode: it has no areas yet; Áreas › Incluir, area 1101.
                        Em<frmAbrirCadastroCelula>(f => Escanear(f, Barra(1100002))),
                        Em<frmCadastroCelula>(f =>
                        {
                            Pronto(f);
                            IncluirArea(f);
                        }),
                        Selecionar<frmConsultaAreaArmazenamento, AreaArmazenamento>(a => a.Codigo == 1101),
                        // The area is a row of the grid, under its column "Área"; Gravar.
                        f =>
                        {
                            // Waits for the one added row before reading the grid, because the row
                            // arrives after the area list closes.
                            var uc = f is frmCadastroCelula ? Operador.Campo<ucCollectorDetalheCadastro>(f, "ucDetalheAreas") : null;
                            if (uc == null || uc.bdsDetalhe.Count != 1) return false;
                            // The grid row as column=value text, read before Gravar changes the
                            // screen.
                            linha = Operador.LinhaDaGrade(uc);
                            Clicar(f, "btnGravar");
                            return true;
                        },
                        Clicar<frmAbrirCadastroCelula>("btnVoltar"));
                    AbrirMenu(main, Keys.D2, Keys.D1);
                    Assert.Empty(op.Inesperadas);
                    Assert.Equal(0, op.Pendentes);
                    Assert.Empty(op.Mensagens);
                }
                // The added area shows in the column headed "Área".
                Assert.Equal("Área=1101", linha);
                // Saving links area 1101 to cell 1100002.
                Assert.Equal("1101", db.Scalar("select string_agg( cd_area_armazenamento::text, ',' ) from wms.tb_celula_area_armazenamento where cd_posicao_deposito = 1100002"));
            }
            finally { main.Dispose(); }
        }

        /// <summary>
        /// The dark pixels (R+G+B under 200) that the screen shows in an up-down box's text, left of its
        /// spinner: the box's form brought to the top, its painting let through first.
        /// </summary>
        private static int PixelsEscuros(Control box)
        {
            // Screen capture reads whatever is on top, so the box's form has to be brought to the
            // front first.
            box.FindForm().BringToFront();
            // About 250 ms of message pumping lets the form repaint before the screen is read.
            for (int i = 0; i < 5; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
            // The region starts 2 pixels inside the box and leaves out 20 pixels for the spinner
            // and 4 for the border; a 120x24 box gives a 96x20 region.
            var area = new System.Drawing.Rectangle(box.PointToScreen(new System.Drawing.Point(2, 2)), new System.Drawing.Size(box.Width - 20 - 4, box.Height - 4));
            using (var tela = new System.Drawing.Bitmap(area.Width, area.Height))
            {
                using (var g = System.Drawing.Graphics.FromImage(tela))
                    g.CopyFromScreen(area.Location, System.Drawing.Point.Empty, area.Size);
                int escuros = 0;
                for (int x = 0; x < tela.Width; x++)
                    for (int y = 0; y < tela.Height; y++)
                    {
                        var cor = tela.GetPixel(x, y);
                        // A pixel is counted when R+G+B is under 200: black text, with a sum of 0,
                        // counts, and a white background, with a sum of 765, does not.
                        if (cor.R + cor.G + cor.B < 200) escuros++;
                    }
                return escuros;
            }
        }

        [Fact]
        public void J15_MaximoPaletes_MostradoNaTela_MaisGrava()
        {
            // Cell 1100005 of a storage type of several pallets per cell, 2 at most.
            db.Connection.ExecuteNonQuery("update wms.tb_celula set cd_tipo_armazenamento = 1102, nr_maximo_paletes = 2 where cd_posicao_deposito = 1100005");
            var main = Iniciar();
            try
            {
                string texto = null;
                int escuros = 0;
                using (var op = new Operador())
                {
                    op.Responder(
                        // Máx.PL shows 2 on screen; '+' makes it 3 (the box takes no typing), Gravar.
                        Em<frmAbrirCadastroCelula>(f => Escanear(f, Barra(1100005))),
                        Em<frmCadastroCelula>(f =>
                        {
                            Pronto(f);
                            var maximo = Operador.Campo<NumericUpDown>(f, "maximoPaletesMNumericUpDown");
                            // The text is read before the keypress, so it holds the value loaded
                            // from the database.
                            texto = maximo.Text;
                            // Dark pixels prove the number is drawn on screen; a blank box would
                            // count zero.
                            escuros = PixelsEscuros(maximo);
                            maximo.Focus();
                            // The '+' key is raised through OnKeyPress on the up-down box, the key
                            // that raises its value by one, giving 3.
                            Operador.Chamar(maximo, "OnKeyPress", new KeyPressEventArgs('+'));
                            // Gravar tapped: the button takes the focus, the box hands its value over.
                            Operador.Campo<Button>(f, "btnGravar").Focus();
                            Clicar(f, "btnGravar");
                        }),
                        // Opened again and saved untouched: it keeps 3.
                        Em<frmAbrirCadastroCelula>(f => Escanear(f, Barra(1100005))),
                        Em<frmCadastroCelula>(f =>
                        {
                            Pronto(f);
                            Clicar(f, "btnGravar");
                        }),
                        Clicar<frmAbrirCadastroCelula>("btnVoltar"));
                    AbrirMenu(main, Keys.D2, Keys.D1);
                    Assert.Empty(op.Inesperadas);
                    Assert.Equal(0, op.Pendentes);
                    Assert.Empty(op.Mensagens);
                }
                // The box showed 2, which was the value set before login.
                Assert.Equal("2", texto);
                Assert.True(escuros > 0, "Máx.PL em branco na tela");
                // 2 plus one '+' is 3, and the untouched second save kept it.
                Assert.Equal(3m, Numero("select nr_maximo_paletes from wms.tb_celula where cd_posicao_deposito = 1100005"));
            }
            finally { main.Dispose(); }
        }

        // ----- J17: cell route -----

        /// <summary>On the route screen, once it shows the operator's depot: scans the cell.</summary>
        private Func<Form, bool> BiparNaRota(long celula)
        {
            // A route screen is matched by type, so the same answer serves every scan.
            return Em<frmAlterarRotaCelula>(f =>
            {
                Ativar(f);
                // Waits until the screen shows depot 1100's name, which it loads after activation;
                // a scan before that would arrive before the depot is known.
                Operador.Esperar(() => Operador.Campo<Label>(f, "lblConteudoNivel1").Text == "DEPÓSITO MANUTENÇÃO");
                Escanear(f, Barra(celula));
            });
        }

        [Fact]
        public void J17_RotaCelulas_PartidaEProximas_NumeraARota()
        {
            var main = Iniciar();
            try
            {
                string alteradas = null;
                using (var op = new Operador())
                {
                    // Each pair is a starting cell and the cell that follows it; a completion
                    // message ends the first two pairs.
                    op.Responder(
                        // 1100005 starts the route; 1100006 joins its end: route done.
                        BiparNaRota(1100005), BiparNaRota(1100006), op.Mensagem(),
                        // Again from 1100006: 1100007 joins the end.
                        BiparNaRota(1100006), BiparNaRota(1100007), op.Mensagem(),
                        // From 1100007, 1100005 goes after it: the route is numbered again.
                        BiparNaRota(1100007), BiparNaRota(1100005),
                        Em<frmAlterarRotaCelula>(f =>
                        {
                            // The changed-cells label is read on the last route screen before it
                            // is left.
                            alteradas = Operador.Campo<Label>(f, "labelAlterados").Text;
                            Clicar(f, "btnVoltar");
                        }));
                    AbrirMenu(main, Keys.D2, Keys.D3);
                    Assert.Empty(op.Inesperadas);
                    Assert.Equal(0, op.Pendentes);
                    // Exactly two completion messages; the third pair closes the route with none.
                    Assert.Equal(Enumerable.Repeat("Rota do depósito '1100-DEPÓSITO MANUTENÇÃO' concluída!", 2), op.Mensagens);
                }
                // The third pair renumbered all three cells.
                Assert.Equal("( 3 células alteradas )", alteradas);
                // Ordered by route number, 1100005 now follows 1100007, so the route reads
                // 1100006, 1100007, 1100005.
                Assert.Equal("1100006,1100007,1100005", db.Scalar("select string_agg( cd_posicao_deposito::text, ',' order by nr_ordem_rota ) from wms.tb_celula where cd_deposito = 1100 and nr_ordem_rota is not null"));
                // The route numbers run 1, 2, 3 with no gap after the renumbering.
                Assert.Equal("1,2,3", db.Scalar("select string_agg( nr_ordem_rota::text, ',' order by nr_ordem_rota ) from wms.tb_celula where cd_deposito = 1100 and nr_ordem_rota is not null"));
            }
            finally { main.Dispose(); }
        }

        [Fact]
        public void J17_RotaCelulas_CelulaDeOutroDeposito_RotaSegueDaAnterior()
        {
            var main = Iniciar();
            try
            {
                using (var op = new Operador())
                {
                    op.Responder(
                        // 1100005 starts the route; 1101001, of another depot, is refused; 1100006 joins 1100005.
                        BiparNaRota(1100005), BiparNaRota(1101001), op.Mensagem(), BiparNaRota(1100006), op.Mensagem(),
                        Em<frmAlterarRotaCelula>(f => Clicar(f, "btnVoltar")));
                    AbrirMenu(main, Keys.D2, Keys.D3);
                    Assert.Empty(op.Inesperadas);
                    Assert.Equal(0, op.Pendentes);
                    // Only the last message is compared; the refusal text is not checked.
                    Assert.Equal("Rota do depósito '1100-DEPÓSITO MANUTENÇÃO' concluída!", op.Mensagens.Last());
                }
                // Only the two cells of depot 1100 have a route number; the refused cell took no
                // place in it.
                Assert.Equal("1100005,1100006", db.Scalar("select string_agg( cd_posicao_deposito::text, ',' order by nr_ordem_rota ) from wms.tb_celula where cd_deposito = 1100 and nr_ordem_rota is not null"));
            }
            finally { main.Dispose(); }
        }

        // ----- J18: ERP movement items -----

        [Fact]
        public void J18_MovimentoERP_PosicaoEProduto_GravaItemEBaixaSaldo()
        {
            var main = Iniciar();
            try
            {
                string[] itens = null;
                using (var op = new Operador())
                {
                    // Chooses pending ERP movement 1100 from the list, then a position and a
                    // product, then the quantity.
                    op.Responder(
                        Selecionar<frmConsultaMvtoERPPendente, MvtoERP>(m => m.Codigo == 1100),
                        Em<frmCadastroMvtoERPCapturaEndereco>(f => Escanear(f, Barra(1100001))),
                        Em<frmCadastroMvtoERPCapturaProduto>(f => Escanear(f, "7890000011015")),
                        Contar<frmCadastroMvtoERPItem>("qtUnitarioMTextBox", "5"),
                        // The movement's items (header MV).
                        Em<frmCadastroMvtoERPCapturaProduto>(f => Operador.Chamar(f, "executarConsultaNivel1")),
                        Em<frmConsultaMvtoERPItens>(f =>
                        {
                            // Each item reads as barcode:units.
                            itens = Linhas<ConsultaMvtoERPItensRetorno>(f).Select(i => i.CdBarras + ":" + i.QtUnitario).ToArray();
                            Clicar(f, "btnSair");
                        }),
                        Clicar<frmCadastroMvtoERPCapturaProduto>("btnVoltar"),
                        Clicar<frmCadastroMvtoERPCapturaEndereco>("btnVoltar"),
                        Clicar<frmConsultaMvtoERPPendente>("btnSair"));
                    // Sends 4 then 3, which opens the pending ERP movement list.
                    AbrirMenu(main, Keys.D3);
                    Assert.Empty(op.Inesperadas);
                    Assert.Equal(0, op.Pendentes);
                    Assert.Empty(op.Mensagens);
                }
                Assert.Equal(new[] { "7890000011015:5" }, itens);
                // The item is stored under the position, the product and user 1100.
                Assert.Equal(5m, Numero("select qt_unitario from wms.tb_mvto_erp_item where cd_movimento = 1100 and cd_posicao_deposito = 1100001 and nr_produto = 1101 and cd_usuario_deposito = 1100"));
                // The 24 units loaded for position 1100001, less the 5 recorded, leaves 19.
                Assert.Equal(19m, Numero("select qt_unitario from wms.tb_saldo_deposito where cd_posicao_deposito = 1100001 and nr_produto = 1101"));
            }
            finally { main.Dispose(); }
        }

        // ----- J20: pallet / box position -----

        [Fact]
        public void J20_PosicaoPaleteCaixa_DadosEItens()
        {
            var main = Iniciar();
            try
            {
                // The screen texts are filled in by the answers and checked after the Operador
                // closes.
                string[] palete = null, caixa = null, itensPalete = null, itensCaixa = null;
                // Code, situation, depot and place labels are read in that order from either the
                // pallet or the box screen.
                Func<Form, string[]> rotulos = f => new[] { "lblCodigo", "lblSituacao", "lblDeposito", "lblLocal" }
                    .Select(l => Operador.Campo<Label>(f, l).Text).ToArray();
                using (var op = new Operador())
                {
                    op.Responder(
                        Em<frmInformacaoPaleteCaixa>(f => Escanear(f, Barra(1100101))),
                        Em<frmInformacaoPalete>(f =>
                        {
                            // The pallet screen also shows a type, added at the end.
                            palete = rotulos(f).Concat(new[] { Operador.Campo<Label>(f, "lblTipo").Text }).ToArray();
                            Clicar(f, "btnItens");
                        }),
                        Em<frmConsultaSaldoPalete>(f =>
                        {
                            // Sorted items as name:units:box; the box's item carries the box code,
                            // and the pallet's own item carries 0.
                            itensPalete = Linhas<ConsultaSaldoPaleteRetorno>(f, 2).Select(i => i.Nome + ":" + i.QtdUnitario + ":" + i.CdCaixa).OrderBy(s => s).ToArray();
                            Clicar(f, "btnSair");
                        }),
                        Clicar<frmInformacaoPalete>("btnVoltar"),
                        Em<frmInformacaoPaleteCaixa>(f => Escanear(f, Barra(1100201))),
                        Em<frmInformacaoCaixa>(f =>
                        {
                            // The box screen has no type label, so only the four common labels are
                            // read.
                            caixa = rotulos(f);
                            Clicar(f, "btnItens");
                        }),
                        Em<frmConsultaSaldoCaixa>(f =>
                        {
                            itensCaixa = Linhas<ConsultaSaldoCaixaRetorno>(f).Select(i => i.Nome + ":" + i.QtdUnitario).ToArray();
                            Clicar(f, "btnSair");
                        }),
                        Clicar<frmInformacaoCaixa>("btnVoltar"),
                        Clicar<frmInformacaoPaleteCaixa>("btnVoltar"));
                    // Sends 4 twice: the menu entry, then the pallet and box position entry.
                    AbrirMenu(main, Keys.D4);
                    Assert.Empty(op.Inesperadas);
                    Assert.Equal(0, op.Pendentes);
                    Assert.Empty(op.Mensagens);
                }
                // The pallet's place is the cell's address.
                Assert.Equal(new[] { Barra(1100101), "Depositado", "1100", "11.D.03.01", "MISTO" }, palete);
                Assert.Equal(new[] { "ARROZ MANUT 5KG:48:0", "FEIJAO MANUT 1KG:12:1100201" }, itensPalete);
                // The box's place is the barcode of the pallet that holds it.
                Assert.Equal(new[] { Barra(1100201), "Depositado", "1100", Barra(1100101) }, caixa);
                Assert.Equal(new[] { "FEIJAO MANUT 1KG:12" }, itensCaixa);
            }
            finally { main.Dispose(); }
        }
    }
}
