/*
 * Runs the collector's main menu. On load it shows the login dialog, then loads the module's menus
 * and puts the children of the current node on five numbered buttons. A node with a Form opens
 * that form. A node without one opens a submenu, and lblIndice.Tag holds that node so Escape or
 * the back button can go up to its parent, or ask to close at the root. The operator label reopens
 * the login, and the depot label opens a depot lookup whose choice becomes the user's default. The
 * header's context menu opens menu registration or copies the menu scripts to the clipboard.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Market.Base.Forms.Functions;
using Market.Model.Lookup.WMS.Cadastro;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Search.WMS.Cadastro;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Business.Entity.Sistema.Acesso;
using Market.Lib.Functions;
using Market.Lib.Persistence.XML;
using Market.Base.Forms.Model.Entity;
using Market.Base.Forms.Controller;
using Market.Model.Entity.Sistema;
using Market.Model.DataBase.Sistema;
using Market.Base.Forms.Functions.Forms;
using Market.Base.Forms.View.Menu;
using Menu = Market.Model.Entity.Sistema.Menu;

namespace Market.Base.Forms.ViewCollector
{
    public partial class frmBaseCollectorMain : frmBaseCollector
    {
        /// <summary>
        /// ReiniciarSistema sets this before Application.Restart, so fecharSistema skips its
        /// confirmation while the form closes for the restart.
        /// </summary>
        private static bool reiniciandoSistema = false;
        /// <summary>
        /// Passed as Nivel1Sigla, with the login as Nivel1Descricao, when the depot lookup opens.
        /// </summary>
        private const string SIGLA_OPERADOR = "Op";
        private const string SIGLA_DEPOSITO = "Dep";

        /// <summary>
        /// Writes the login, the encrypted password and the current time to an XML file chosen by
        /// the module number, then raises the restart flag and restarts. A logged user is required,
        /// since UsuarioLogado.Value is dereferenced.
        /// </summary>
        public static void ReiniciarSistema()
        {
            AppRestart appReset = new AppRestart();
            appReset.Login = UsuarioLogado.Value.Login;
            appReset.Senha = Crypt.Criptografar(UsuarioLogado.Value.Senha);
            appReset.DataHora = DateTime.Now;

            XMLSerializer.Serialize(appReset, AppRestart.GetFile((int)UsuarioLogado.Value.ModuloSistema));

            reiniciandoSistema = true;
           Application.Restart();
        }

        /// <summary>
        /// Hook run in Load before the login dialog; it is empty by default.
        /// </summary>
        protected virtual void antesDeLogar()
        {
        }

        /// <summary>
        /// Runs after the first login and again from Activated when the user changed. The operator
        /// text is cut to 15 characters, and "Op.: " takes 5 of them, so "Op.: Administrador"
        /// becomes "Op.: Administra".
        /// </summary>
        protected virtual void depoisDeLogar()
        {
            DBConnection.Value.NotificaUsuarioLogado();
            this.Text = UsuarioLogado.Value.NomeModuloSistema + " - V." + UsuarioLogado.Value.VersaoModuloSistema;
            lblOp.Text = "Op.: " + UsuarioLogado.Value.Nome;
            if (lblOp.Text.Length > 15)
            {
                lblOp.Text = lblOp.Text.Substring(0, 15);
            }
            atualizaDescricaoDeposito();
            this.Icon = FormUtils.getIconeModuloSistema();
        }

        /// <summary>
        /// The code is padded to two digits: 1 gives "Dep.: 01", and 123 stays "123". The user's
        /// Deposito and its Codigo must be set.
        /// </summary>
        private void atualizaDescricaoDeposito()
        {
            lblDeposito.Text = "Dep.: " + UsuarioLogado.Value.Deposito.Codigo.Value.ToString("00");
        }

        /// <summary>
        /// Root header text. menuPrincipalAtivo compares lblIndice.Text with it, so a submenu with
        /// exactly this name would also count as the root.
        /// </summary>
        private const string MENU_PRINCIPAL = "Menu principal";

        /// <summary>
        /// Flat list of the module's menus; carregarItemMenu rebuilds each level from every entry's
        /// Pai.
        /// </summary>
        protected List<Menu> listaMenu = new List<Menu>();

        public frmBaseCollectorMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The login dialog is modal, so menus load only after it returns with a user.
        /// UsuarioAlterado is cleared first so that Activated does not run depoisDeLogar again
        /// straight after load.
        /// </summary>
        private void frmBaseCollectorMain_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                antesDeLogar();
                criarInstanciaLogin().ShowDialog();

                if (UsuarioLogado.Value != null)
                {
                    UsuarioLogado.Value.UsuarioAlterado = false;
                    carregarListaMenu();
                    carregarMenuPrincipal();
                    depoisDeLogar();
                }

                // A cancelled or failed login leaves no user, and this form then closes.
                if (UsuarioLogado.Value == null)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Override point for a module-specific login form; both Load and the operator label use
        /// it.
        /// </summary>
        protected virtual frmBaseCollectorLogin criarInstanciaLogin()
        {
            return new frmBaseCollectorLogin();
        }

        /// <summary>
        /// Activated fires each time the form regains focus, for example on return from a child
        /// form. It refreshes only when UsuarioAlterado is set, and it assumes a logged user.
        /// </summary>
        private void frmBaseCollectorMain_Activated(object sender, EventArgs e)
        {
            if (UsuarioLogado.Value.UsuarioAlterado)
            {
                UsuarioLogado.Value.UsuarioAlterado = false;
                atualizaPermissoesMenus();
                depoisDeLogar();
            }
        }

        /// <summary>
        /// Replaces listaMenu with a fresh read, at load and after the menu registration reports
        /// changes.
        /// </summary>
        protected void carregarListaMenu()
        {
            listaMenu = DBSistema.Menu.MenusDoSistema(UsuarioLogado.Value.ModuloSistema);
        }

        private void carregarMenuPrincipal()
        {
            carregarItemMenu();
        }

        private void atualizaPermissoesMenus()
        {
        }

        /// <summary>
        /// Does nothing at the root, where Tag is null. From a first-level submenu (Pai null) it
        /// shows the root; deeper down it shows the parent taken from Pai.Value.
        /// </summary>
        private void voltarMenu()
        {
            if (this.lblIndice.Tag != null)
            {
                Menu menuTopo = (Menu)this.lblIndice.Tag;

                if (menuTopo.Pai == null)
                {
                    this.carregarItemMenu();
                }
                else
                {
                    this.carregarItemMenu(menuTopo.Pai.Value);
                }
            }
        }

        private void carregarItemMenu()
        {
            this.carregarItemMenu(null);
        }

        private bool menuPrincipalAtivo()
        {
            return this.lblIndice.Text.Equals(MENU_PRINCIPAL);
        }

        /// <summary>
        /// Shows the children of menuTopo, or of the root when it is null. Entries are matched by
        /// parent code, and entries without Pai count as root children. The first five matches fill
        /// buttons 1 to 5 in list order, and any further matches are not shown. For example, a node
        /// with three children shows buttons 1–3 and hides 4–5. Indisponivel entries stay visible
        /// but disabled.
        /// </summary>
        private void carregarItemMenu(Menu menuTopo)
        {
            this.lblIndice.Text = MENU_PRINCIPAL;
            this.lblIndice.Tag = menuTopo;
            this.pnlTopo.BackColor = Color.FromArgb(192, 255, 255);

            // The loop treats a null Tag as a free slot, and visibility is derived from Tag
            // afterwards, so stale tags from the previous level must go.
            btnMenu1.Tag = null;
            btnMenu2.Tag = null;
            btnMenu3.Tag = null;
            btnMenu4.Tag = null;
            btnMenu5.Tag = null;
            lblOp.Visible = true;

            int codigoPai;

            // 0 stands for the root: an entry with no Pai gets codigoPai 0, so it matches when
            // menuTopo is null.
            int codTopoAtivo = 0;

            if (menuTopo != null)
            {
                codTopoAtivo = menuTopo.Codigo.Value;
                this.lblIndice.Text = menuTopo.Nome;
                lblOp.Visible = false;
                this.pnlTopo.BackColor = Color.FromArgb(255, 255, 192);
            }

            foreach (Menu menu in listaMenu)
            {
                codigoPai = 0;

                if (menu.Pai != null)
                {
                    codigoPai = menu.Pai.Codigo.Value;
                }

                if (codTopoAtivo == codigoPai)
                {
                    if (btnMenu1.Tag == null)
                    {
                        btnMenu1.Text = " 1 - " + menu.Nome.ToString();
                        btnMenu1.Tag = menu;
                        btnMenu1.Enabled = !menu.Indisponivel;
                    }
                    else if (btnMenu2.Tag == null)
                    {
                        btnMenu2.Text = " 2 - " + menu.Nome.ToString();
                        btnMenu2.Tag = menu;
                        btnMenu2.Enabled = !menu.Indisponivel;
                    }
                    else if (btnMenu3.Tag == null)
                    {
                        btnMenu3.Text = " 3 - " + menu.Nome.ToString();
                        btnMenu3.Tag = menu;
                        btnMenu3.Enabled = !menu.Indisponivel;
                    }
                    else if (btnMenu4.Tag == null)
                    {
                        btnMenu4.Text = " 4 - " + menu.Nome.ToString();
                        btnMenu4.Tag = menu;
                        btnMenu4.Enabled = !menu.Indisponivel;
                    }
                    else if (btnMenu5.Tag == null)
                    {
                        btnMenu5.Text = " 5 - " + menu.Nome.ToString();
                        btnMenu5.Tag = menu;
                        btnMenu5.Enabled = !menu.Indisponivel;
                    }
                }
            }
            // Unfilled slots are hidden; their Text may still hold an older level's name.
            btnMenu1.Visible = btnMenu1.Tag != null;
            btnMenu2.Visible = btnMenu2.Tag != null;
            btnMenu3.Visible = btnMenu3.Tag != null;
            btnMenu4.Visible = btnMenu4.Tag != null;
            btnMenu5.Visible = btnMenu5.Tag != null;

            // Focus goes to the first visible, enabled button and skips disabled ones.
            if (btnMenu1.Visible && btnMenu1.Enabled)
            {
                btnMenu1.Focus();
                return;
            }
            if (btnMenu2.Visible && btnMenu2.Enabled)
            {
                btnMenu2.Focus();
                return;
            }
            if (btnMenu3.Visible && btnMenu3.Enabled)
            {
                btnMenu3.Focus();
                return;
            }
            if (btnMenu4.Visible && btnMenu4.Enabled)
            {
                btnMenu4.Focus();
                return;
            }
            if (btnMenu5.Visible && btnMenu5.Enabled)
            {
                btnMenu5.Focus();
                return;
            }
        }

        /// <summary>
        /// A non-blank Form opens that form through FormUtils.Collector; otherwise the entry is a
        /// submenu and its children are shown. Form must not be null, because Trim is called on it.
        /// </summary>
        public void ShowFormMenu(Menu menu)
        {
            if (!menu.Form.Trim().Equals(String.Empty))
            {
                FormUtils.Collector.ShowFormInicial(new ParamsFrmColetor() { MenuForm = menu });
            }
            else
            {
                carregarItemMenu(menu);
            }
        }

        /// <summary>
        /// Shared by the digit keys and the clicks. A hidden, disabled or empty slot does nothing,
        /// and focus moves to the button before the menu runs.
        /// </summary>
        private void executaMenuBtn(Button btn)
        {
            if (btn.Visible && btn.Enabled && btn.Tag != null)
            {
                btn.Focus();
                ShowFormMenu((Menu)btn.Tag);
            }
        }

        /// <summary>
        /// Modal dialog. Only reported changes reload the list and return to the root level.
        /// </summary>
        private void cadastroMenuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmBaseCadastroMenu frmMenu = new frmBaseCadastroMenu();
            frmMenu.ShowDialog();

            if (frmMenu.ExistemAlteracoes)
            {
                carregarListaMenu();
                carregarMenuPrincipal();
            }
        }

        /// <summary>
        /// Throws unless connected to the central database, and the message includes the connection
        /// string. Each script is prefixed with "\n ", so ["A","B"] gives "\n A\n B". The clipboard
        /// is cleared first, so an empty or null list leaves it empty, but the confirmation message
        /// still appears.
        /// </summary>
        private void obterScriptMenu()
        {
            if (!DBConnection.Value.ConnectionCenter)
            {
                throw new Exception("Scritp dos menus só pode ser gerado na base central. ( " + DBConnection.Value.StrConnectionCenter + " )");
            }

            List<string> ScriptMenus = DBSistema.Menu.GetScriptMenus(UsuarioLogado.Value.ModuloSistema) ?? new List<string>();
            string scriptCopia = string.Empty;

            Clipboard.Clear();

            foreach (string script in ScriptMenus)
            {
                scriptCopia = scriptCopia + "\n " + script;
            }

            if (scriptCopia != string.Empty)
            {
                Clipboard.SetText(scriptCopia);
            }

            MsgC.Informa("SCRIPT", "Script copiado para o clipboard.");
        }

        private void obterScriptDosMenusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            obterScriptMenu();
        }

        /// <summary>
        /// Asks for confirmation unless a restart is under way.
        /// </summary>
        private void fecharSistema()
        {
            if (!reiniciandoSistema)
                if (MsgC.Confirmar("SISTEMA", "Fechar o sistema?", "SIM", "NÃO", Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar, Componentes.Button.Repository.RepositoryMButton.TipoBtn.Voltar))
                {
                    this.Close();
                }
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// KeyPreview is set in the designer, so the form sees keys before the focused button.
        /// Escape goes up from a submenu or asks to close at the root. Only the top-row digits 1–5
        /// are handled; numeric keypad keys have different KeyCodes.
        /// </summary>
        private void frmBaseCollectorMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (this.lblIndice.Tag != null)
                {
                    this.voltarMenu();
                }
                else
                {
                    this.fecharSistema();
                }
                e.Handled = true;
                return;
            }
            if (e.KeyCode == Keys.D1)
            {
                this.executaMenuBtn(this.btnMenu1);
                e.Handled = true;
                return;
            }
            if (e.KeyCode == Keys.D2)
            {
                this.executaMenuBtn(this.btnMenu2);
                e.Handled = true;
                return;
            }
            if (e.KeyCode == Keys.D3)
            {
                this.executaMenuBtn(this.btnMenu3);
                e.Handled = true;
                return;
            }
            if (e.KeyCode == Keys.D4)
            {
                this.executaMenuBtn(this.btnMenu4);
                e.Handled = true;
                return;
            }
            if (e.KeyCode == Keys.D5)
            {
                this.executaMenuBtn(this.btnMenu5);
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// The designer wires all five buttons here, and sender identifies which one was clicked.
        /// </summary>
        private void btnMenu1_Click(object sender, EventArgs e)
        {
            executaMenuBtn((Button)sender);
        }

        /// <summary>
        /// At the root header it asks to close; in a submenu it goes up one level.
        /// </summary>
        private void btnVoltar_Click(object sender, EventArgs e)
        {
            if (menuPrincipalAtivo())
            {
                fecharSistema();
            }
            else
            {
                voltarMenu();
            }
        }

        private void lblOp_Click(object sender, EventArgs e)
        {
            // A failed or cancelled change leaves the operator who was logged in.
            UsuarioLogado anterior = UsuarioLogado.Value;
            // This method does not update the header texts. Activated does that when
            // UsuarioAlterado has been set.
            criarInstanciaLogin().ShowDialog();
            if (UsuarioLogado.Value == null)
                UsuarioLogado.Value = anterior;
        }

        private void lblDeposito_Click(object sender, EventArgs e)
        {
            trocarDeposito();
        }

        /// <summary>
        /// Only a Selecionar result acts. It replaces the session's depot with the chosen code,
        /// saves that code as the user's default depot, and refreshes the label. Any other result
        /// changes nothing.
        /// </summary>
        private void trocarDeposito()
        {
            RetornoFrmColetor result = consultarDeposito();

            if (result.Tipo == TipoRetornoColetor.Selecionar)
            {
                UsuarioLogado.Value.Deposito = new LookupDeposito();
                UsuarioLogado.Value.Deposito.SetLookup((result.ObjRetorno as Deposito).Codigo);

                BusinessUsuario.SetCdDepositoPadraoUsuario(UsuarioLogado.Value.Codigo.Value, (result.ObjRetorno as Deposito).Codigo.Value);
                atualizaDescricaoDeposito();
            }
        }

        /// <summary>
        /// The logged user goes as DadoMestre; frmBaseConsultaDeposito filters depots by that user.
        /// </summary>
        private RetornoFrmColetor consultarDeposito()
        {
            return FormUtils.Collector.ShowConsulta<frmBaseConsultaDeposito>(new ParamsConsultaColetor()
            {
                Nivel1Sigla = SIGLA_OPERADOR,
                Nivel1Descricao = UsuarioLogado.Value.Login,
                DadoMestre = UsuarioLogado.Value
            });
        }
    }
}
