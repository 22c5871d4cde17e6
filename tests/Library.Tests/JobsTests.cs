/*
 * Drives the library's jobs end to end against the test database. Each test opens real screens or
 * business classes, works them as a user would, then reads the stored rows back through the
 * fixture to check them. Every screen goes through Nova, so the class's Dispose frees it after the
 * test. Abrir, Gravar, IncluirDetalhe and the two Consultar overloads hold the show, activate,
 * press and wait sequence that the record and search screens need. A Respostas instance per test
 * collects the messages the screens raise, and many tests end by asserting that none is left.
 * Tests that change static connection settings or the thread's culture put them back in finally
 * blocks.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Market.Base.Forms.Componentes.SELRANEXCheckedComboBox;
using Market.Base.Forms.Componentes.SELRANEXGrid;
using Market.Base.Forms.Controller;
using Market.Base.Forms.Model.Entity;
using Market.Base.Forms.View;
using Market.Base.Forms.View.Acesso;
using Market.Base.Forms.View.Grid;
using Market.Base.Forms.View.Menu;
using Market.Base.Forms.View.Persistence;
using Market.Base.Forms.View.UserControls.Filtro;
using Market.Base.Forms.View.UserControls.Detalhe;
using Market.Base.Forms.View.UserControls.Grid;
using Market.Lib.Forms.Functions.Printer;
using Market.Lib.Forms.Search.Sistema;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.SGDB;
using Market.Lib.Persistence.Log;
using Market.Lib.Persistence.XML;
using Market.Model.Business.Entity.Sistema.Acesso;
using Market.Model.Entity;
using Market.Model.Entity.Patrimonial;
using Market.Model.Entity.Patrimonial.Bem;
using Market.Model.Entity.Sistema;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Lookup;
using Market.Model.Lookup.Cadastro.Loja;
using Market.Model.Lookup.Contabilidade.Cadastro;
using Market.Model.Lookup.Fiscal.Cadastro;
using Market.Model.Lookup.Patrimonial;
using Market.Model.Lookup.Sistema.Acesso;
using Market.Model.Lookup.WMS.Cadastro;
using Market.Model.Report;
using Market.Model.Search;
using Market.Model.Search.Patrimonial.Bem;
using Market.Model.Search.Estoque.Entrada;
using Market.Model.Search.Sistema.Acesso;
using Market.Model.Search.WMS.Cadastro;
using Microsoft.Reporting.WinForms;
using PrimitiveLibrary.Function;
using Xunit;

namespace PelneVex.Tests.Library
{
    /// <summary>
    /// Jobs D1-D10 of the libraries (shared/jobs.md), one test each, through the libraries' own
    /// screens and classes the way a host program joins them (examples/MarketDesktopExample).
    /// D9 (persistence engine) is covered by Core.Tests.
    /// </summary>
    [Collection("LibraryDb")]
    public class JobsTests : IDisposable
    {
        /// <summary>
        /// The fixture handed in by the LibraryDb collection. The tests read stored rows back
        /// through its Scalar, Contar and Connection, and D6 takes its data folder from it.
        /// </summary>
        private readonly LibraryDbFixture db;
        /// <summary>
        /// Every form passed to Nova, in the order given. Dispose walks this list once at the end
        /// of each test.
        /// </summary>
        private readonly List<Form> telas = new List<Form>();

        /// <summary>
        /// xUnit builds a new instance of the class for each test, so telas starts empty every time
        /// while the fixture is shared across the collection.
        /// </summary>
        public JobsTests(LibraryDbFixture db)
        {
            this.db = db;
        }

        /// <summary>
        /// Every screen a test opens is disposed after it on the UI thread: a 005 control left to
        /// the finalizer crashes Mono's AppDomain unload (MTextBox.Dispose(false)).
        /// </summary>
        private T Nova<T>(T tela) where T : Form
        {
            // The form is registered before it is returned, so callers can wrap a constructor
            // inline, as in Nova(new frmCadastroUsuario()). The form is still freed when the test
            // fails before closing it.
            telas.Add(tela);
            return tela;
        }

        /// <summary>
        /// Runs after each test, whether it passed or failed. The IsDisposed check skips forms a
        /// test already closed and disposed itself, as WinForms does when a shown modeless form is
        /// closed.
        /// </summary>
        public void Dispose()
        {
            foreach (Form tela in telas)
                if (!tela.IsDisposed)
                    tela.Dispose();
        }

        /// <summary>
        /// Builds a lookup of type T already pointed at codigo, for entity properties that take a
        /// lookup rather than a raw key. The new() constraint needs a public parameterless
        /// constructor.
        /// </summary>
        private static T Lookup<T>(object codigo) where T : BaseLookup, new()
        {
            // A new lookup per call, so two properties given the same code never share one
            // instance.
            var lookup = new T();
            lookup.SetLookup(codigo);
            return lookup;
        }

        /// <summary>
        /// Shows a record screen and waits until its first activation set the state. Xvfb has no
        /// window manager, so no window is ever activated: the user's click on it is stood in for.
        /// </summary>
        private static void Abrir(frmBaseCadastro frm, EstadoCadastro estado)
        {
            // The form is shown first so that its handle and controls exist before its activation
            // handler is invoked by name. That handler is what moves the screen into the state
            // polled below.
            frm.Show();
            Respostas.Chamar(frm, "OnActivated", EventArgs.Empty);
            // Polls the private estadoCadastro field until it reaches the expected state:
            // Inserindo after SetDadoInclusao, Alterando after SetDadoAlteracao. The text names
            // the screen and the state if the wait times out.
            Respostas.Esperar(() => Respostas.Campo<EstadoCadastro>(frm, "estadoCadastro") == estado, frm.GetType().Name + " em " + estado);
            // The detail tabs are prepared just after (depoisDePrepararInsercao/Alteracao).
            if (frm is frmBaseCadastroMestreDetalhe)
                Respostas.Esperar(() => Respostas.Campo<TabControl>(frm, "tbcDetalhe").Enabled, frm.GetType().Name + " detalhes");
        }

        /// <summary>Presses Gravar; a screen opened for a single record closes after saving.</summary>
        private static void Gravar(frmBaseCadastro frm, Respostas r)
        {
            // PerformClick raises the click as a user would. The save finishes later, so the wait
            // below, not this call, marks the end of the save.
            frm.btnGravar.PerformClick();
            // The save counts as done once the screen is disposed or hidden. The collected
            // messages go into the timeout text, so a failed wait shows what the screen said.
            Respostas.Esperar(() => frm.IsDisposed || !frm.Visible, frm.GetType().Name + " gravar (mensagens: " + string.Join(" | ", r.Mensagens) + ")");
        }

        [Fact]
        public void D1_Usuario_com_grupos_depositos_e_areas_incluido_e_alterado()
        {
            // The hash is the value that SenhaIgual("senha") must match for this login at the end
            // of the test, so changing the login or the hashed text breaks that check. Sistema is
            // false both here and on the UsuarioLogado below, so both describe the same user.
            var usuario = new Usuario { Nome = "TLIB USUÁRIO", Login = "TLIBUSU1", Senha = MD5Utils.GerarMD5("TLIBUSU1#SENHA#MD5").ToUpper(), Sistema = false };
            // Store 1 is the user's store.
            usuario.Loja = Lookup<LookupCdLoja>(1);
            // Each detail row points at its header, as the detail screens set it (ObjCabecalho).
            // No group yet: the group is added below through the group tab's own screen.
            var dep1 = new UsuarioDeposito { Usuario = usuario, Deposito = Lookup<LookupDeposito>(1) };
            // Two depots, 1 and 801, so the alteration can drop one and leave a count of 1.
            var dep801 = new UsuarioDeposito { Usuario = usuario, Deposito = Lookup<LookupDeposito>(801) };
            usuario.Depositos = new List<UsuarioDeposito> { dep1, dep801 };
            // The storage area sits in depot 801, the depot later taken from the user. Only the
            // insert checks the area row.
            var area = new UsuarioAreaArmazenamento { Usuario = usuario, Deposito = Lookup<LookupDeposito>(801), AreaArmazenamento = Lookup<LookupAreaArmazenamento>(801) };
            // The whole graph (user, depots, area) goes to the screen at once, so one Gravar
            // stores all of it.
            usuario.AreasArmazenamento = new List<UsuarioAreaArmazenamento> { area };

            // One collector of messages for the whole test. The final Assert.Empty covers the
            // insert, the detail save, the alteration and the reload.
            using (var r = new Respostas())
            {
                // Insert through the record screen.
                var frm = Nova(new frmCadastroUsuario());
                // Each record screen here gets its menu form loaded before its data is set and
                // before Abrir.
                frm.CarregarMenuFormPadrao();
                frm.SetDadoInclusao(usuario);
                Abrir(frm, EstadoCadastro.Inserindo);
                Gravar(frm, r);
                // The code is read back by login because the insert assigns it. Every later query
                // filters by it.
                int cd = Convert.ToInt32(db.Scalar("select cd_usuario from sistema.tb_sys_usuario where ds_login = 'TLIBUSU1'"));
                // One row for each depot in the list, 1 and 801.
                Assert.Equal(2L, db.Contar("select 1 from wms.tb_usuario_deposito where cd_usuario = " + cd));
                Assert.Equal(1L, db.Contar("select 1 from wms.tb_usuario_area_armazenamento where cd_usuario = " + cd + " and cd_area_armazenamento = 801"));

                // Alter through the record screen: the stored user is loaded, renamed and loses depot 801.
                frm = Nova(new frmCadastroUsuario());
                // A second screen for the same user, opened for alteration with only the key. The
                // screen loads the stored user itself.
                frm.CarregarMenuFormPadrao();
                frm.SetDadoAlteracao(new Usuario { Codigo = cd });
                Abrir(frm, EstadoCadastro.Alterando);
                // GetDado returns the object the screen edits. Changes made to it below are what
                // the next Gravar on this screen saves.
                var carregado = (Usuario)frm.GetDado();
                Assert.Equal("TLIB USUÁRIO", carregado.Nome);
                // Both depots come back from the database, confirming that the insert stored the
                // details.
                Assert.Equal(2, carregado.Depositos.Count);

                // The group tab's detail screen (frmCadastroUsuarioGrupoSistema) saves the row at
                // once and hands it to the tab's grid (the user had no group: a null list).
                var ucGrupos = Respostas.Campo<ucDetalheCadastro>(frm, "ucDetalheCadastroGrupos");
                // The group tab's control is read from its private field by name. The lambda fills
                // the new row with group 801, and the detail screen saves that row on its own,
                // before any Gravar on the user screen.
                IncluirDetalhe(ucGrupos, new frmCadastroUsuarioGrupoSistema(), d => ((UsuarioGrupoSistema)d).Grupo = Lookup<LookupGrupoSistema>(801), r);
                Assert.Equal(1L, db.Contar("select 1 from sistema.tb_usuario_grupo where cd_usuario = " + cd + " and cd_grupo = 801"));
                // The tab's binding source now holds that single row, which shows that the detail
                // screen handed the row back to the tab.
                Assert.Equal(801, ((UsuarioGrupoSistema)Assert.Single(ucGrupos.bdsDetalhe.Cast<object>())).Grupo.Codigo);

                carregado.Nome = "TLIB USUÁRIO ALTERADO";
                // Removes only the depot-801 entry and keeps depot 1. The next Gravar must delete
                // the detail row that is no longer in the list.
                carregado.Depositos.RemoveAll(d => d.Deposito.Codigo == 801);
                // Saves the rename and the depot removal in one Gravar on the screen that stayed
                // open during the tab's save.
                Gravar(frm, r);
                Assert.Equal("TLIB USUÁRIO ALTERADO", db.Scalar("select nm_usuario from sistema.tb_sys_usuario where cd_usuario = " + cd));
                // Only depot 1 is left for the user.
                Assert.Equal(1L, db.Contar("select 1 from wms.tb_usuario_deposito where cd_usuario = " + cd));

                // Reloaded: the group and the one depot left.
                frm = Nova(new frmCadastroUsuario());
                // A third screen rereads the stored user, to confirm both the group saved through
                // the tab and the depot list after the removal.
                frm.CarregarMenuFormPadrao();
                frm.SetDadoAlteracao(new Usuario { Codigo = cd });
                Abrir(frm, EstadoCadastro.Alterando);
                carregado = (Usuario)frm.GetDado();
                Assert.Equal(801, Assert.Single(carregado.Grupos).Grupo.Codigo);
                Assert.Equal(1, Assert.Single(carregado.Depositos).Deposito.Codigo);
                // Cancelar leaves the reloaded user as it was; nothing is saved here.
                frm.btnCancelar.PerformClick();

                // The new user logs in the way the logins do (004 Usuario.SenhaIgual).
                var logado = new UsuarioLogado { Login = "TLIBUSU1", Sistema = false };
                // Loaded by login rather than by code. Load must find the user just created, and
                // the password comparisons below run against its stored hash.
                Assert.True(BaseDadoHelper.Load(logado, false));
                Assert.True(logado.SenhaIgual("senha"));
                // A wrong password must not match, so the check does not pass every input.
                Assert.False(logado.SenhaIgual("outra"));

                Assert.Empty(r.Mensagens);
            }
        }

        [Fact]
        public void D1_Gravacao_recusada_pela_tela_mostra_o_motivo()
        {
            // The menu upkeep refuses, in its antesDeGravar, any base but the central one.
            string central = DBConnection.Value.StrConnectionCenter;
            // Points the central connection at a database other than the test one. The current
            // base then no longer counts as central, and the menu screen's own check refuses the
            // save.
            DBConnection.Value.StrConnectionCenter = "Server=127.0.0.1;Port=5432;Database=central;User Id=postgres;";
            // The original value, saved just before, is restored in finally even when an assert
            // fails.
            try
            {
                using (var r = new Respostas())
                {
                    var frm = Nova(new frmBaseCadastroMenu());
                    frm.CarregarMenuFormPadrao();
                    // Fields are filled in so that the one expected message is the central-base
                    // refusal asserted below.
                    frm.SetDadoInclusao(new Market.Model.Entity.Sistema.Menu { Nome = "TLIB MENU", NomeReduzidoFavorito = "TLIB MENU", Form = "-", LinkHelp = "-", Ordem = 50 });
                    Abrir(frm, EstadoCadastro.Inserindo);
                    // Gravar() is not used here: the screen stays open after a refusal, so waiting
                    // for it to close or hide would time out.
                    frm.btnGravar.PerformClick();
                    // The wait ends once a message has arrived and Gravar is enabled again, which
                    // means the screen is back to editing after the refused save.
                    Respostas.Esperar(() => r.Mensagens.Count > 0 && frm.btnGravar.Enabled, "gravação recusada");
                    // Assert.Single also proves that the refusal is the only message.
                    Assert.Contains("Os menus só podem ser alterados na base central", Assert.Single(r.Mensagens));
                }
            }
            finally { DBConnection.Value.StrConnectionCenter = central; }
        }

        [Fact]
        public void D2_Grupo_incluido_com_permissao_e_membro_e_excluido()
        {
            using (var r = new Respostas())
            {
                var frm = Nova(new frmCadastroGrupoSistema());
                frm.CarregarMenuFormPadrao();
                frm.SetDadoInclusao(new GrupoSistema { Nome = "TLIB GRUPO NOVO" });
                Abrir(frm, EstadoCadastro.Inserindo);
                Gravar(frm, r);
                // The new group's code, read by its test name, which no other group uses.
                int cd = Convert.ToInt32(db.Scalar("select cd_grupo from sistema.tb_grupo where nm_grupo = 'TLIB GRUPO NOVO'"));

                // The permission tree of the saved group: checking "Consultar" of TLIB MENU stores it.
                frm = Nova(new frmCadastroGrupoSistema());
                // Reopened for alteration so the permission tree is built for the stored group.
                frm.CarregarMenuFormPadrao();
                frm.SetDadoAlteracao(new GrupoSistema { Codigo = cd });
                Abrir(frm, EstadoCadastro.Alterando);
                // The tree lives inside the private ucPermissaoSistema control. Both fields are
                // read by name, so renaming either one breaks this test.
                var arvore = Respostas.Campo<TreeView>(Respostas.Campo<object>(frm, "ucPermissaoSistema"), "mTreeView");
                // The tree fills after activation, so the test waits until some node belongs to
                // menu 801 before searching it.
                Respostas.Esperar(() => Nos(arvore.Nodes).Any(n => n.Tag is MenuResumoPermissao m && m.CodigoMenuPai == 801), "árvore de permissões com o menu 801");
                // Nos walks every level of the tree, and Single requires exactly one Consultar
                // node for menu 801. A missing or duplicated node throws here.
                TreeNode consultar = Nos(arvore.Nodes).Single(n => n.Tag is MenuResumoPermissao m && m.CodigoMenuPai == 801 && m.Permissao == PermissaoMenu.Consultar);
                Assert.False(consultar.Checked);
                // Checking the node stores the permission at once: the count below runs with no
                // Gravar in between.
                consultar.Checked = true;
                Assert.Equal(1L, db.Contar("select 1 from sistema.tb_grupo_permissao where cd_grupo = " + cd + " and cd_menu = 801 and tp_permissao = 3"));

                // The users tab's detail screen (frmCadastroGrupoSistemaUsuario) saves the member.
                var ucUsuarios = Respostas.Campo<ucDetalheCadastro>(frm, "ucDetalheCadastroUsuarios");
                // User 1 becomes a member. As with D1's group tab, the detail screen saves the row
                // itself.
                IncluirDetalhe(ucUsuarios, new frmCadastroGrupoSistemaUsuario(), d => ((GrupoSistemaUsuario)d).Usuario = Lookup<LookupUsuario>(1), r);
                Assert.Equal(1L, db.Contar("select 1 from sistema.tb_usuario_grupo where cd_grupo = " + cd + " and cd_usuario = 1"));
                Assert.Single(ucUsuarios.bdsDetalhe.Cast<object>());
                // Closed so that the next screen loads the group fresh from the database.
                frm.Close();

                // Reloaded: the member and the checked permission; unchecking removes it.
                frm = Nova(new frmCadastroGrupoSistema());
                frm.CarregarMenuFormPadrao();
                frm.SetDadoAlteracao(new GrupoSistema { Codigo = cd });
                Abrir(frm, EstadoCadastro.Alterando);
                // The reloaded group lists the one member that was added, user 1.
                Assert.Equal(1, Assert.Single(((GrupoSistema)frm.GetDado()).Usuarios).CdUsuario);
                arvore = Respostas.Campo<TreeView>(Respostas.Campo<object>(frm, "ucPermissaoSistema"), "mTreeView");
                Respostas.Esperar(() => Nos(arvore.Nodes).Any(n => n.Tag is MenuResumoPermissao m && m.CodigoMenuPai == 801), "árvore recarregada");
                consultar = Nos(arvore.Nodes).Single(n => n.Tag is MenuResumoPermissao m && m.CodigoMenuPai == 801 && m.Permissao == PermissaoMenu.Consultar);
                // The permission stored by checking the node comes back into the tree as checked.
                Assert.True(consultar.Checked);
                // Unchecking deletes the row at once. The count below covers every permission of
                // the group, so any leftover row fails it.
                consultar.Checked = false;
                Assert.Equal(0L, db.Contar("select 1 from sistema.tb_grupo_permissao where cd_grupo = " + cd));

                // Excluir, confirmed: the group goes with its member.
                Respostas.Campo<Button>(frm, "btnExcluir").PerformClick();
                // These counts run right after the click with no wait, so the deletion,
                // confirmation included, completes inside the click.
                Assert.Equal(0L, db.Contar("select 1 from sistema.tb_grupo where cd_grupo = " + cd));
                // Membership rows go with the group: no member row is left for its code.
                Assert.Equal(0L, db.Contar("select 1 from sistema.tb_usuario_grupo where cd_grupo = " + cd));
                frm.Close();
                // The confirmation question is the only message of the whole test.
                Assert.Equal("Excluir o registro Grupo?", Assert.Single(r.Mensagens));
            }
        }

        /// <summary>
        /// A detail tab's Novo, as ucDetalheCadastro.inserir does it but shown modeless: the detail
        /// screen gets the tab's source and header, saves the filled row and is cancelled.
        /// </summary>
        private void IncluirDetalhe(ucDetalheCadastro uc, frmBaseCadastro det, Action<IBaseDado> preencher, Respostas r)
        {
            // Registered for disposal like every other screen, even though Abrir does not open it.
            Nova(det);
            // These settings must be in place before Show, because the activation below starts the
            // insertion with them. FormularioDetalhe marks the screen as a tab's detail screen.
            det.FormularioDetalhe = true;
            det.DetalheBindingSource = uc.bdsDetalhe;
            // The header comes from the tab's private getObjCabecalho, invoked by name.
            det.ObjCabecalho = (IBaseDado)Respostas.Chamar(uc, "getObjCabecalho");
            det.CarregarMenuFormPadrao();
            det.Show();
            // The activation handler is invoked by name, as in Abrir, since no window is ever
            // activated by a window manager here.
            Respostas.Chamar(det, "OnActivated", EventArgs.Empty);
            Respostas.Esperar(() => Respostas.Campo<EstadoCadastro>(det, "estadoCadastro") == EstadoCadastro.Inserindo, det.GetType().Name + " em inclusão");
            // The header is set on the new row just after (tmrAposPrepInclusao).
            Respostas.Esperar(() => !Respostas.Campo<System.Windows.Forms.Timer>(det, "tmrAposPrepInclusao").Enabled, det.GetType().Name + " cabeçalho");
            // After the timer has stopped, the new row is the current item of the screen's main
            // binding source. The caller fills it directly through preencher.
            BindingSource bds = Respostas.Campo<BindingSource>(det, "bdsPrincipal");
            preencher((IBaseDado)bds.Current);
            // Makes the bound controls re-read the row, which was changed behind their backs.
            // false tells the binding source that only values changed, not the list's schema.
            bds.ResetBindings(false);
            // The click starts the save. The completion check comes from the wait above the assert
            // below.
            det.btnGravar.PerformClick();
            // The save ends on the UI thread (endThreadGravacao hands the row to the tab and enables Cancelar again).
            Respostas.Esperar(() => (det.ExistemAlteracoes && det.btnCancelar.Enabled) || r.Mensagens.Count > 0, det.GetType().Name + " gravar");
            // The wait also ends when a message arrives. Any message then fails the test here,
            // with its text shown.
            Assert.True(r.Mensagens.Count == 0, string.Join(" | ", r.Mensagens));
            // Cancelar is pressed only after the save has finished, so it cannot drop the row
            // before it is stored.
            det.btnCancelar.PerformClick();
        }

        /// <summary>
        /// Walks a tree depth first and yields each node before its children, so the LINQ searches
        /// in D2 see every level of the permission tree.
        /// </summary>
        private static IEnumerable<TreeNode> Nos(TreeNodeCollection nos)
        {
            foreach (TreeNode n in nos)
            {
                yield return n;
                // The recursion handles any depth, adding one nested iterator per level.
                foreach (TreeNode f in Nos(n.Nodes)) yield return f;
            }
        }

        /// <summary>
        /// The generic search screen on a query: Consultar pressed, until the search has run and the
        /// condition holds.
        /// </summary>
        private frmBaseConsulta Consultar(IBaseConsulta consulta, Respostas r, Func<bool> condicao)
        {
            // A fresh generic search screen for each call. The query is attached with
            // IniciaConsulta before the menu form is loaded and before Show.
            var frm = Nova(new frmBaseConsulta());
            frm.IniciaConsulta(consulta);
            frm.CarregarMenuFormPadrao();
            frm.Show();
            // The first search runs here, so callers receive a screen whose grid has already been
            // filled once.
            Consultar(frm, r, condicao);
            return frm;
        }

        /// <summary>Consultar pressed on an open search screen, until the search has run and the condition holds.</summary>
        private static void Consultar(frmBaseConsulta frm, Respostas r, Func<bool> condicao)
        {
            bool consultou = false;
            // The handler is added before the click so the event cannot fire unseen. Each call
            // adds its own handler with its own local flag, so a search from an earlier call does
            // not satisfy this one.
            Respostas.Campo<ucConsulta>(frm, "ucConsulta").SELRANEX_DepoisDeConsultar += (s, e) => consultou = true;
            Respostas.Campo<Button>(frm, "btnConsultar").PerformClick();
            // The condition is checked only after the search has reported that it is done. Even ()
            // => true therefore still waits for this search.
            Respostas.Esperar(() => consultou && condicao(), frm.Text + " (mensagens: " + string.Join(" | ", r.Mensagens) + ")");
        }

        /// <summary>The texts the grid shows in the column of the attribute, row by row.</summary>
        private static List<string> Coluna(DataGridView grid, string nomeColuna)
        {
            // FormattedValue is the text the grid shows, so lookup columns give names and numbers
            // come out as displayed. nomeColuna is the grid column's Name, and an unknown name
            // throws.
            return grid.Rows.Cast<DataGridViewRow>().Select(l => Convert.ToString(l.Cells[nomeColuna].FormattedValue)).ToList();
        }

        [Fact]
        public void D3_Consulta_generica_lista_os_filtros_filtra_pelo_texto_digitado_e_mostra_o_nome_do_lookup()
        {
            using (var r = new Respostas())
            {
                var consulta = new ConsultaUsuario();
                // () => true: the first search only has to finish, because the filter assertions
                // below do not depend on its rows.
                var frm = Consultar(consulta, r, () => true);
                // Every filter of the search is listed; the default and required ones are checked.
                var chb = Respostas.Campo<MCheckedComboBox>(frm, "chbFiltros");
                var itens = chb.Items.Cast<CCBoxItem>().ToList();
                // One list item per filter. GetFiltros(true) is asked for all of them, matching
                // what the list shows.
                Assert.Equal(consulta.GetFiltros(true).Count, itens.Count);
                // A filter is ticked exactly when it is a default or a required one. Any other
                // filter ticked, or one of those left unticked, fails.
                Assert.All(itens, i => Assert.Equal(((IBaseConsultaFiltro)i.ObjItem).Padrao || ((IBaseConsultaFiltro)i.ObjItem).Obrigatorio, chb.GetItemChecked(i)));

                // The user types in the text filter and searches again: only the matching user is listed.
                var texto = Respostas.Campo<FlowLayoutPanel>(frm, "flwFiltros").Controls.OfType<ucFiltroContem>().Single().txtPesquisa;
                // Single fails unless the screen holds exactly one contains-text filter control
                // for this query. WriteValue on the next line pushes the typed text into the
                // filter, since no focus change happens to do it.
                texto.Text = "ADMINISTRA";
                texto.DataBindings["Text"].WriteValue();
                var grid = Respostas.Campo<DataGridView>(Respostas.Campo<ucConsulta>(frm, "ucConsulta"), "gridConsulta");
                // Waits for a search that returns one row, the user whose login matches the typed
                // text.
                Consultar(frm, r, () => grid.Rows.Count == 1);
                Assert.Equal(new[] { "ADMIN" }, Coluna(grid, "gridColumnLogin"));
                // The lookup's description column shows the store's name, not its code.
                Assert.Equal(new[] { (string)db.Scalar("select nm_loja from cadastro.tb_loja where cd_loja = 1") }, Coluna(grid, "gridColumnDsLoja"));
                // Exported to CSV, that column holds the name too.
                string csv = Path.Combine(Path.GetTempPath(), "d3_usuarios.csv");
                // The file goes to the temp folder under a fixed name, so each run overwrites it.
                Respostas.Campo<ucConsulta>(frm, "ucConsulta").ExportarComo(ucConsulta.TipoExportacao.CSV, csv);
                string[] linhas = File.ReadAllLines(csv);
                // The column is found in the CSV header by the grid's header text, with ';' as the
                // separator, rather than by position.
                int dsLoja = Array.IndexOf(linhas[0].Split(';'), grid.Columns["gridColumnDsLoja"].HeaderText);
                Assert.Equal(Coluna(grid, "gridColumnDsLoja")[0], linhas[1].Split(';')[dsLoja]);
                // The export's success notice is expected and removed, so the final Assert.Empty
                // checks only the other messages.
                r.Mensagens.Remove(r.Mensagens.Single(m => m.StartsWith("CSV exportado com sucesso!")));
                frm.Close();
                Assert.Empty(r.Mensagens);
            }
        }

        [Fact]
        public void D3_Consulta_livre_consultada_de_novo_mantem_os_titulos()
        {
            using (var r = new Respostas())
            {
                // "Menus do sistema" is a free query: each result comes in a new table, and the grid makes new columns for it.
                var frm = Consultar(new ConsultaMenu(), r, () => true);
                // The grid is read once and kept, and its columns are checked after the second
                // search.
                var grid = Respostas.Campo<DataGridView>(Respostas.Campo<ucConsulta>(frm, "ucConsulta"), "gridConsulta");
                // The second search is the one under test: the columns made for its table must
                // still carry their titles.
                Consultar(frm, r, () => true);
                // The column is located by its bound field, nr_ordem. A header that lost its title
                // fails this comparison.
                Assert.Equal("Ordem", grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "nr_ordem").HeaderText);
                frm.Close();
                Assert.Empty(r.Mensagens);
            }
        }

        [Fact]
        public void D3_Consulta_de_celulas_lista_as_linhas_com_a_coluna_de_selecao()
        {
            using (var r = new Respostas())
            {
                var consulta = new ConsultaCelula();
                // The depot is set on the query before the screen opens, so the first search
                // already filters by it.
                consulta.Deposito.SetLookup(801);
                var frm = Consultar(consulta, r, () => true);
                var grid = Respostas.Campo<DataGridView>(Respostas.Campo<ucConsulta>(frm, "ucConsulta"), "gridConsulta");
                // The cell of depot 801 (library_test_data.sql), with its check box; a row is ticked and unticked.
                var celula = Assert.IsType<DataGridViewCheckBoxColumn>(grid.Columns["gridColumnSelecionado"]);
                // Exactly one row is expected for depot 801.
                DataGridViewRow linha = Assert.Single(grid.Rows.Cast<DataGridViewRow>());
                // Writing the cell value goes through the binding to the row's object, and
                // Selecionado follows both true and false.
                linha.Cells[celula.Index].Value = true;
                Assert.True(((ConsultaCelulaRetorno)linha.DataBoundItem).Selecionado);
                linha.Cells[celula.Index].Value = false;
                Assert.False(((ConsultaCelulaRetorno)linha.DataBoundItem).Selecionado);
                frm.Close();
                Assert.Empty(r.Mensagens);
            }
        }

        [Fact]
        public void D3_Consulta_de_entradas_pelo_produto_lista_so_as_que_o_tem()
        {
            using (var r = new Respostas())
            {
                var consulta = new ConsultaEntrada();
                var frm = Consultar(consulta, r, () => true);
                var grid = Respostas.Campo<DataGridView>(Respostas.Campo<ucConsulta>(frm, "ucConsulta"), "gridConsulta");
                // Evaluated anew at each call: it finds the column bound to cd_entrada and reads
                // its texts, so it still works after a search rebuilds the rows.
                Func<List<string>> entradas = () => Coluna(grid, grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "cd_entrada").Name);
                // With no product filter, receipt 802 is among those listed.
                Assert.Contains("802", entradas());
                // The user checks the Produto filter in the list, and its field shows; product 801 is typed in it.
                var chb = Respostas.Campo<MCheckedComboBox>(frm, "chbFiltros");
                // Ticks the filter by its list name. FindIndex gives -1 when the name is not
                // found, and SetItemChecked rejects that index.
                chb.SetItemChecked(chb.Items.Cast<CCBoxItem>().ToList().FindIndex(i => i.Name == "Produto"), true);
                // The dropdown's close handler adds the filter controls for the ticked items, so
                // it is invoked by name right after ticking.
                Respostas.Chamar(frm, "chbFiltros_DropDownClosed", chb, EventArgs.Empty);
                Assert.Single(Respostas.Campo<FlowLayoutPanel>(frm, "flwFiltros").Controls.OfType<ucFiltroLookup>());
                // The product code is set on the query's own filter object, which the next search
                // reads.
                consulta.Produto.SetLookup(801);
                // One row is expected: receipt 801 is the only one with product 801.
                Consultar(frm, r, () => grid.Rows.Count == 1);
                Assert.Equal(new[] { "801" }, entradas());
                // "Pendente para o cadastro do bem" ticked too: receipt 801 is not confirmed, so none is listed.
                chb.SetItemChecked(chb.Items.Cast<CCBoxItem>().ToList().FindIndex(i => i.Name == "Pendente para o cadastro do bem"), true);
                // Same steps for the pending filter: tick it by name, then run the close handler.
                Respostas.Chamar(frm, "chbFiltros_DropDownClosed", chb, EventArgs.Empty);
                // The flag is set directly on the query's filter object once its control has been
                // added.
                consulta.PendenteCadastroBem.Selecionado = true;
                // The two filters together leave no rows.
                Consultar(frm, r, () => grid.Rows.Count == 0);
                frm.Close();
                Assert.Empty(r.Mensagens);
            }
        }

        [Fact]
        public void D1_Consulta_de_usuarios_mostra_os_grupos_do_usuario_escolhido()
        {
            using (var r = new Respostas())
            {
                // The users screen holds two search controls: one for the users and one for the
                // chosen user's groups.
                var frm = Nova(new frmConsultaUsuario());
                frm.CarregarMenuFormPadrao();
                frm.Show();
                var grid = Respostas.Campo<DataGridView>(Respostas.Campo<ucConsulta>(frm, "ucConsulta"), "gridConsulta");
                var grupos = Respostas.Campo<DataGridView>(Respostas.Campo<ucConsulta>(frm, "ucConsultaGrupos"), "gridConsulta");
                // The first user (ADMIN) is in no group: its groups tab starts empty.
                Consultar(frm, r, () => grid.Rows.Count > 1 && grupos.Columns.Count > 0);
                // The wait ended once more than one user was listed and the groups grid had its
                // columns, meaning its first search had run for the first user.
                Assert.Equal("ADMIN", Coluna(grid, "gridColumnLogin")[0]);
                Assert.Empty(Coluna(grupos, "gridColumnNome"));

                // The user in group 801 (library_test_data.sql) is chosen: its group is listed with its name.
                DataGridViewRow linha = grid.Rows.Cast<DataGridViewRow>().Single(l => Convert.ToString(l.Cells["gridColumnLogin"].FormattedValue) == "TLIBGRUPO");
                // Setting CurrentCell moves the selection as a click would, and the groups control
                // then searches for that user.
                grid.CurrentCell = linha.Cells["gridColumnLogin"];
                // The groups search finishes later, so the test waits until the group's name
                // shows.
                Respostas.Esperar(() => Coluna(grupos, "gridColumnNome").Contains("TLIB GRUPO 801"), "grupos do usuário TLIBGRUPO");

                // Printed, the groups carry the chosen user as their header.
                string cabecalho = null;
                // Registered before the export, because printing opens the preview dialog. The
                // handler reads the header text from the document's private cabecalho field, then
                // closes the dialog so the export call can return.
                r.Em<PrintPreviewDialog>(d => { cabecalho = Respostas.Campo<MGridPrintTextStructure>(d.Document, "cabecalho").GetText(); d.Close(); });
                Respostas.Campo<ucConsulta>(frm, "ucConsultaGrupos").ExportarComo(ucConsulta.TipoExportacao.Impressao);
                // The header starts with the chosen user's code, 801, followed by a separator.
                Assert.StartsWith("Usuário:801 - ", cabecalho);
                frm.Close();
                Assert.Empty(r.Mensagens);
            }
        }

        [Fact]
        public void D3_Consulta_generica_mostra_os_usuarios()
        {
            using (var r = new Respostas())
            {
                var frm = Consultar(new ConsultaUsuario(), r, () => true);
                var uc = Respostas.Campo<ucConsulta>(frm, "ucConsulta");
                // The rows are read from the binding source behind the grid, typed as Usuario.
                var linhas = Respostas.Campo<BindingSource>(uc, "bdsConsulta").List.Cast<Usuario>().ToList();
                Assert.Contains(linhas, u => u.Login == "ADMIN");
                // The total the control reports equals the number of rows it holds.
                Assert.Equal(linhas.Count, uc.GetTotalLinhas());

                // Consultar pressed again while the search still runs: the rows come once.
                int consultas = 0;
                // Counts every search that finishes from here on.
                uc.SELRANEX_DepoisDeConsultar += (s, e) => consultas++;
                Respostas.Campo<Button>(frm, "btnConsultar").PerformClick();
                // A second click while the first search started by the click above is still
                // running.
                Respostas.Campo<Button>(frm, "btnConsultar").PerformClick();
                // Waits until at least one search has finished.
                Respostas.Esperar(() => consultas > 0, "consulta repetida");
                // About half a second of pumped messages (25 rounds of 20 ms), so a second search
                // started late would also have finished before the count below.
                for (int i = 0; i < 25; i++) { Application.DoEvents(); Thread.Sleep(20); }
                // The row count must equal the first search's count, so a doubled load fails.
                Assert.Equal(linhas.Count, Respostas.Campo<BindingSource>(uc, "bdsConsulta").Count);
                frm.Close();
                Assert.Empty(r.Mensagens);
            }
        }

        /// <summary>
        /// The same query, but with SQL the database rejects.
        /// </summary>
        private class ConsultaUsuarioQueFalha : ConsultaUsuario
        {
            public override string GetSQL()
            {
                // The filter divides by zero, so the database raises an error when the search
                // runs.
                return "select * from sistema.tb_sys_usuario where cd_usuario = 1 / 0";
            }
        }

        [Fact]
        public void D3_Consulta_que_falha_mostra_o_erro_e_tira_o_aguarde()
        {
            using (var r = new Respostas())
            {
                var frm = Nova(new frmBaseConsulta());
                frm.IniciaConsulta(new ConsultaUsuarioQueFalha());
                frm.CarregarMenuFormPadrao();
                frm.Show();
                // The waiting panel is a private control of ucConsulta, read by name before the
                // click.
                var aguarde = Respostas.Campo<Control>(Respostas.Campo<ucConsulta>(frm, "ucConsulta"), "ucAguardeProcesso");
                Respostas.Campo<Button>(frm, "btnConsultar").PerformClick();
                // Both must hold together: the error was reported once, and the waiting panel is
                // hidden again.
                Respostas.Esperar(() => r.Mensagens.Count == 1 && !aguarde.Visible, "aguarde oculto após o erro");
                frm.Close();
                // The message shown begins with the screen's fixed error text.
                Assert.StartsWith("Erro durante consulta.", r.Mensagens.Single());
            }
        }

        [Fact]
        public void D3_Padrao_da_consulta_gravado_e_listado()
        {
            using (var r = new Respostas())
            {
                var frm = Consultar(new ConsultaUsuario(), r, () => true);
                var uc = Respostas.Campo<ucConsulta>(frm, "ucConsulta");
                // The number of visible columns. The saved layout must store one item per column.
                int colunas = Respostas.Campo<DataGridView>(uc, "gridConsulta").Columns.Cast<DataGridViewColumn>().Count(c => c.Visible);

                // "Novo padrão": the user names the layout and saves it.
                r.Em<frmCadastroPadraoConsulta>(f =>
                {
                    // The layout screen is registered for disposal, activated by hand, named and
                    // saved inside the handler given to Em. Em gets this handler before
                    // NovoPadraoConsulta opens the screen.
                    Nova(f);
                    Respostas.Chamar(f, "OnActivated", EventArgs.Empty);
                    var nome = Respostas.Campo<Control>(f, "nomeMTextBox");
                    nome.Text = "TLIB PADRÃO";
                    // WriteValue puts the text into the bound field, since no focus change does
                    // it.
                    nome.DataBindings["Text"].WriteValue();
                    f.btnGravar.PerformClick();
                });
                // Opens the layout screen that the Em handler above fills in and saves.
                uc.NovoPadraoConsulta();

                // The layout is stored for user 1 and the screen's menu, under the name typed in
                // the handler.
                object cd = db.Scalar("select cd_padrao_consulta from sistema.tb_padrao_consulta where nm_padrao = 'TLIB PADRÃO' and cd_usuario = 1 and cd_menu = " + frm.MenuForm.Codigo);
                Assert.NotNull(cd);
                Assert.Equal(colunas, db.Contar("select 1 from sistema.tb_padrao_consulta_item where cd_padrao_consulta = " + cd));
                // The new layout also appears in the control's layouts menu.
                Assert.Contains(Respostas.Campo<ToolStripDropDownItem>(uc, "tspPadroes").DropDownItems.Cast<ToolStripItem>(), i => i.Text == "TLIB PADRÃO");
                frm.Close();
                Assert.Empty(r.Mensagens);
            }
        }

        [Fact]
        public void D4_Favorito_incluido_para_o_usuario()
        {
            var menu = new Market.Model.Entity.Sistema.Menu { Codigo = 801 };
            // Menu 801 of the test data is loaded in full before it is given to the favourite
            // screen.
            Assert.True(BaseDadoHelper.Load(menu));
            using (var r = new Respostas())
            {
                var frm = Nova(new frmBaseCadastroFavorito());
                // Arguments in order: the menu, the logged user, the groups offered, the chosen
                // group and the colour.
                frm.SetMenu(menu, UsuarioLogado.Value, new List<string> { "TLIB FAVORITOS" }, "TLIB FAVORITOS", TipoCorFavorito.Amarelo);
                Abrir(frm, EstadoCadastro.Inserindo);
                Gravar(frm, r);
                Assert.Empty(r.Mensagens);
            }
            // The colour is stored as the enum's integer value.
            Assert.Equal((int)TipoCorFavorito.Amarelo, Convert.ToInt32(db.Scalar("select tp_cor from sistema.tb_menu_favorito where cd_usuario = 1 and cd_menu = 801 and nm_grupo = 'TLIB FAVORITOS'")));
        }

        [Fact]
        public void D5_Log_de_SQL_mostra_os_comandos_do_motor()
        {
            // The SQL log screen. The check at the end shows that closing it turns logging off.
            var frm = Nova(new frmSQLLog());
            frm.Show();
            // Lets the screen finish showing before any statement runs.
            Application.DoEvents();
            var log = Respostas.Campo<RichTextBox>(frm, "rtbLog");
            // Enough statements for the box to scroll.
            for (int i = 0; i < 30; i++)
                Assert.True(BaseDadoHelper.Load(new Usuario { Codigo = 1 }));
            // Each load of user 1 runs SQL on tb_sys_usuario, and that SQL must have reached the
            // box.
            Assert.Contains("tb_sys_usuario", log.Text);

            // The generic search runs its SQL on a worker thread of its own.
            using (var r = new Respostas())
                Consultar(new ConsultaGrupoSistema(), r, () => log.Text.Contains("tb_grupo")).Close();
            // The search screen was closed once its worker thread's SQL on tb_grupo had shown up
            // in the log. Closing the log screen now ends the logging checked below.
            frm.Close();
            Application.DoEvents();
            // No log is left on after the screen has closed.
            Assert.False(LogManager.Enabled);
        }

        [Fact]
        public void D6_Configuracao_da_base_gravada_e_lida_de_volta()
        {
            // A value the screen must show when it opens, which proves that it reads the current
            // setting.
            DBConnection.DBServer = "servidor-antigo";
            var frm = Nova(new frmBaseConfiguracaoDB());
            try
            {
                using (var r = new Respostas())
                {
                    frm.Show();
                    Application.DoEvents();
                    // The server box starts with the value set above.
                    Assert.Equal("servidor-antigo", Respostas.Campo<Control>(frm, "txtServidor").Text);
                    Respostas.Campo<Control>(frm, "txtServidor").Text = "127.0.0.1";
                    Respostas.Campo<Control>(frm, "txtBase").Text = TestDb.Database;
                    Respostas.Campo<Control>(frm, "txtPorta").Text = TestDb.Port;
                    // Gravar writes the setting file and closes or hides the screen, which the
                    // wait below checks.
                    Respostas.Campo<Button>(frm, "btnGravar").PerformClick();
                    Respostas.Esperar(() => frm.IsDisposed || !frm.Visible, "configuração gravada");
                    Assert.Empty(r.Mensagens);
                }
                // The file lives under the fixture's data folder.
                Assert.StartsWith(db.PastaDados, DBConfig.GetFile());
                // The file is read back with the XML serializer, and each field is compared with
                // what was typed.
                DBConfig lido = XMLSerializer.Deserialize<DBConfig>(DBConfig.GetFile());
                Assert.Equal("127.0.0.1", lido.Server);
                Assert.Equal(TestDb.Database, lido.Database);
                Assert.Equal(TestDb.Port, lido.Port);
            }
            finally
            {
                // The static server, base and port are put back and the default connection is
                // rebuilt, so later tests reach the test database whatever this test left.
                DBConnection.DBServer = "127.0.0.1";
                DBConnection.DBDataBase = TestDb.Database;
                DBConnection.DBPort = TestDb.Port;
                DBConnection.Value.ResetDefaultConnection();
            }
        }

        /// <summary>
        /// A minimal report source: no filters, an empty full-filter text, the default connection,
        /// and rows loaded with the user search's SQL.
        /// </summary>
        private class RelatorioUsuarios : IBaseReport
        {
            public string DescricaoConteudo() { return "TLIB usuários"; }
            public List<IBaseConsultaFiltro> GetFiltros(bool todos) { return new List<IBaseConsultaFiltro>(); }
            public string GetFiltroCompleto() { return string.Empty; }
            public IConnection GetConnection() { return DBConnection.Value.DefaultConnection; }
            public List<T> LoadReport<T>(IConnection connection) where T : class, new()
            {
                // T comes from the form's loadReport call, and the user search's SQL supplies the
                // rows.
                return DatabaseLoader.LoadAll<T>(new ConsultaUsuario().GetSQL(), connection);
            }
        }

        private class frmRelatorioUsuarios : frmBaseRelatorio
        {
            /// <summary>
            /// Holds the rows that loadReport fills. processarRelatorio reads them back to build
            /// the parameter.
            /// </summary>
            private readonly BindingSource bdsUsuarios = new BindingSource();
            protected override IBaseReport criarInstanciaRelatorio() { return new RelatorioUsuarios(); }
            protected override void processarRelatorio()
            {
                loadReport<Usuario>(bdsUsuarios);
                // The report parameter Usuarios is every loaded login, joined by commas.
                setParametro("Usuarios", string.Join(",", bdsUsuarios.List.Cast<Usuario>().Select(u => u.Login)));
            }
        }

        private class frmRelatorioQueFalha : frmRelatorioUsuarios
        {
            protected override void processarRelatorio()
            {
                // The query fails on the report thread, and the test checks that the button comes
                // back anyway.
                DatabaseLoader.LoadAll<Usuario>("select * from sistema.tb_sys_usuario where cd_usuario = 1 / 0", DBConnection.Value.DefaultConnection);
            }
        }

        [Fact]
        public void D7_Relatorio_processado_no_visualizador()
        {
            using (var r = new Respostas())
            {
                var frm = Nova(new frmRelatorioUsuarios());
                frm.Show();
                Application.DoEvents();
                var processar = Respostas.Campo<Button>(frm, "btnProcessar");
                processar.PerformClick();
                var viewer = Respostas.Campo<ReportViewer>(frm, "reportViewer");
                // Done once the report has parameters and Processar is enabled again.
                Respostas.Esperar(() => viewer.LocalReport.GetParameters().Any() && processar.Enabled, "relatório processado");
                // The parameter's first value is split back into logins, and ADMIN must be among
                // them.
                Assert.Contains("ADMIN", viewer.LocalReport.GetParameters().Single(p => p.Name == "Usuarios").Values[0].Split(','));
                // The viewer ends in print layout.
                Assert.Equal(DisplayMode.PrintLayout, viewer.DisplayMode);
                frm.Close();
                Assert.Empty(r.Mensagens);
            }
        }

        [Fact]
        public void D7_Relatorio_cuja_consulta_falha_libera_o_botao()
        {
            using (var r = new Respostas())
            {
                var frm = Nova(new frmRelatorioQueFalha());
                frm.Show();
                Application.DoEvents();
                var processar = Respostas.Campo<Button>(frm, "btnProcessar");
                processar.PerformClick();
                // The report's worker thread, read from a private field after the click has
                // started it.
                var relatorio = Respostas.Campo<Thread>(frm, "objThreadReport");
                // Waits until that thread has ended and the button is enabled again.
                Respostas.Esperar(() => !relatorio.IsAlive && processar.Enabled, "botão liberado após o erro");
                frm.Close();
                // The failure reaches no message collected by Respostas.
                Assert.Empty(r.Mensagens);
            }
        }

        [Fact]
        public void D8_Etiqueta_PPLA_de_palete_enviada_a_impressora()
        {
            // The output file is the printer name plus .out, in the folder given by
            // PELNEVEX_DEVICE_DIR. When the variable is missing, Path.Combine throws.
            string arquivo = Path.Combine(Environment.GetEnvironmentVariable("PELNEVEX_DEVICE_DIR"), "TLIB-ETIQUETAS.out");
            // Deleted first so that the read below sees only this print.
            if (File.Exists(arquivo)) File.Delete(arquivo);

            // Pallet 123 with its bar code, sent to the printer whose output file is read below.
            MPrinter.WMS.ImprimirEtiquetaPaleteDeposito(new PrinterPalete { Codigo = 123, CdBarras = "4512" }, new PaleteParamsPrinter { Printer = "TLIB-ETIQUETAS" });

            // Pallet defaults: Altura 10 and Deslocamento 10 move every record 10 up and 10 right.
            Assert.Equal("\u0002L\rH10\rD11\r" +
                         "134500001500020PL:123\r" +
                         "1F66100001500400000000004512\r" +
                         "Q0001\rE\r\u0002f320\r",
                         File.ReadAllText(arquivo, System.Text.Encoding.GetEncoding("ISO-8859-1")));
        }

        [Fact]
        public void D10_Encerramento_patrimonial_so_aceita_o_mes_seguinte()
        {
            CultureInfo cultura = Thread.CurrentThread.CurrentCulture;
            // pt-BR for the length of the test. The old culture is put back in finally.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            try
            {
                // Month 1 closes for store 1.
                Assert.True(BaseDadoHelper.Insert(Encerramento(1, 2026)) > 0);
                // Month 3 right after month 1 skips month 2, so this insert must throw.
                Exception ex = Record.Exception(() => BaseDadoHelper.Insert(Encerramento(3, 2026)));
                Assert.NotNull(ex);
                // The business layer keeps the trigger's own message in Detail.
                string texto = ex.ToString() + " " + (ex as Market.Lib.MBaseException)?.Detail;
                // The message names month 2 as the required next month.
                Assert.True(texto.Contains("Próximo mês de encerramento das movimentações deve ser 2 do ano de 2026"), texto);
                // Month 2 is now accepted.
                Assert.True(BaseDadoHelper.Insert(Encerramento(2, 2026)) > 0);
                // Months 1 and 2 of that year are stored for store 1.
                Assert.Equal(2L, db.Contar("select 1 from patrimonial.tb_mes_mvto_patrimonial_encerrado where nr_loja = 1 and nr_ano = 2026"));
                // Another store's first closing does not follow store 1's months.
                var outraLoja = new EncerrarMvtoPatrimonial { Loja = Lookup<LookupNrLoja>(801), Mes = 12, Ano = 2025, Observacao = "TLIB" };
                // Store 801 closes month 12 of the year before without following store 1's
                // sequence, and the row is deleted again right after.
                Assert.True(BaseDadoHelper.Insert(outraLoja) > 0);
                Assert.True(BaseDadoHelper.Delete(outraLoja) > 0);

                // Deleting month 2 leaves only month 1.
                Assert.True(BaseDadoHelper.Delete(Encerramento(2, 2026)) > 0);
                Assert.Equal(1L, db.Contar("select 1 from patrimonial.tb_mes_mvto_patrimonial_encerrado where nr_loja = 1 and nr_ano = 2026"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = cultura;
            }
        }

        [Fact]
        public void D10_Inicio_do_WMS_da_loja_cria_seus_depositos_uma_vez()
        {
            // Store 801 (library_test_data.sql) has no depot yet: pending start, WMS not active.
            Assert.True(BusinessUsuarioLogado.PendenteIniciarSistemaWMS(801));
            Assert.False(BusinessUsuarioLogado.WMSLojaAtivo(801));
            Assert.Contains(BusinessUsuarioLogado.LojasDepositoPendenteIniciarWMS(), l => l.Numero == 801);

            Usuario admin = new Usuario { Codigo = 1 };
            // Starts WMS for store 801 as user 1.
            Assert.True(BusinessUsuarioLogado.IniciarSistemaWMS(admin, 801));
            Assert.False(BusinessUsuarioLogado.PendenteIniciarSistemaWMS(801));
            // After the start, the store is active and no longer pending.
            Assert.True(BusinessUsuarioLogado.WMSLojaAtivo(801));
            // Its depot and its exchange/damage depot, both open to the user.
            Assert.Equal(new[] { false, true }, db.Connection.ExecuteDataTable(
                "select d.is_troca_avaria from wms.tb_deposito d join wms.tb_usuario_deposito u on u.cd_deposito = d.cd_deposito and u.cd_usuario = 1 " +
                "where d.nr_loja = 801 order by d.is_troca_avaria").Rows.Cast<System.Data.DataRow>().Select(l => (bool)l[0]));

            // A second start for the same store must throw.
            Exception ex = Record.Exception(() => BusinessUsuarioLogado.IniciarSistemaWMS(admin, 801));
            // The text 'já foi iniciado' may sit in the exception text or in MBaseException's
            // Detail, so both are joined before the search.
            Assert.True(ex != null && (ex.ToString() + " " + (ex as Market.Lib.MBaseException)?.Detail).Contains("já foi iniciado"), ex?.ToString());
            // Still two depots: the refused start created none.
            Assert.Equal(2L, db.Contar("select 1 from wms.tb_deposito where nr_loja = 801"));

            // Activating a store marks it active without starting it.
            Assert.True(BusinessUsuarioLogado.AtivarWMSLoja(802));
            Assert.True(BusinessUsuarioLogado.WMSLojaAtivo(802));
            // Activation alone leaves the start pending.
            Assert.True(BusinessUsuarioLogado.PendenteIniciarSistemaWMS(802));
        }

        [Fact]
        public void D10_Bem_recebe_o_codigo_do_seu_produto_ativo_imobilizado()
        {
            var bem = new Bem { Nome = "TLIB TORNO", Tipo = TipoBem.Bem, Classificacao = ClassificacaoBem.BemIndividual, Funcao = "TLIB",
                                TaxaDepreciacaoFiscal = 10m, TaxaDepreciacaoSocietaria = 10m };
            // Department, then section, group and subgroup by their numbers within it, as typed on a screen.
            bem.Depto.SetLookup(801);
            // Department 801 was set just before. Section, group and subgroup number 1 are then
            // resolved within it.
            bem.Secao.SetLookup(1);
            bem.Grupo.SetLookup(1);
            bem.SubGrupo.SetLookup(1);
            // Subgroup number 1 of department 801 resolves to code 801.
            Assert.Equal(801, bem.SubGrupo.Codigo);
            bem.FiguraNCM = Lookup<LookupFiguraNCM>(801);
            bem.PlanoContaPatrimonial = Lookup<LookupPlanoContaPatrimonial>(801);
            bem.CentroCusto = Lookup<LookupCentroCusto>(801);

            // The insert also creates the asset's product, whose number becomes bem.Codigo.
            Assert.True(BaseDadoHelper.Insert(bem) > 0);
            // The asset's code is the number of the fixed-asset product made for it.
            Assert.Equal("TLIB TORNO:801:N", db.Scalar("select nm_produto || ':' || cd_depto_subgrupo || ':' || is_excluido from produto.tb_produto where nr_produto = " + bem.Codigo));
            // One asset row under that same code.
            Assert.Equal(1L, db.Contar("select 1 from patrimonial.tb_bem where cd_bem = " + bem.Codigo));

            bem.Nome = "TLIB TORNO CNC";
            // Renaming the asset renames its product.
            Assert.True(BaseDadoHelper.Update(bem) > 0);
            Assert.Equal("TLIB TORNO CNC", db.Scalar("select nm_produto_reduzido from produto.tb_produto where nr_produto = " + bem.Codigo));

            // Deleted: the product stays, excluded and isolated.
            Assert.True(BaseDadoHelper.Delete(bem) > 0);
            // Flags are stored as 'S' or 'N', and both excluded and isolated are set after the
            // delete.
            Assert.Equal("S:S", db.Scalar("select is_excluido || ':' || is_isolado from produto.tb_produto where nr_produto = " + bem.Codigo));
        }

        [Fact]
        public void D10_Encerramento_patrimonial_grava_depreciacoes_e_creditos_do_bem_e_a_exclusao_os_remove()
        {
            CultureInfo cultura = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            try
            {
                // Store 803's asset under control 801 and its March 2025 sales (library_test_data.sql).
                // EmTeste skips the month-sequence check.
                var encerramento = new EncerrarMvtoPatrimonial { Loja = Lookup<LookupNrLoja>(803), Mes = 3, Ano = 2025, Observacao = "TLIB", EmTeste = true };
                // This insert computes and stores the month's depreciation and credits. Fiscal:
                // (12000 - 960 - 240) × 12% / 12 = 108, leaving 10800 - 108 = 10692. Corporate:
                // (12000 - 960) × 20% / 12 × 20 / 31 = 118.709677, leaving 10921.290323.
                Assert.True(BaseDadoHelper.Insert(encerramento) > 0);

                // Filter shared by the three detail tables. ICMS trace: 0.75 / 48 = 0.015625, and
                // × 960 = 15 credited. The exempt factor 0.25 / 48 rounds to 0.00520833, so
                // 4.9999968 is not creditable, and 960 - 15 - 4.9999968 leaves 940.0000032. PIS
                // 1.65% of 108 = 1.782 becomes 1.78; COFINS 7.6% of 108 = 8.208 becomes 8.21.
                const string doBem = " where cd_bem_controle = 801 and nr_mes = 3 and nr_ano = 2025";
                // Fiscal: base 12000 - 960 ICMS credit - 240 residual, 12% a year, a whole month of 31 days;
                // corporate: base 12000 - 960, 20% a year, from the 11th: 20 of 31 days.
                Assert.Equal(new[] { 10800m, 108m, 10692m, 11040m, 118.709677m, 10921.290323m },
                             Valores("select vl_bc, vl_depreciacao, vl_depreciacao_restante from patrimonial.tb_bem_depreciacao" + doBem + " order by tp_depreciacao"));
                // ICMS instalment 1 of 48 on 960, 750 of 1000 sales taxed: fator round(1/48, 8) * 0.75, the exempt
                // 0.25 share not creditable.
                Assert.Equal(new[] { 1m, 0.015625m, 0.00520833m, 15m, 4.9999968m, 940.0000032m },
                             Valores("select nr_parcela, pr_fator, pr_fator_isento, vl_credito_icms_apropriar, vl_nao_creditavel, vl_credito_icms_restante from patrimonial.tb_bem_credito_icms" + doBem));
                // PIS 1.65% and COFINS 7.6% of the month's fiscal depreciation.
                Assert.Equal(new[] { 108m, 1.78m, 8.21m },
                             Valores("select vl_depreciacao, vl_pis, vl_cofins from patrimonial.tb_bem_credito_pis_cofins" + doBem));
                // The closing keeps the month's totals.
                Assert.Equal(new[] { 750m, 250m, 48m, 0.75m, 0.25m, 108m, 118.709677m, 960m, 960m, 15m, 1.78m, 8.21m, 0m },
                             Valores("select vl_saida_tributada, vl_saida_isenta, nr_fracao_mensal, pr_coeficiente, pr_coeficiente_isento, vl_depreciacao_fiscal, " +
                                     "vl_depreciacao_societaria, vl_credito_icms, vl_saldo_acumulado_bc_credito, vl_credito_icms_apropriar, vl_credito_pis, " +
                                     "vl_credito_cofins, vl_baixa_bem from patrimonial.tb_mes_mvto_patrimonial_encerrado where nr_loja = 803 and nr_mes = 3 and nr_ano = 2025"));

                // Deleting the closing removes what it stored for the month.
                Assert.True(BaseDadoHelper.Delete(new EncerrarMvtoPatrimonial { Loja = Lookup<LookupNrLoja>(803), Mes = 3, Ano = 2025 }) > 0);
                // A single count over the three detail tables and the closings of store 803; any
                // leftover row makes it non-zero.
                Assert.Equal(0L, db.Contar("select 1 from patrimonial.tb_bem_depreciacao" + doBem + " union all select 1 from patrimonial.tb_bem_credito_icms" + doBem +
                                           " union all select 1 from patrimonial.tb_bem_credito_pis_cofins" + doBem +
                                           " union all select 1 from patrimonial.tb_mes_mvto_patrimonial_encerrado where nr_loja = 803"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = cultura;
            }
        }

        [Fact]
        public void D10_Credito_PIS_COFINS_sobre_a_aquisicao_e_a_fracao_do_mes()
        {
            // The same asset with its PIS/COFINS credit on the acquisition value over its 12 months.
            db.Connection.ExecuteNonQuery("update patrimonial.tb_bem_controle set tp_calculo_base_credito = 1 where cd_bem_controle = 801");
            // The update above changes the asset's credit base for this test only. The finally
            // block sets it back to 0 after deleting the closing.
            try
            {
                // With that base the credit is taken on 12000 / 12 = 1000 a month: PIS 1.65% gives
                // 16.5 and COFINS 7.6% gives 76, on instalment 1.
                Assert.True(BaseDadoHelper.Insert(new EncerrarMvtoPatrimonial { Loja = Lookup<LookupNrLoja>(803), Mes = 3, Ano = 2025, Observacao = "TLIB", EmTeste = true }) > 0);
                // PIS 1.65% and COFINS 7.6% of 12000 / 12.
                Assert.Equal(new[] { 1m, 16.5m, 76m },
                             Valores("select nr_parcela, vl_pis, vl_cofins from patrimonial.tb_bem_credito_pis_cofins where cd_bem_controle = 801 and nr_mes = 3 and nr_ano = 2025"));
            }
            finally
            {
                // The closing is deleted whether the asserts passed or not, before the base is
                // reset.
                BaseDadoHelper.Delete(new EncerrarMvtoPatrimonial { Loja = Lookup<LookupNrLoja>(803), Mes = 3, Ano = 2025 });
                db.Connection.ExecuteNonQuery("update patrimonial.tb_bem_controle set tp_calculo_base_credito = 0 where cd_bem_controle = 801");
            }
        }

        [Fact]
        public void D10_Consultas_de_depreciacao_e_creditos_listam_o_mes_encerrado_em_cada_tipo()
        {
            CultureInfo cultura = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            // The month is closed once for all three queries, with the culture already set to
            // pt-BR.
            Assert.True(BaseDadoHelper.Insert(new EncerrarMvtoPatrimonial { Loja = Lookup<LookupNrLoja>(803), Mes = 3, Ano = 2025, Observacao = "TLIB", EmTeste = true }) > 0);
            try
            {
                using (var r = new Respostas())
                {
                    // The month's fiscal depreciation, ICMS credit and PIS credit of store 803's asset (closing test below).
                    var consultas = new Dictionary<IBaseConsulta, decimal> { { new ConsultaDepreciacao(), 108m }, { new ConsultaBemCreditoICMS(), 15m }, { new ConsultaBemCreditoPISCOFINS(), 1.78m } };
                    // Each query is paired with a value it must show: fiscal depreciation 108,
                    // ICMS credit 15 and PIS credit 1.78, as in the closing test.
                    foreach (var consulta in consultas)
                    {
                        // The period the user types: March 2025.
                        var periodo = (BaseConsultaFiltroPeriodo)consulta.Key.GetFiltros(true).Single(f => f.Titulo == "Período");
                        // The period filter object is set before the screen opens, so the first
                        // search already covers the closed month.
                        periodo.DtInicial = new DateTime(2025, 3, 1);
                        periodo.DtFinal = new DateTime(2025, 3, 31);
                        var frm = Consultar(consulta.Key, r, () => true);
                        var grid = Respostas.Campo<DataGridView>(Respostas.Campo<ucConsulta>(frm, "ucConsulta"), "gridConsulta");
                        // The first list filter on the screen holds the query types.
                        var tipo = Respostas.Campo<FlowLayoutPanel>(frm, "flwFiltros").Controls.OfType<ucFiltroLista>().First().cbxFiltro;
                        // Every index of the list is tried, 0 included.
                        for (int i = 0; i < tipo.Items.Count; i++)
                        {
                            // Each query type of the list, chosen with the grid scrolled to its last column.
                            if (grid.Rows.Count > 0)
                                grid.CurrentCell = grid.Rows[0].Cells[grid.Columns.Cast<DataGridViewColumn>().Last(c => c.Visible).Index];
                            // Selecting and writing the value changes the query type. The assert
                            // next shows that the list index equals the type code.
                            tipo.SelectedIndex = i;
                            tipo.DataBindings["SelectedValue"].WriteValue();
                            Assert.Equal(i, ((IBaseConsultaTipo)consulta.Key).CodigoTipoConsulta);
                            // Waits until some cell holds the expected value as a decimal; the
                            // value only as text would not count.
                            Consultar(frm, r, () => grid.Rows.Cast<DataGridViewRow>().SelectMany(l => l.Cells.Cast<DataGridViewCell>()).Any(c => c.Value is decimal v && v == consulta.Value));
                        }
                        // Each query gets its own screen, closed before the next one opens.
                        frm.Close();
                    }
                    Assert.Empty(r.Mensagens);
                }
            }
            finally
            {
                // The closing is removed even when an assert failed.
                BaseDadoHelper.Delete(new EncerrarMvtoPatrimonial { Loja = Lookup<LookupNrLoja>(803), Mes = 3, Ano = 2025 });
                Thread.CurrentThread.CurrentCulture = cultura;
            }
        }

        /// <summary>Every value of the rows the query returns, in order, as decimals.</summary>
        private decimal[] Valores(string sql)
        {
            // Flattens the table row by row, columns in select order, so three columns over two
            // rows give six values. Convert.ToDecimal turns integers and numerics alike into
            // decimals, and a null column throws.
            using (var dt = db.Connection.ExecuteDataTable(sql))
                return dt.Rows.Cast<System.Data.DataRow>().SelectMany(l => l.ItemArray).Select(Convert.ToDecimal).ToArray();
        }

        private static EncerrarMvtoPatrimonial Encerramento(int mes, int ano)
        {
            // Store 1 without EmTeste, so the month-sequence check applies to every closing built
            // here.
            return new EncerrarMvtoPatrimonial { Loja = Lookup<LookupNrLoja>(1), Mes = mes, Ano = ano, Observacao = "TLIB" };
        }
    }
}
