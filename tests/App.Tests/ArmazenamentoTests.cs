/*
 * Drives the real collector windows end to end against the test database. Each test starts
 * frmCollectorMain and logs in through an Operador. It then queues, in order, the answers built
 * with Operador.Em<T> for each form type it expects, presses the menu keys, and checks the depot
 * tables through the SQL strings of Saldos, Posicoes and Texto. Executar asserts that op recorded
 * nothing in Inesperadas and has no Pendentes left. The constructor and Dispose run the same
 * delete script around every test.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Search.WMS.Armazenamento.Transferencia;
using Market.Model.Search.WMS.Saldo;
using PelneVex.View;
using PelneVex.View.Armazenamento;
using PelneVex.View.Armazenamento.Transferencia;
using PelneVex.View.Saldo;
using Xunit;

namespace PelneVex.Tests.App
{
    /// <summary>
    /// Storage and transfer jobs of the collector (shared/jobs.md J5-J8), run the way the operator
    /// runs them: logged in as ARMAZ (depot 850), the entry of the menu "Armazenamento" (key 2)
    /// opened with its keys, the program's own windows answered by Operador. Data:
    /// armazenamento_test_data.sql, loaded again before each test.
    /// </summary>
    [Collection("AppDb")]
    public class ArmazenamentoTests : IDisposable
    {
        /// <summary>
        /// Clears depot 850, positions 8500000 to 8500999, products 8501 to 8509 and the related
        /// types, sectors, user and depots. Stock and container rows go first and the depots last.
        /// </summary>
        private const string LIMPAR = @"
delete from wms.tb_saldo_deposito where cd_deposito = 850 or cd_posicao_deposito between 8500000 and 8500999;
delete from wms.tb_caixa where cd_deposito = 850 or cd_posicao_deposito between 8500000 and 8500999;
delete from wms.tb_palete where cd_deposito = 850 or cd_posicao_deposito between 8500000 and 8500999;
delete from wms.tb_celula where cd_deposito = 850 or cd_posicao_deposito between 8500000 and 8500999;
delete from wms.tb_transferencia_posicao where cd_deposito = 850;
delete from wms.tb_produto_deposito where cd_deposito = 850;
delete from produto.tb_produto_codbarra where cd_produto between 8501 and 8509;
delete from produto.tb_produto where cd_produto between 8501 and 8509;
delete from wms.tb_deposito_tipo_armazenamento where cd_deposito = 850;
delete from wms.tb_tipo_armazenamento where cd_tipo_armazenamento in ( 850, 851 );
delete from wms.tb_setor where cd_setor in ( 850, 851 );
delete from wms.tb_usuario_deposito where cd_usuario = 850 or cd_deposito = 850;
delete from sistema.tb_sys_usuario where cd_usuario = 850;
delete from wms.tb_deposito where cd_deposito in ( 850, 851 );";

        /// <summary>
        /// Product barcodes scanned on the product capture screens.
        /// </summary>
        private const string ARROZ = "7890000085011", CAFE = "7890000085042";

        private readonly AppDbFixture db;

        /// <summary>
        /// xUnit builds a new instance for each test, so this reload runs before every test.
        /// Clearing UsuarioLogado makes each test log in again through Iniciar.
        /// </summary>
        public ArmazenamentoTests(AppDbFixture db)
        {
            this.db = db;
            db.Connection.ExecuteNonQuery(LIMPAR);
            db.Connection.ExecuteNonQuery(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "armazenamento_test_data.sql")));
            UsuarioLogado.Value = null;
        }

        /// <summary>
        /// xUnit calls this after each test, even when the test fails, so the test's writes are
        /// removed.
        /// </summary>
        public void Dispose()
        {
            db.Connection.ExecuteNonQuery(LIMPAR);
        }

        // ----- the operator's steps -----

        /// <summary>Starts the program's main window and logs in as ARMAZ (depot 850).</summary>
        private static frmCollectorMain Iniciar()
        {
            // The login happens while Show runs, so the Operador built with the login answer must
            // be alive during Show; it is disposed right after.
            var main = new frmCollectorMain();
            using (var op = new Operador(Operador.Login("ARMAZ", "ARMAZ")))
            {
                main.Show();
                // Lets the pending window messages run before the check.
                Application.DoEvents();
                Assert.Empty(op.Inesperadas);
            }
            // Confirms that the login chose depot 850, which all the data of this class uses.
            Assert.Equal(850, UsuarioLogado.Value.Deposito.Codigo.Value);
            return main;
        }

        /// <summary>Presses the keys of the menu, from the top level (Armazenamento is key 2).</summary>
        private static void Menu(Form main, params Keys[] teclas)
        {
            // Calls the main form's KeyDown handler directly for each key in order, so D2 then D1
            // opens entry 1 of menu 2 without real key events.
            foreach (Keys tecla in teclas)
                Operador.Chamar(main, "frmBaseCollectorMain_KeyDown", main, new KeyEventArgs(tecla));
        }

        /// <summary>On a capture screen: the wedge types the barcode and presses Enter.</summary>
        private static Func<Form, bool> Escanear<T>(string codigoBarras) where T : Form
        {
            return Operador.Em<T>(f =>
            {
                // Writes the code straight into txtCodBarra and then runs confirmarCaptura.
                Operador.Campo<Control>(f, "txtCodBarra").Text = codigoBarras;
                Operador.Chamar(f, "confirmarCaptura");
            });
        }

        /// <summary>Scans the label of a depot position: its code and check digit.</summary>
        private Func<Form, bool> Bipar<T>(long posicao) where T : Form
        {
            // The label is the position number followed by its check digit from the database:
            // position 8500101 with digit d scans as "8500101d". If the position is missing,
            // Scalar gives null, and the concatenation leaves only the number.
            return Escanear<T>(posicao.ToString() + db.Scalar("select nr_digito_verificador from wms.tb_posicao_deposito where cd_posicao_deposito = " + posicao));
        }

        private static Func<Form, bool> Clicar<T>(string botao) where T : Form
        {
            // Clicks the named button on the form of type T.
            return Operador.Em<T>(f => Operador.Campo<Button>(f, botao).PerformClick());
        }

        /// <summary>
        /// Activates a window as a window manager does when it comes up (xvfb-run has none): the
        /// collector screens start their work on their first Activated.
        /// </summary>
        private static void Ativar(Form f)
        {
            // Invokes OnActivated by name, so the form's Activated handlers run. DoEvents then
            // lets the work they start proceed.
            Operador.Chamar(f, "OnActivated", EventArgs.Empty);
            Application.DoEvents();
        }

        /// <summary>The product confirmation: its buttons come up after a pause; the operator presses one.</summary>
        private static Func<Form, bool> ConfirmarProduto(string botao = "btnConfirmar")
        {
            return Operador.Em<frmArmazenarProdutoConfirmacao>(f =>
            {
                Ativar(f);
                // botao picks the outcome: btnConfirmar by default, or btnEspacoInsuficiente when
                // not everything fits.
                Button b = Operador.Campo<Button>(f, botao);
                Operador.Esperar(() => b.Enabled);
                b.PerformClick();
            });
        }

        /// <summary>The transfer's product data: the operator types the units and saves.</summary>
        private static Func<Form, bool> GravarQuantidade(string unidades)
        {
            return Operador.Em<frmTransferirPaleteMistoProdutoDados>(f =>
            {
                Ativar(f);
                // The units are typed only once the record is in an edit state and
                // tmrAposPrepInclusao has stopped.
                Operador.Esperar(() => Operador.Campo<object>(f, "estadoCadastro").ToString() != "Nenhum"
                                       && !Operador.Campo<Timer>(f, "tmrAposPrepInclusao").Enabled);
                Control qtd = Operador.Campo<Control>(f, "qtUnitarioMTextBox");
                qtd.Text = unidades;
                // Setting Text alone does not update the bound object, so WriteValue pushes the
                // value through each binding before the save.
                foreach (Binding b in qtd.DataBindings) b.WriteValue();
                Operador.Campo<Button>(f, "btnGravar").PerformClick();
            });
        }

        private string Texto(string sql)
        {
            // Convert.ToString turns a null or DBNull result into "". A string_agg over no rows
            // therefore compares as an empty string.
            return Convert.ToString(db.Scalar(sql));
        }

        /// <summary>Stock of the depot's positions, "position:product:units" in order.</summary>
        private string Saldos(string posicoes)
        {
            // Joins many rows into one string. Product 8501 with 60 units at 8500007 and product
            // 8502 with 6 units at 8500201 give "8500007:8501:60 8500201:8502:6". Units are cast
            // to numeric(10,0), which rounds them to whole units. A position with no stock adds
            // nothing, which is how an emptied pallet is checked. The positions text goes into the
            // SQL as typed, as a comma list.
            return Texto("select string_agg( cd_posicao_deposito || ':' || nr_produto || ':' || qt_unitario::numeric(10,0), ' ' order by cd_posicao_deposito, nr_produto ) " +
                         "from wms.tb_saldo_deposito where cd_posicao_deposito in ( " + posicoes + " )");
        }

        /// <summary>"position:situation:superior" of the positions, in order.</summary>
        private string Posicoes(string posicoes)
        {
            // A position with no superior shows '-', so a free pallet reads like "8500102:0:-".
            return Texto("select string_agg( cd_posicao_deposito || ':' || tp_situacao || ':' || coalesce( cd_posicao_deposito_superior::text, '-' ), ' ' order by cd_posicao_deposito ) " +
                         "from wms.tb_posicao_deposito where cd_posicao_deposito in ( " + posicoes + " )");
        }

        private void Executar(Form main, Operador op, params Keys[] teclas)
        {
            Menu(main, teclas);
            // The failure text lists the unexpected windows, joined by " | ". A queued answer left
            // unused, such as a screen that never came up, fails the next assert.
            Assert.True(op.Inesperadas.Count == 0, string.Join(" | ", op.Inesperadas));
            Assert.Equal(0, op.Pendentes);
        }

        // ----- J5: storage -----

        [Fact]
        public void J5_PaleteFechado_NaCelulaIndicada_Armazenado()
        {
            var main = Iniciar();
            // The main window is disposed in finally, whatever the assertions do.
            try
            {
                using (var op = new Operador())
                {
                    // Answers go in the order the windows are expected. In these tests
                    // op.Mensagem(1) follows each question and op.Mensagem() each notice.
                    op.Responder(
                        Bipar<frmArmazenar>(8500101),
                        Bipar<frmArmazenarPaleteFechado>(8500001), op.Mensagem(1),
                        Clicar<frmArmazenar>("btnVoltar"));
                    // D2 then D1 opens the first entry of the Armazenamento menu, whose screen is
                    // frmArmazenar.
                    Executar(main, op, Keys.D2, Keys.D1);
                    Assert.Equal(new[] { "Armazene o palete 8500101 nesta célula! Confirmar armazenamento?" }, op.Mensagens);
                }
                // The pallet and its stock stored in the reserved cell, which is now full and free of the reservation.
                Assert.Equal("8500101:3:8500001", Posicoes("8500101"));
                // initcap turns the boolean into "True", and a null reservation leaves an empty
                // tail. So "True:" means the cell is full and has no reserved pallet.
                Assert.Equal("True:", Texto("select initcap( is_cheia::text ) || ':' || coalesce( cd_palete_reservado::text, '' ) from wms.tb_celula where cd_posicao_deposito = 8500001"));
                // None of the pallet's stock may still point at a reserved cell.
                Assert.Equal(0L, Convert.ToInt64(db.Scalar("select count(*) from wms.tb_saldo_deposito where cd_posicao_deposito = 8500101 and cd_celula_reservada is not null")));
            }
            finally { main.Dispose(); }
        }

        [Fact]
        public void J5_PaleteFechado_CelulaErrada_Recusada()
        {
            var main = Iniciar();
            try
            {
                using (var op = new Operador())
                {
                    // The wrong cell is refused. After the message, both screens are left with
                    // Voltar, the closed-pallet screen first.
                    op.Responder(
                        Bipar<frmArmazenar>(8500101),
                        Bipar<frmArmazenarPaleteFechado>(8500002), op.Mensagem(),
                        Clicar<frmArmazenarPaleteFechado>("btnVoltar"),
                        Clicar<frmArmazenar>("btnVoltar"));
                    Executar(main, op, Keys.D2, Keys.D1);
                    Assert.Equal(new[] { "Confira o local de armazenamento indicado." }, op.Mensagens);
                }
                // Still situation 2 with no superior, unlike the 3 and the cell of a stored
                // pallet.
                Assert.Equal("8500101:2:-", Posicoes("8500101"));
            }
            finally { main.Dispose(); }
        }

        [Fact]
        public void J5_PaleteNaoRecebido_Recusado()
        {
            // Pallet 8500107 is still being addressed (1): its load's receiving is not closed.
            var main = Iniciar();
            try
            {
                using (var op = new Operador())
                {
                    op.Responder(
                        Bipar<frmArmazenar>(8500107), op.Mensagem(),
                        Clicar<frmArmazenar>("btnVoltar"));
                    Executar(main, op, Keys.D2, Keys.D1);
                    Assert.Equal(new[] { "Palete não pertence ao setor de armazenamento!" }, op.Mensagens);
                }
                // Nothing changed: situation 1, no superior, and its 12 units of 8501 are still on
                // the pallet.
                Assert.Equal("8500107:1:-", Posicoes("8500107"));
                Assert.Equal("8500107:8501:12", Saldos("8500107"));
            }
            finally { main.Dispose(); }
        }

        [Fact]
        public void J5_PaleteMisto_CelulaPorCelula_CaixaEProduto_PaleteLiberado()
        {
            var main = Iniciar();
            try
            {
                using (var op = new Operador())
                {
                    op.Responder(
                        Bipar<frmArmazenar>(8500102),
                        // First cell on the route (route 7, though its code is the higher): the shelf
                        // 8500007, the loose product.
                        Bipar<frmArmazenarPaleteMisto>(8500007),
                        Escanear<frmArmazenarProduto>(ARROZ),
                        ConfirmarProduto(),
                        // Next cell (route 10): the pallet cell 8500004, with no pallet yet: an empty
                        // pallet is placed in it, then the box goes onto that pallet.
                        Bipar<frmArmazenarPaleteMisto>(8500004),
                        Bipar<frmInformarPaleteVazioCelula>(8500104),
                        Bipar<frmArmazenarCaixa>(8500201),
                        Clicar<frmArmazenar>("btnVoltar"));
                    Executar(main, op, Keys.D2, Keys.D1);
                    Assert.Empty(op.Mensagens);
                }
                // The empty pallet 8500104 sits in cell 8500004 and the box 8500201 sits on that
                // pallet, both in situation 3.
                Assert.Equal("8500104:3:8500004 8500201:3:8500104", Posicoes("8500104, 8500201"));
                // The shelf holds the loose 8501 and the box keeps its 6 units of 8502. 8500102 is
                // in the list but has no stock left, so it adds nothing.
                Assert.Equal("8500007:8501:60 8500201:8502:6", Saldos("8500007, 8500102, 8500201"));
                // Emptied, the mixed pallet is free again and holds no cell.
                Assert.Equal("8500102:0:-", Posicoes("8500102"));
                Assert.Equal(0L, Convert.ToInt64(db.Scalar("select count(*) from wms.tb_celula where cd_palete_reservado = 8500102")));
            }
            finally { main.Dispose(); }
        }

        [Fact]
        public void J5_PaleteMisto_EspacoInsuficiente_ArmazenaParte_RestoEmOutraCelula()
        {
            // The box of the mixed pallet is already stored; its loose 24 units of 8501 are left.
            db.Scalar("select wms.fn_set_vinculo_palete_vazio_celula( 8500104, 8500004, 850 ), wms.fn_set_armazenar_palete_caixa( 8500102, 8500004, null, 8500201, 850 )");
            var main = Iniciar();
            try
            {
                using (var op = new Operador())
                {
                    op.Responder(
                        Bipar<frmArmazenar>(8500102),
                        Bipar<frmArmazenarPaleteMisto>(8500007),
                        Escanear<frmArmazenarProduto>(ARROZ),
                        ConfirmarProduto("btnEspacoInsuficiente"),
                        // Only 20 fit in the shelf.
                        Operador.Em<frmArmazenarEspacoInsuficiente>(f =>
                        {
                            Operador.Campo<Control>(f, "txtQuantidade").Text = "20";
                            Operador.Campo<Button>(f, "btnConfirmar").PerformClick();
                        }),
                        // The rest goes to the next free shelf of the product's sector and storage type.
                        Bipar<frmArmazenarPaleteMisto>(8500009),
                        Escanear<frmArmazenarProduto>(ARROZ),
                        ConfirmarProduto(),
                        Clicar<frmArmazenar>("btnVoltar"));
                    Executar(main, op, Keys.D2, Keys.D1);
                    Assert.Empty(op.Mensagens);
                }
                // 20 of the 24 loose units reach 8500007 and the other 4 reach 8500009. The 56
                // means 36 were already there, the same 36 that the change-of-address test finds
                // untouched.
                Assert.Equal("8500007:8501:56 8500009:8501:4", Saldos("8500007, 8500009, 8500102"));
                // Reporting too little space marks the first shelf as full.
                Assert.Equal("True", Texto("select initcap( is_cheia::text ) from wms.tb_celula where cd_posicao_deposito = 8500007"));
                Assert.Equal("8500102:0:-", Posicoes("8500102"));
            }
            finally { main.Dispose(); }
        }

        [Fact]
        public void J5_PaleteFechado_AlterarEndereco_ArmazenadoNaCelulaEscolhida()
        {
            var main = Iniciar();
            try
            {
                using (var op = new Operador())
                {
                    op.Responder(
                        Bipar<frmArmazenar>(8500101),
                        Clicar<frmArmazenarPaleteFechado>("btnAlterarEndereco"),
                        Bipar<frmAlterarEnderecoArmazenamentoPalete>(8500002), op.Mensagem(1),
                        // Stored: the closed-pallet screen closes with the address screen.
                        Clicar<frmArmazenar>("btnVoltar"));
                    Executar(main, op, Keys.D2, Keys.D1);
                    Assert.Equal(new[] { "Armazenar o palete 8500101 em 85.D.02.01?" }, op.Mensagens);
                }
                // Stored in the chosen cell instead of the indicated one, and no cell keeps the
                // pallet reserved.
                Assert.Equal("8500101:3:8500002", Posicoes("8500101"));
                Assert.Equal(0L, Convert.ToInt64(db.Scalar("select count(*) from wms.tb_celula where cd_palete_reservado = 8500101")));
            }
            finally { main.Dispose(); }
        }

        [Fact]
        public void J5_PaleteMisto_AlterarEndereco_ProdutoSegueParaANovaCelula()
        {
            // The box of the mixed pallet is already stored; its loose 24 units of 8501 are left.
            db.Scalar("select wms.fn_set_vinculo_palete_vazio_celula( 8500104, 8500004, 850 ), wms.fn_set_armazenar_palete_caixa( 8500102, 8500004, null, 8500201, 850 )");
            var main = Iniciar();
            try
            {
                using (var op = new Operador())
                {
                    op.Responder(
                        Bipar<frmArmazenar>(8500102),
                        // Shown the shelf 8500007, the operator takes the goods to the empty shelf 8500009.
                        Clicar<frmArmazenarPaleteMisto>("btnAlterarEndereco"),
                        Bipar<frmAlterarEnderecoArmazenamentoProduto>(8500009), op.Mensagem(1),
                        Bipar<frmArmazenarPaleteMisto>(8500009),
                        Escanear<frmArmazenarProduto>(ARROZ),
                        ConfirmarProduto(),
                        Clicar<frmArmazenar>("btnVoltar"));
                    Executar(main, op, Keys.D2, Keys.D1);
                    Assert.Equal(new[] { "Armazenar os produtos do palete 8500102 com destino a 85.D.07.01 no novo endereço 85.D.09.01?" }, op.Mensagens);
                }
                // All 24 loose units land on 8500009, while 8500007 keeps its 36.
                Assert.Equal("8500007:8501:36 8500009:8501:24", Saldos("8500007, 8500009, 8500102"));
                Assert.Equal("8500102:0:-", Posicoes("8500102"));
            }
            finally { main.Dispose(); }
        }

        // ----- J6: transfer of a closed pallet -----

        [Fact]
        public void J6_PaleteFechado_ParaOutroEndereco_Concluida()
        {
            var main = Iniciar();
            try
            {
                using (var op = new Operador())
                {
                    op.Responder(
                        Bipar<frmTransferirPaleteFechadoPEndereco>(8500103), op.Mensagem(1),
                        Bipar<frmTransferirPaleteFechadoConfirmar>(8500006), op.Mensagem());
                    // D2, D2, D1 opens entry 1 of submenu 2 of menu 2.
                    Executar(main, op, Keys.D2, Keys.D2, Keys.D1);
                    Assert.Equal(new[] { "Iniciar processo de transferência de todo o palete 8500103?",
                                         "Transferência do palete 8500103 para o endereço 85.D.06.01 concluída!" }, op.Mensagens);
                }
                // The pallet now sits in cell 8500006 in situation 3.
                Assert.Equal("8500103:3:8500006", Posicoes("8500103"));
                // The source cell 8500005 is no longer full and the target 8500006 is.
                Assert.Equal("False True", Texto("select string_agg( initcap( is_cheia::text ), ' ' order by cd_posicao_deposito ) from wms.tb_celula where cd_posicao_deposito in ( 8500005, 8500006 )"));
                // Transfer 850 is left out of the check. Texto reads only the first remaining row,
                // which must read type 0 and situation 1.
                Assert.Equal("0:1", Texto("select tp_transferencia || ':' || tp_situacao from wms.tb_transferencia_posicao where cd_deposito = 850 and cd_transferencia_posicao <> 850"));
            }
            finally { main.Dispose(); }
        }

        // ----- J7: transfer of a mixed pallet -----

        [Fact]
        public void J7_PaleteMisto_AdicionaETransfereProduto_TransferenciaFinalizada()
        {
            var main = Iniciar();
            try
            {
                using (var op = new Operador())
                {
                    op.Responder(
                        Bipar<frmTransferirPaleteMistoPEndereco>(8500105), op.Mensagem(1),
                        // Add: 10 of the 30 units kept in the shelf 8500008 onto the transfer pallet;
                        // saved, the screens go back to the options.
                        Clicar<frmTransferirPaleteMistoOpcoes>("btnAddProduto"),
                        Bipar<frmTransferirPaleteMistoProduto>(8500008),
                        Escanear<frmTransferirPaleteMistoProdutoCaptura>(CAFE),
                        GravarQuantidade("10"),
                        // Transfer: the 10 units into the empty shelf 8500009.
                        Clicar<frmTransferirPaleteMistoOpcoes>("btnTransProduto"),
                        Bipar<frmTransferirPaleteMistoProduto>(8500009),
                        Escanear<frmTransferirPaleteMistoProdutoCaptura>(CAFE),
                        GravarQuantidade("10"),
                        Clicar<frmTransferirPaleteMistoOpcoes>("btnVoltar"),
                        Clicar<frmTransferirPaleteMistoPEndereco>("btnVoltar"));
                    // D2, D3, D1 opens entry 1 of submenu 3.
                    Executar(main, op, Keys.D2, Keys.D3, Keys.D1);
                    Assert.Equal(new[] { "Iniciar processo de transferência com o palete 8500105?" }, op.Mensagens);
                }
                // 8500008 keeps 20 of its 30 units of 8504 and 8500009 gets the 10. The transfer
                // pallet 8500105 has no stock left.
                Assert.Equal("8500008:8504:20 8500009:8504:10", Saldos("8500008, 8500009, 8500105"));
                // The pallet left empty ends the transfer and is free again.
                Assert.Equal("8500105:0:-", Posicoes("8500105"));
                // Same type and situation as the closed-pallet transfer to another address.
                Assert.Equal("0:1", Texto("select tp_transferencia || ':' || tp_situacao from wms.tb_transferencia_posicao where cd_deposito = 850 and cd_transferencia_posicao <> 850"));
            }
            finally { main.Dispose(); }
        }

        [Fact]
        public void J7_PaleteMisto_AdicionaETransfereCaixa_TransferenciaFinalizada()
        {
            var main = Iniciar();
            try
            {
                using (var op = new Operador())
                {
                    op.Responder(
                        Bipar<frmTransferirPaleteMistoPEndereco>(8500106), op.Mensagem(1),
                        Clicar<frmTransferirPaleteMistoOpcoes>("btnAddCaixa"),
                        Bipar<frmTransferirPaleteMistoAddCaixa>(8500202), op.Mensagem(1), op.Mensagem(),
                        Clicar<frmTransferirPaleteMistoOpcoes>("btnTransCaixa"),
                        Bipar<frmTransferirPaleteMistoTransCaixa>(8500009),
                        Bipar<frmTransferirPaleteMistoTransCaixaConfirmar>(8500202), op.Mensagem(1), op.Mensagem(),
                        Clicar<frmTransferirPaleteMistoOpcoes>("btnVoltar"),
                        Clicar<frmTransferirPaleteMistoPEndereco>("btnVoltar"));
                    Executar(main, op, Keys.D2, Keys.D3, Keys.D1);
                    Assert.Equal(new[] { "Iniciar processo de transferência com o palete 8500106?",
                                         "Transferir caixa 8500202?",
                                         "Caixa 8500202 foi adicionada ao palete de transferência 8500106.",
                                         "Armazenar caixa 8500202 no endereço 85.D.09.01 ?",
                                         "Caixa 8500202 foi armazenada em 85.D.09.01." }, op.Mensagens);
                }
                // The transfer pallet is free again, and the box sits in 8500009 in situation 3.
                Assert.Equal("8500106:0:- 8500202:3:8500009", Posicoes("8500106, 8500202"));
                // The box keeps its 10 units of 8504 through the move.
                Assert.Equal("8500202:8504:10", Saldos("8500202"));
                Assert.Equal("0:1", Texto("select tp_transferencia || ':' || tp_situacao from wms.tb_transferencia_posicao where cd_deposito = 850 and cd_transferencia_posicao <> 850"));
            }
            finally { main.Dispose(); }
        }

        [Fact]
        public void J7_PaleteMistoParaTrocas_CaixaArmazenadaNoDepositoDeTrocas()
        {
            var main = Iniciar();
            try
            {
                using (var op = new Operador())
                {
                    op.Responder(
                        Bipar<frmTransferirPaleteMistoPTrocas>(8500106), op.Mensagem(1),
                        Clicar<frmTransferirPaleteMistoOpcoes>("btnAddCaixa"),
                        Bipar<frmTransferirPaleteMistoAddCaixa>(8500202), op.Mensagem(1), op.Mensagem(),
                        // The destination: the shelf of the store's exchange depot 851.
                        Clicar<frmTransferirPaleteMistoOpcoes>("btnTransCaixa"),
                        Bipar<frmTransferirPaleteMistoTransCaixa>(8500010),
                        Bipar<frmTransferirPaleteMistoTransCaixaConfirmar>(8500202), op.Mensagem(1), op.Mensagem(),
                        Clicar<frmTransferirPaleteMistoOpcoes>("btnVoltar"),
                        Clicar<frmTransferirPaleteMistoPTrocas>("btnVoltar"));
                    // D3 twice opens the exchange entry of the transfer submenu.
                    Executar(main, op, Keys.D2, Keys.D3, Keys.D3);
                    // Only the last message is checked: the storage notice that names the exchange
                    // shelf.
                    Assert.Equal("Caixa 8500202 foi armazenada em 86.D.01.01.", op.Mensagens.Last());
                }
                // The box and its stock now belong to the exchange depot.
                Assert.Equal("851:3:8500010 851:8504:10", Texto("select c.cd_deposito || ':' || c.tp_situacao || ':' || c.cd_posicao_deposito_superior || ' ' || s.cd_deposito || ':' || s.nr_produto || ':' || s.qt_unitario::numeric(10,0) " +
                                                                "from wms.tb_caixa c inner join wms.tb_saldo_deposito s on ( s.cd_posicao_deposito = c.cd_posicao_deposito ) where c.cd_posicao_deposito = 8500202"));
                // Type 1 here, against 0 in the transfers to another address.
                Assert.Equal("1:1", Texto("select tp_transferencia || ':' || tp_situacao from wms.tb_transferencia_posicao where cd_deposito = 850 and cd_transferencia_posicao <> 850"));
            }
            finally { main.Dispose(); }
        }

        // ----- J8: pending transfers -----

        [Fact]
        public void J8_TransferenciasPendentes_PaleteEmTransferencia_MostraSeusItens()
        {
            var main = Iniciar();
            try
            {
                // Filled inside the handlers and checked only after the Operador is disposed.
                string[] pendentes = null, itens = null;
                object tipo = null;
                using (var op = new Operador())
                {
                    op.Responder(
                        Operador.Em<frmConsultaTransferenciaPaletePendente>(f =>
                        {
                            var bds = Operador.Campo<BindingSource>(f, "bdsConsulta");
                            // Waits until the query has loaded rows.
                            Operador.Esperar(() => bds.Count > 0);
                            var linhas = bds.Cast<ConsultaTransferenciaPosicaoPaletePendenteRetorno>().ToList();
                            pendentes = linhas.Select(l => l.CodigoBarra + ":" + l.CdTransferenciaPosicao).ToArray();
                            // The type column shows the type's text (its EnumAttribute).
                            var grid = Operador.Campo<DataGridView>(f, "gridConsulta");
                            // FormattedValue, not Value, so the text shown in the grid is
                            // compared.
                            tipo = grid.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.OwningColumn.DataPropertyName == "Tipo").FormattedValue;
                            // Selects the row of pallet 8500108. The stock screen this opens is
                            // handled by the next answer.
                            Operador.Chamar(f, "selecionar", linhas.First(l => l.Codigo == 8500108));
                        }),
                        Operador.Em<frmConsultaSaldoPalete>(f =>
                        {
                            var bds = Operador.Campo<BindingSource>(f, "bdsConsulta");
                            Operador.Esperar(() => bds.Count > 0);
                            // Each item as product:units, with no decimals.
                            itens = bds.Cast<ConsultaSaldoPaleteRetorno>().Select(i => i.CdProdutoDeposito + ":" + i.QtdUnitario.ToString("0")).ToArray();
                            Operador.Campo<Button>(f, "btnSair").PerformClick();
                        }),
                        Clicar<frmConsultaTransferenciaPaletePendente>("btnSair"));
                    // D2, D4 opens the pending transfers entry.
                    Executar(main, op, Keys.D2, Keys.D4);
                }
                // A single pending entry, shown as barcode:transfer code, of transfer 850.
                Assert.Equal(new[] { "85001084:850" }, pendentes);
                Assert.Equal("P/outro endereço", tipo);
                // The pallet holds only product 8504, with 5 units.
                Assert.Equal(new[] { "8504:5" }, itens);
            }
            finally { main.Dispose(); }
        }
    }
}
