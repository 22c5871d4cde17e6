/*
 * Lista das telas das bibliotecas. Em cima, login e senha: o usuário entra com as
 * mesmas chamadas do login do coletor (005 frmBaseCollectorLogin.login, 008 frmCollectorLogin.login);
 * depois escolhe uma tela da lista e clica em Abrir (ou dá duplo clique).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Market.Base.Forms.Controller;
using Market.Base.Forms.View;
using Market.Base.Forms.View.Acesso;
using Market.Base.Forms.View.Menu;
using Market.Base.Forms.View.Persistence;
using Market.Lib.Forms.Functions;
using Market.Lib.Forms.Functions.Printer;
using Market.Lib.Functions;
using Market.Model.DataBase.Sistema;
using Market.Model.Entity;
using Market.Model.Entity.Sistema;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Search;

namespace Market.Desktop.Exemplo
{
    /// <summary>
    /// All controls are built in code. The screen list stays disabled until a login succeeds, so
    /// every entry runs with UsuarioLogado already set.
    /// </summary>
    public class frmExemplo : Form
    {
        /// <summary>
        /// Módulo do usuário logado: o da base de menus usada (árvore de permissões, menus
        /// padrão das telas). Só o coletor tem menus nesta base.
        /// </summary>
        private const ModuloSistema MODULO = ModuloSistema.WMSColetor;

        private readonly TextBox txtLogin = new TextBox { Left = 60, Top = 10, Width = 110, CharacterCasing = CharacterCasing.Upper };
        private readonly TextBox txtSenha = new TextBox { Left = 230, Top = 10, Width = 110, UseSystemPasswordChar = true };
        private readonly Button btnEntrar = new Button { Left = 350, Top = 8, Width = 80, Text = "Entrar" };
        private readonly ListBox lstTelas = new ListBox { Left = 10, Top = 40, Width = 520, Height = 330, Enabled = false };
        private readonly Button btnAbrir = new Button { Left = 450, Top = 378, Width = 80, Text = "Abrir", Enabled = false };
        /// <summary>
        /// Each entry pairs the text shown in the list with the action run by Abrir. The list items
        /// are added in this same order, so SelectedIndex indexes this list directly.
        /// </summary>
        private readonly List<KeyValuePair<string, Action>> telas = new List<KeyValuePair<string, Action>>();

        public frmExemplo()
        {
            Text = "Market - exemplo desktop (" + DBConnection.DBServer + "/" + DBConnection.DBDataBase + ")";
            ClientSize = new System.Drawing.Size(540, 412);
            Controls.AddRange(new Control[] { new Label { Left = 10, Top = 13, Width = 50, Text = "Login" }, txtLogin,
                new Label { Left = 180, Top = 13, Width = 50, Text = "Senha" }, txtSenha, btnEntrar, lstTelas, btnAbrir });
            // Enter anywhere on the form presses Entrar.
            AcceptButton = btnEntrar;
            btnEntrar.Click += (s, e) => entrar();
            // Needs a selection. The button is enabled only while SelectedIndex is 0 or more, by
            // the handler set at the end of the constructor.
            btnAbrir.Click += (s, e) => telas[lstTelas.SelectedIndex].Value();
            lstTelas.DoubleClick += (s, e) => btnAbrir.PerformClick();

            telas.Add(new KeyValuePair<string, Action>("Usuários - consulta (frmConsultaUsuario)", () => abrir(new frmConsultaUsuario())));
            telas.Add(new KeyValuePair<string, Action>("Usuários - cadastro (frmCadastroUsuario)", () => abrir(new frmCadastroUsuario())));
            telas.Add(new KeyValuePair<string, Action>("Grupos - consulta (frmConsultaGrupoSistema)", () => abrir(new frmConsultaGrupoSistema())));
            telas.Add(new KeyValuePair<string, Action>("Grupos - cadastro (frmCadastroGrupoSistema)", () => abrir(new frmCadastroGrupoSistema())));
            telas.Add(new KeyValuePair<string, Action>("Favoritos - incluir 'Usuários - consulta' (frmBaseCadastroFavorito)", abrirFavorito));
            telas.Add(new KeyValuePair<string, Action>("Log de SQL (frmSQLLog)", () => frmSQLLog.ShowForm()));
            telas.Add(new KeyValuePair<string, Action>("Configuração da base (frmBaseConfiguracaoDB)", () => new frmBaseConfiguracaoDB().ShowDialog()));
            telas.Add(new KeyValuePair<string, Action>("Relatório de usuários (frmBaseRelatorio)", () => abrir(new frmRelatorioUsuarios())));
            telas.Add(new KeyValuePair<string, Action>("Etiqueta de palete (MPrinter.WMS, PPLA)", imprimirEtiqueta));
            // A consulta genérica, com cada consulta do 004.
            foreach (Type tipo in typeof(IBaseConsulta).Assembly.GetTypes()
                         .Where(t => typeof(IBaseConsulta).IsAssignableFrom(t) && !t.IsAbstract && !t.IsGenericTypeDefinition && t.GetConstructor(Type.EmptyTypes) != null)
                         .OrderBy(t => t.FullName))
            {
                // The filter keeps every concrete, non-generic IBaseConsulta that has a public
                // parameterless constructor, sorted by full name and shown with the namespace
                // prefix trimmed. Each lambda captures its own loop variable, so each entry opens
                // its own type.
                telas.Add(new KeyValuePair<string, Action>("Consulta " + tipo.FullName.Replace("Market.Model.Search.", "") + " (frmBaseConsulta)", () => abrirConsulta(tipo)));
            }
            // Items are added only after telas is complete, so the displayed order matches it.
            lstTelas.Items.AddRange(telas.Select(t => (object)t.Key).ToArray());
            lstTelas.SelectedIndexChanged += (s, e) => btnAbrir.Enabled = lstTelas.SelectedIndex >= 0;
        }

        private void entrar()
        {
            // Only the login is trimmed. The password is checked as typed, although a password
            // made only of blanks is refused.
            string erro = Logar(txtLogin.Text.Trim(), txtSenha.Text);
            if (erro != null)
            {
                Msg.Erro(erro);
                return;
            }
            // A failed login leaves the list disabled and the title unchanged.
            lstTelas.Enabled = true;
            Text = "Market - exemplo desktop - " + UsuarioLogado.Value.Login;
        }

        /// <summary>
        /// As chamadas do login do coletor; devolve a mensagem de erro, ou null com o
        /// UsuarioLogado preenchido.
        /// </summary>
        private static string Logar(string login, string senha)
        {
            if (login == string.Empty) return "Informe um usuário.";
            if (senha.Trim() == string.Empty) return "Informe a senha.";
            try
            {
                // Opens and closes a fresh default connection only to prove that the server
                // answers. Any failure becomes the returned message, and no user is looked up.
                DBConnection.Value.ResetDefaultConnection();
                DBConnection.Value.DefaultConnection.Connect();
                DBConnection.Value.DefaultConnection.Disconnect();
            }
            catch (Exception ex)
            {
                return "Falha ao tentar se conectar com a base de dados. Msg.Original:" + ex.Message;
            }

            UsuarioLogado usuario = new UsuarioLogado();
            bool achou;
            // Text made only of digits is taken as a user code: "42" loads code 42 with true as
            // the second argument. Other text, such as "OPER", loads by login among the non-system
            // users.
            if (StringHelper.SomenteNumeros(login) == login)
            {
                usuario.Codigo = Convert.ToInt32(login);
                achou = BaseDadoHelper.Load(usuario, true);
            }
            else
            {
                usuario.Login = login;
                usuario.Sistema = false;
                achou = BaseDadoHelper.Load(usuario, false);
            }
            // A miss by either route retries with Sistema set to true and the same fields, so a
            // system user can enter by name or by code.
            if (!achou)
            {
                usuario.Sistema = true;
                if (!BaseDadoHelper.Load(usuario, false))
                    return "Usuário não localizado.";
            }
            if (!usuario.SenhaIgual(senha))
                return "Senha incorreta!";

            // System users get their permissions turned off.
            usuario.DesativarPermissoes = usuario.Sistema;
            usuario.ModuloSistema = MODULO;
            usuario.NomeModuloSistema = "Market desktop (exemplo)";
            usuario.VersaoModuloSistema = "1.0.0.0";
            usuario.Maquina = SystemInformation.ComputerName;
            usuario.UsuarioWin = SystemInformation.UserName;
            usuario.UsuarioAlterado = true;
            UsuarioLogado.Value = usuario;
            // The default depot and the connection notice run only after UsuarioLogado.Value holds
            // the new user.
            UsuarioLogado.Value.CarregarDepositoPadrao();
            DBConnection.Value.NotificaUsuarioLogado();
            return null;
        }

        /// <summary>
        /// Como a consulta abre o cadastro: com o menu padrão da tela (permissões, estado da
        /// janela, padrões de consulta).
        /// </summary>
        private static void abrir(frmBase frm)
        {
            // The default menu is loaded before Show, and the form opens modeless, so several
            // screens can be open at once.
            frm.CarregarMenuFormPadrao();
            frm.Show();
        }

        private static void abrirConsulta(Type tipoConsulta)
        {
            frmBaseConsulta frm = new frmBaseConsulta();
            // The query is created through its parameterless constructor, which the filter that
            // built the list guarantees.
            frm.IniciaConsulta((IBaseConsulta)Activator.CreateInstance(tipoConsulta));
            abrir(frm);
        }

        private static void abrirFavorito()
        {
            // The favorite dialog works on the default menu of the user query screen in the MODULO
            // module, offering only the group PRINCIPAL and no color.
            Market.Model.Entity.Sistema.Menu menu = DBSistema.Menu.GetMenuPadraoForm(typeof(frmConsultaUsuario).FullName, MODULO);
            frmBaseCadastroFavorito frm = new frmBaseCadastroFavorito();
            frm.SetMenu(menu, UsuarioLogado.Value, new List<string> { "PRINCIPAL" }, "PRINCIPAL", TipoCorFavorito.Nenhum);
            frm.ShowDialog();
        }

        /// <summary>
        /// Etiqueta do palete 1 na impressora "ETIQUETAS" (a impressora é um stand-in: ver
        /// stubs/Devices).
        /// </summary>
        private static void imprimirEtiqueta()
        {
            // Uses a fixed pallet 1 and a fixed printer name. The message follows only if the call
            // returns without an exception.
            MPrinter.WMS.ImprimirEtiquetaPaleteDeposito(new PrinterPalete { Codigo = 1, CdBarras = "1" }, new PaleteParamsPrinter { Printer = "ETIQUETAS" });
            Msg.Informa("Etiqueta do palete 1 enviada para a impressora ETIQUETAS.");
        }
    }
}
