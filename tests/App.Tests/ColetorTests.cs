/*
 * Drives the collector program's own windows against a test database shared through the AppDb
 * collection fixture, with an Operador instance answering each modal window a step opens. Tests
 * either show the login window directly through Logar or start the main window through Iniciar.
 * They then press menu keys through Tecla, call private handlers by name with Operador.Chamar and
 * read private controls with Operador.Campo. Results are checked on labels, menu buttons, the
 * logged user in UsuarioLogado and rows of the database. Several tests change shared rows or the
 * central-base connection string, so some restore or delete what they changed in finally blocks.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Market.Base.Forms.Controller;
using Market.Base.Forms.ViewCollector;
using Market.Lib.Functions;
using Market.Model.Entity.Sistema;
using Market.Model.Entity.Sistema.Acesso;
using PelneVex.View;
using Xunit;
using Menu = Market.Model.Entity.Sistema.Menu;

namespace PelneVex.Tests.App
{
    /// <summary>
    /// Jobs P1-P5 of the collector (shared/jobs.md), run the way the operator runs them: the
    /// program's own windows, with Operador answering its modal windows.
    /// </summary>
    [Collection("AppDb")]
    public class ColetorTests
    {
        /// <summary>
        /// Fixture xUnit hands to every test of the "AppDb" collection; its connection is used to
        /// prepare rows before a test and to check them after.
        /// </summary>
        private readonly AppDbFixture db;

        public ColetorTests(AppDbFixture db)
        {
            this.db = db;
            // The logged user is static, so it is cleared here; otherwise Assert.Null after a
            // refused login could pass or fail on an earlier test's login.
            UsuarioLogado.Value = null;
        }

        /// <summary>Opens a login window and lets the operator answer it.</summary>
        private static frmCollectorLogin Logar(Operador op)
        {
            var frm = new frmCollectorLogin();
            // ShowDialog blocks until the login window closes, and the Operador created by the
            // caller answers it meanwhile.
            frm.ShowDialog();
            // Fails the test if the operator recorded anything in Inesperadas while the window was
            // open.
            Assert.Empty(op.Inesperadas);
            return frm;
        }

        /// <summary>Starts the program's main window: its Load shows the login.</summary>
        private static frmCollectorMain Iniciar(string login, string senha)
        {
            var main = new frmCollectorMain();
            // The operator is created before Show because Show raises the window's Load, which
            // opens the login dialog at once.
            using (var op = new Operador(Operador.Login(login, senha)))
            {
                main.Show();
                // Processes pending window messages so the main window has settled before the
                // checks.
                Application.DoEvents();
                Assert.Empty(op.Inesperadas);
            }
            // A null user here means the given login was refused during Load.
            Assert.NotNull(UsuarioLogado.Value);
            return main;
        }

        private static string[] Botoes(Form main)
        {
            // Reads btnMenu1 to btnMenu5 in order and keeps the texts of the visible ones, so a
            // level with three entries gives three strings and never more than five.
            return Enumerable.Range(1, 5).Select(i => Operador.Campo<Button>(main, "btnMenu" + i))
                .Where(b => b.Visible).Select(b => b.Text).ToArray();
        }

        private static void Tecla(Form main, Keys tecla)
        {
            // Calls the main window's KeyDown handler directly with the key instead of sending a
            // real key press.
            Operador.Chamar(main, "frmBaseCollectorMain_KeyDown", main, new KeyEventArgs(tecla));
        }

        // ----- P1: start and log in -----

        [Fact]
        public void P1_Login_PorLoginOuCodigo_CarregaDepositoPadraoELembraLogin()
        {
            using (var op = new Operador(f =>
                   {
                       // Ticks chkLembrar before filling the fields, so this login is remembered
                       // for the next window.
                       Operador.Campo<CheckBox>(f, "chkLembrar").Checked = true;
                       return Operador.Login("OPERADOR1", "SENHA1")(f);
                   }))
                Logar(op);

            // User 901, the same code typed as the login in the second half of this test, logs in
            // on the collector module with depot 1.
            Assert.Equal(901, UsuarioLogado.Value.Codigo.Value);
            Assert.Equal(ModuloSistema.WMSColetor, UsuarioLogado.Value.ModuloSistema);
            Assert.Equal(1, UsuarioLogado.Value.Deposito.Codigo.Value);
            Assert.Equal("PelneVex", UsuarioLogado.Value.NomeModuloSistema);

            // The next login window offers the remembered login; the user code works as well.
            string oferecido = null;
            using (var op = new Operador(f =>
                   {
                       // Reads txtLogin before typing anything, capturing what the window offers
                       // on its own.
                       oferecido = Operador.Campo<Control>(f, "txtLogin").Text;
                       // Logs in with the user code instead of the login name.
                       return Operador.Login("901", "SENHA1")(f);
                   }))
                Logar(op);
            Assert.Equal("OPERADOR1", oferecido);
            // The name shows the code resolved to the same user as the login name did.
            Assert.Equal("OPERADOR UM", UsuarioLogado.Value.Nome);
        }

        [Fact]
        public void P1_Login_SenhaErradaCampoVazioESemDeposito_Recusados()
        {
            using (var op = new Operador())
            {
                // Answers are used in order: each login attempt is followed by op.Mensagem() for
                // the message its refusal shows, and SairLogin at the end is the operator giving
                // up.
                op.Responder(Operador.Login("OPERADOR1", "ERRADA"), op.Mensagem(),
                             Operador.Login("OPERADOR1", ""), op.Mensagem(),
                             Operador.Login("", "SENHA1"), op.Mensagem(),
                             Operador.Login("SEMDEPOSITO", "SENHA2"), op.Mensagem(),
                             Operador.SairLogin());
                Logar(op);
                // Mensagens keeps the message texts in the order they appeared, one per refused
                // attempt.
                Assert.Equal(new[] { "Senha incorreta!", "Informe a senha.", "Informe um usuário.",
                                     "O usuário não está vinculado a nenhum depósito!" }, op.Mensagens);
            }
            Assert.Null(UsuarioLogado.Value);
        }

        [Fact]
        public void P1_Login_SeteTentativasErradas_FechaAJanela()
        {
            using (var op = new Operador())
            {
                // Seven pairs of a wrong password and a message answer make fourteen answers, with
                // no SairLogin queued, so only the window itself can end the dialog.
                op.Responder(Enumerable.Range(0, 7)
                    .SelectMany(i => new[] { Operador.Login("OPERADOR1", "ERRADA" + i), op.Mensagem() }).ToArray());
                Logar(op);
                // Zero pending answers shows all seven attempts were made before the window
                // closed.
                Assert.Equal(0, op.Pendentes);
                Assert.Equal("Você excedeu o número máximo de tentativas.", op.Mensagens.Last());
            }
            Assert.Null(UsuarioLogado.Value);
        }

        [Fact]
        public void P1_Login_VersaoDesatualizada_RecusadaSemNavegador()
        {
            // The database asks for a newer script than this build's (1.0.0.0 = script 0). The
            // operator accepts the offer to update: no browser here, and the login is still refused.
            db.Connection.ExecuteNonQuery("update sistema.tb_modulo_sistema set nr_script = nr_script + 1 where tp_modulo_sistema = 5");
            // The finally block undoes the raised script number, since later tests on the shared
            // database need the login to succeed.
            try
            {
                using (var op = new Operador())
                {
                    // Mensagem(1) picks the first choice of the outdated-version message, which is
                    // the offer to update.
                    Logar(op.Responder(Operador.Login("OPERADOR1", "SENHA1"), op.Mensagem(1), Operador.SairLogin()));
                    // Single also checks that exactly one message was shown.
                    Assert.Contains("desatualizado", op.Mensagens.Single());
                }
                Assert.Null(UsuarioLogado.Value);
            }
            finally
            {
                db.Connection.ExecuteNonQuery("update sistema.tb_modulo_sistema set nr_script = nr_script - 1 where tp_modulo_sistema = 5");
            }
        }

        // ----- P2: main menu -----

        [Fact]
        public void P2_Menu_BotoesDoNivel_SubmenuLimitadoACinco_EscVolta()
        {
            var main = Iniciar("ADMIN", "ADMIN");
            try
            {
                string[] topo;
                // Expected top-level buttons come from tb_menu: module 5 rows with no parent and
                // is_uso_sistema false, in nr_ordem order, the first five as " n - name"; the
                // third row named X gives " 3 - X".
                using (var dt = db.Connection.ExecuteDataTable("select nm_menu from sistema.tb_menu where tp_modulo_sistema = 5 and cd_menu_pai is null and is_uso_sistema = false order by nr_ordem"))
                    topo = dt.Rows.Cast<System.Data.DataRow>().Take(5).Select((r, i) => " " + (i + 1) + " - " + r[0]).ToArray();
                Assert.Equal(topo, Botoes(main));

                // Manutenção (key 4), then the test submenu with six entries: only five show.
                Tecla(main, Keys.D4);
                // lblIndice names the level currently shown.
                Assert.Equal("Manutenção", Operador.Campo<Label>(main, "lblIndice").Text);
                // FindIndex is zero-based, so adding one gives the button's key number; an entry
                // at index 2 is reached with key 3.
                int teste = Array.FindIndex(Botoes(main), t => t.EndsWith("TESTE NIVEL")) + 1;
                // Digit keys have consecutive values, so Keys.D0 plus 3 is Keys.D3.
                Tecla(main, Keys.D0 + teste);
                Assert.Equal(new[] { " 1 - TESTE 1", " 2 - TESTE 2", " 3 - TESTE 3", " 4 - TESTE 4", " 5 - TESTE 5" }, Botoes(main));

                // Key 1 opens the entry's start form.
                bool abriu = false;
                // The collector form that opens is answered by recording its type name and closing
                // it, so Tecla returns.
                using (var op = new Operador(Operador.Em<Market.Base.Forms.ViewCollector.frmBaseCollector>(f => { abriu = f.GetType().Name == "frmAbrirCadastroCelula"; f.Close(); })))
                {
                    Tecla(main, Keys.D1);
                    Assert.Empty(op.Inesperadas);
                }
                Assert.True(abriu);

                // Esc goes up one level at a time; at the top it asks, and NÃO keeps it open.
                Tecla(main, Keys.Escape);
                // The first Esc leaves the test submenu and returns to Manutenção.
                Assert.Equal("Manutenção", Operador.Campo<Label>(main, "lblIndice").Text);
                Tecla(main, Keys.Escape);
                Assert.Equal(topo, Botoes(main));
                using (var op = new Operador())
                {
                    // Mensagem(2) picks the second choice of the close question, the NÃO the
                    // comment above refers to.
                    op.Responder(op.Mensagem(2));
                    Tecla(main, Keys.Escape);
                    Assert.Equal(new[] { "Fechar o sistema?" }, op.Mensagens);
                }
                // After NÃO the main window stays visible.
                Assert.True(main.Visible);
            }
            finally { main.Dispose(); }
        }

        [Fact]
        public void P2_Menu_CadaFormularioDoMenuExiste()
        {
            // The entries the menu shows (is_uso_sistema marks the rows the desktop screens register for themselves).
            using (var dt = db.Connection.ExecuteDataTable("select ds_form from sistema.tb_menu where tp_modulo_sistema = 5 and trim(coalesce(ds_form, '')) <> '' and not is_uso_sistema and cd_menu < 900"))
            {
                // Collects every ds_form name that Reflection.GetType<frmBaseCollector> returns
                // null for, so a failure lists all of them at once.
                var faltando = dt.Rows.Cast<System.Data.DataRow>().Select(r => (string)r[0])
                    .Where(nome => Reflection.GetType<frmBaseCollector>(nome) == null).ToArray();
                Assert.Empty(faltando);
            }
        }

        // ----- P3: change operator -----

        [Fact]
        public void P3_TrocarOperador_TituloSegueONovoUsuario_FalhaMantemOAnterior()
        {
            var main = Iniciar("ADMIN", "ADMIN");
            try
            {
                // The main window active, as the window manager leaves it: the labels follow the new
                // operator once the login window has closed and the main window is active again.
                Operador.Chamar(main, "OnActivated", EventArgs.Empty);
                using (var op = new Operador(Operador.Login("OPERADOR1", "SENHA1")))
                    Operador.Chamar(main, "lblOp_Click", main, EventArgs.Empty);
                // Lets the main window process its activation after the login closes, which is
                // when the labels are updated.
                Application.DoEvents();
                // The expected text holds the first ten characters of the name "OPERADOR UM".
                Assert.Equal("Op.: OPERADOR U", Operador.Campo<Label>(main, "lblOp").Text);
                Assert.Equal("Dep.: 01", Operador.Campo<Label>(main, "lblDeposito").Text);

                // A wrong password, then the operator gives up: the main window carries on with
                // the previous operator.
                using (var op = new Operador())
                {
                    op.Responder(Operador.Login("ADMIN", "ERRADA"), op.Mensagem(), Operador.SairLogin());
                    Operador.Chamar(main, "lblOp_Click", main, EventArgs.Empty);
                    Assert.Equal(new[] { "Senha incorreta!" }, op.Mensagens);
                }
                Application.DoEvents();
                // The refused ADMIN login leaves OPERADOR1, the last successful login, as the
                // user.
                Assert.Equal(901, UsuarioLogado.Value.Codigo.Value);
                Assert.Equal("Op.: OPERADOR U", Operador.Campo<Label>(main, "lblOp").Text);
            }
            finally { main.Dispose(); }
        }

        // ----- P4: change depot -----

        [Fact]
        public void P4_TrocarDeposito_SalvaComoPadrao()
        {
            // Makes depot 1 the most recent login (one hour ago) and depot 901 older (two hours),
            // so the login below starts in depot 1.
            db.Connection.ExecuteNonQuery("update wms.tb_usuario_deposito set dh_ultimo_login = current_timestamp - interval '1 hour' where cd_usuario = 901 and cd_deposito = 1;" +
                                          "update wms.tb_usuario_deposito set dh_ultimo_login = current_timestamp - interval '2 hours' where cd_usuario = 901 and cd_deposito = 901");
            var main = Iniciar("OPERADOR1", "SENHA1");
            try
            {
                Assert.Equal("Dep.: 01", Operador.Campo<Label>(main, "lblDeposito").Text);
                // Answers the depot search window by selecting depot 901 from its list.
                using (var op = new Operador(Operador.Em<frmBaseConsultaDeposito>(f =>
                       {
                           // The list fills on a timer after the window opens.
                           var bds = Operador.Campo<BindingSource>(f, "bdsConsulta");
                           while (bds.Count == 0) Application.DoEvents();
                           // Only entities the list holds can be selected, so the depot is taken
                           // from the BindingSource by its code.
                           var dep = bds.Cast<Market.Model.Entity.WMS.Cadastro.Deposito>().Single(d => d.Codigo == 901);
                           Operador.Chamar(f, "selecionar", dep);
                       })))
                    Operador.Chamar(main, "lblDeposito_Click", main, EventArgs.Empty);

                Assert.Equal("Dep.: 901", Operador.Campo<Label>(main, "lblDeposito").Text);
                Assert.Equal(901, UsuarioLogado.Value.Deposito.Codigo.Value);
                // The newest dh_ultimo_login row now belongs to depot 901, showing the change was
                // saved as the last login.
                Assert.Equal(901, Convert.ToInt32(db.Scalar("select cd_deposito from wms.tb_usuario_deposito where cd_usuario = 901 order by dh_ultimo_login desc limit 1")));
            }
            finally { main.Dispose(); }

            // The next login starts in the depot chosen last.
            using (var op = new Operador(Operador.Login("OPERADOR1", "SENHA1"))) Logar(op);
            // The login below OPERADOR1's change of depot starts there, so the saved depot became
            // the starting one.
            Assert.Equal(901, UsuarioLogado.Value.Deposito.Codigo.Value);
        }

        // ----- P5: menu upkeep and menu script -----

        [Fact]
        public void P5_ScriptForaDaBaseCentral_MensagemDoErroEOProgramaSegue()
        {
            // The program as it starts (Program.Main), on a base that is not the central one (the default
            // StrConnectionCenter setting, read once a process): "Obter script dos menus" throws the
            // code's own refusal.
            if (DBConnection.Value != null)
                DBConnection.Value.StrConnectionCenter = "Server=127.0.0.1;Port=5432;Database=central;User Id=postgres;";
            // passo counts the timer ticks that act, seguiu records that the program carried on
            // after the error, and inicio bounds the run.
            int passo = 0;
            bool seguiu = false;
            DateTime inicio = DateTime.Now;
            // A Windows Forms timer ticks on the thread running the program's message loop, so its
            // handler can drive the windows between messages.
            var acoes = new Timer { Interval = 100 };
            acoes.Tick += (s, e) =>
            {
                Form main = Application.OpenForms.OfType<frmCollectorMain>().FirstOrDefault(f => f.Visible);
                // After thirty seconds the timer stops and the message loop ends, so the test
                // cannot hang; seguiu then stays false and the test fails.
                if ((DateTime.Now - inicio).TotalSeconds > 30) { acoes.Stop(); Application.ExitThread(); }
                // Acts only once the main window is visible, a user is logged in and no modal
                // window is open, such as the login or the error message.
                if (main == null || UsuarioLogado.Value == null || Application.OpenForms.Cast<Form>().Any(f => f.Modal && f.Visible)) return;
                // The first acting tick clicks the entry; the next one finds the program still
                // running after the error and closes it.
                if (passo++ == 0)
                {
                    // A click on the entry; what its event leaves uncaught goes, as from any window
                    // message, to the application's thread-exception handler.
                    try { Operador.Campo<ToolStripMenuItem>(main, "obterScriptDosMenusToolStripMenuItem").PerformClick(); }
                    catch (Exception erro) { Application.OnThreadException(erro); }
                }
                else
                {
                    acoes.Stop();
                    seguiu = true;
                    // Closing the main window lets the program's run end so that the EntryPoint
                    // call returns.
                    main.Close();
                }
            };
            using (var op = new Operador(Operador.Login("ADMIN", "ADMIN")))
            {
                // One message answer is queued for the error message the click leads to.
                op.Responder(op.Mensagem());
                acoes.Start();
                // Runs the program's entry point on this thread; the call blocks for the whole
                // run.
                typeof(frmCollectorMain).Assembly.EntryPoint.Invoke(null, null);
                Assert.Empty(op.Inesperadas);
                // The only message shown carries the refusal to build the script outside the
                // central base.
                Assert.Contains("só pode ser gerado na base central", Assert.Single(op.Mensagens));
            }
            // True only if the second acting tick ran, after the error message had been answered.
            Assert.True(seguiu);
        }

        [Fact]
        public void P5_ScriptDosMenus_SoNaBaseCentral_CopiaParaAreaDeTransferencia()
        {
            var main = Iniciar("ADMIN", "ADMIN");
            try
            {
                // Points the central connection at the test database itself, so this base counts
                // as the central one.
                DBConnection.Value.StrConnectionCenter = "Server=127.0.0.1;Port=" + TestDb.Port + ";Database=" + TestDb.Database + ";User Id=postgres;";
                using (var op = new Operador())
                {
                    op.Responder(op.Mensagem());
                    Operador.Chamar(main, "obterScriptMenu");
                    Assert.Equal(new[] { "Script copiado para o clipboard." }, op.Mensagens);
                }
                // Reads back what the program copied to the clipboard.
                string script = Clipboard.GetText();
                Assert.Contains("TESTE NIVEL", script);
                Assert.Contains("PelneVex.View.Armazenamento.frmArmazenar", script);
            }
            finally { main.Dispose(); }
        }

        [Fact]
        public void P5_MenusDoSistema_PrimeiraAbertura_InteiraNaTela()
        {
            // "Menus do sistema" (the search of Cadastro menu's code field), opened on the collector
            // window with no saved window state yet: centred on it, inside the screen's working area.
            var main = Iniciar("ADMIN", "ADMIN");
            try
            {
                var consulta = new Market.Base.Forms.View.Menu.frmBaseConsultaMenu();
                // Loads the search window's default form state before it is shown.
                consulta.CarregarMenuFormPadrao();
                // The search window is answered by closing it at once; its Bounds are still
                // readable afterwards.
                using (var op = new Operador(Operador.Em<Form>(f => f.Close())))
                    consulta.ShowDialog(main);
                // The bounds are passed as the failure message, so a window off the working area
                // shows where it was.
                Assert.True(Screen.FromControl(main).WorkingArea.Contains(consulta.Bounds), consulta.Bounds.ToString());
                consulta.Dispose();
            }
            finally { main.Dispose(); }
        }

        [Fact]
        public void P5_CadastroDeMenu_IncluiAlteraExclui_MenuPrincipalRecarrega()
        {
            var main = Iniciar("ADMIN", "ADMIN");
            var abertos = new System.Collections.Generic.List<Form>();
            try
            {
                // Menus are changed on the central base only.
                DBConnection.Value.StrConnectionCenter = "Server=127.0.0.1;Port=" + TestDb.Port + ";Database=" + TestDb.Database + ";User Id=postgres;";
                // Returns the form's estadoCadastro as text; a form still at "Nenhum" gets its
                // Activated handler called once and is kept for disposal in finally.
                Func<Form, string> estado = f =>
                {
                    // Without a window manager (Xvfb) the window is never activated, and the
                    // upkeep form prepares itself on its first activation.
                    if (Operador.Campo<object>(f, "estadoCadastro").ToString() == "Nenhum")
                    {
                        abertos.Add(f);
                        Operador.Chamar(f, "frmBaseCadastro_Activated", f, EventArgs.Empty);
                    }
                    return Operador.Campo<object>(f, "estadoCadastro").ToString();
                };
                // Gravar's own path (gravarThread), run on this thread instead of a new one.
                Action<Form> gravar = f =>
                {
                    // Makes the controls bound to bdsPrincipal reread the entity changed in code
                    // before the save.
                    Operador.Campo<BindingSource>(f, "bdsPrincipal").ResetBindings(false);
                    Operador.Chamar(f, "gravarThread");
                    // After a save the form is back at EmEspera.
                    Assert.Equal("EmEspera", estado(f));
                };

                // Include a top-level entry (the top level holds four).
                using (var op = new Operador(Operador.Em<Market.Base.Forms.View.Menu.frmBaseCadastroMenu>(f =>
                       {
                           Operador.Esperar(() => estado(f) == "EmEspera");
                           var menu = new Menu();
                           // Hands the form a new Menu as the entity it edits.
                           Operador.Chamar(f, "iniciaDado", menu);
                           Operador.Chamar(f, "setEstadoCadastro", Market.Base.Forms.View.EstadoCadastro.Inserindo);
                           // Waits until the form has filled in the module of the new entry, which
                           // shows it took the entity.
                           Operador.Esperar(() => menu.ModuloSistema == ModuloSistema.WMSColetor);
                           menu.Nome = menu.NomeReduzidoFavorito = "TESTE P5";
                           menu.Form = "PelneVex.View.Manutencao.Cadastro.frmAbrirCadastroCelula";
                           menu.LinkHelp = "-";
                           // Order 50 places the entry after the four top-level ones, as button 5.
                           menu.Ordem = 50;
                           gravar(f);
                           f.Close();
                       })))
                {
                    // The menu upkeep entry opens the form, answered by the handler above.
                    Operador.Chamar(main, "cadastroMenuToolStripMenuItem_Click", main, EventArgs.Empty);
                    Assert.Empty(op.Inesperadas);
                }
                // The main menu reloaded after the form closed, and the new entry is its last
                // button.
                Assert.Equal(" 5 - TESTE P5", Botoes(main).Last());
                // The new entry's code is read back for the alter and delete steps.
                int codigo = Convert.ToInt32(db.Scalar("select cd_menu from sistema.tb_menu where nm_menu = 'TESTE P5' and tp_modulo_sistema = 5"));

                // Alter: loaded by its code and renamed.
                using (var op = new Operador(Operador.Em<Market.Base.Forms.View.Menu.frmBaseCadastroMenu>(f =>
                       {
                           Operador.Esperar(() => estado(f) == "EmEspera");
                           var menu = new Menu { Codigo = codigo };
                           Operador.Chamar(f, "iniciaDado", menu);
                           // Loads the stored entry by the code set on the entity, which puts the
                           // form into Alterando.
                           Operador.Chamar(f, "CarregarDado");
                           Assert.Equal("Alterando", estado(f));
                           menu.Nome = "TESTE P5 ALTERADO";
                           gravar(f);
                           f.Close();
                       })))
                {
                    Operador.Chamar(main, "cadastroMenuToolStripMenuItem_Click", main, EventArgs.Empty);
                    Assert.Empty(op.Inesperadas);
                }
                Assert.Equal(" 5 - TESTE P5 ALTERADO", Botoes(main).Last());

                // Delete: confirmed; its delete script goes to the clipboard.
                using (var op = new Operador())
                {
                    op.Responder(Operador.Em<Market.Base.Forms.View.Menu.frmBaseCadastroMenu>(f =>
                    {
                        Operador.Esperar(() => estado(f) == "EmEspera");
                        Operador.Chamar(f, "iniciaDado", new Menu { Codigo = codigo });
                        Operador.Chamar(f, "CarregarDado");
                        // Excluir is called with a null argument and returns true on success; the
                        // two MessageBoxSim answers queued next confirm its two questions.
                        Assert.True((bool)Operador.Chamar(f, "Excluir", new object[] { null }));
                        f.Close();
                    }), op.MessageBoxSim(), op.MessageBoxSim());
                    Operador.Chamar(main, "cadastroMenuToolStripMenuItem_Click", main, EventArgs.Empty);
                    Assert.Empty(op.Inesperadas);
                }
                // The row is gone from tb_menu.
                Assert.Equal(0L, Convert.ToInt64(db.Scalar("select count(*) from sistema.tb_menu where cd_menu = " + codigo)));
                // The delete script copied to the clipboard names the entry's code.
                Assert.Contains(codigo.ToString(), Clipboard.GetText());
                // With the entry gone, the top level is back to four buttons.
                Assert.Equal(4, Botoes(main).Length);
            }
            finally
            {
                // The main window leaves the upkeep windows it opened undisposed.
                abertos.ForEach(f => f.Dispose());
                main.Dispose();
                // Deletes any row named TESTE P5 or TESTE P5 ALTERADO left behind when a step
                // failed before the delete.
                db.Connection.ExecuteNonQuery("delete from sistema.tb_menu where nm_menu like 'TESTE P5%'");
            }
        }
    }
}
