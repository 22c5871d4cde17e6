/*
 * Runs the collector login screen. Load loads the stored DBConfig if none is in memory and fills
 * the static DBConnection settings. It then reads a recent AppRestart file to sign in again
 * without user input; otherwise it prefills the last remembered login. Clicking Entrar, or an
 * automatic restart, calls entrar, which calls login: login checks the inputs and the connection
 * settings, makes a test connection, looks up the user and checks the password before filling the
 * shared UsuarioLogado.Value. The virtual get/set members return neutral defaults, such as
 * ModuloSistema.Nenhum and an empty connection string, for subclasses to replace.
 */
using System;
using System.Threading;
using Market.Base.Forms.Controller;
using Market.Base.Forms.Functions;
using Market.Lib.Persistence.XML;
using Market.Model.Entity;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.Sistema;
using System.Windows.Forms;
using Market.Lib.Functions;
using Market.Lib.Persistence.Database.Engine;

namespace Market.Base.Forms.ViewCollector
{
    public partial class frmBaseCollectorLogin : frmBaseCollector
    {
        /// <summary>
        /// Counts failed user lookups and wrong passwords. login refuses and closes the form once
        /// this exceeds 5, so the seventh attempt after six failures ends the session.
        /// </summary>
        private int tentativas = 0;

        /// <summary>
        /// Set while the password box holds the stored (already hashed) password of a restart.
        /// </summary>
        private bool senhaReinicio = false;

        public frmBaseCollectorLogin()
        {
            InitializeComponent();

            restaurarTamanhoTela = false;
            restaurarPosicaoTela = false;
        }

        /// <summary>
        /// DesignMode guards the body, because the designer also raises Load and the file and
        /// connection setup must not run there.
        /// </summary>
        private void frmBaseCollectorLogin_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                // The config is read from disk only once per process. The labels are also set only
                // on that first load, and the Activated handler refreshes them on later loads.
                if (Model.Entity.DBConfig.Value == null)
                {
                    Model.Entity.DBConfig.Value = new Model.Entity.DBConfig();
                    if (System.IO.File.Exists(Model.Entity.DBConfig.GetFile()))
                        Model.Entity.DBConfig.Value = XMLSerializer.Deserialize<Model.Entity.DBConfig>(Model.Entity.DBConfig.GetFile());

                    lblVersao.Text = "Versão: " + getVersaoModuloSistema();
                    lblBase.Text = "Base: " + Model.Entity.DBConfig.Value.Server + "/" +
                                   Model.Entity.DBConfig.Value.Database;
                }

                // The connection statics are filled only while DBServer is null. Any exception is
                // swallowed, so a bad config shows up later as an empty-setting message in login
                // instead of stopping Load.
                if (DBConnection.DBServer == null)
                {
                    try
                    {
                        DBConnection.Value = new DBConnection();
                        DBConnection.DBServer = Model.Entity.DBConfig.Value.Server;
                        DBConnection.DBDataBase = Model.Entity.DBConfig.Value.Database;
                        DBConnection.DBPort = Model.Entity.DBConfig.Value.Port;
                        DBConnection.Value.StrConnectionCenter = getStrConnectionCenter();
                    }
                    catch
                    {
                    }
                }

                // A restart file older than five minutes is ignored. The delete runs only after
                // the file deserializes, so a file that fails to deserialize stays on disk.
                Model.Entity.AppRestart ar = null;
                if (System.IO.File.Exists(Model.Entity.AppRestart.GetFile(((int) getModuloSistema()))))
                {
                    try
                    {
                        ar = XMLSerializer.Deserialize<Model.Entity.AppRestart>(Model.Entity.AppRestart.GetFile(((int) getModuloSistema())));
                        if (ar.DataHora < DateTime.Now.AddMinutes(-5))
                            ar = null;

                        System.IO.File.Delete(Model.Entity.AppRestart.GetFile(((int) getModuloSistema())));
                    }
                    catch
                    {
                    }
                }

                // A valid restart file logs in straight away. senhaReinicio makes login compare
                // the decrypted stored value with UsuarioLogado.Value.Senha directly, and
                // chkLembrar is checked so entrar remembers the login again.
                if (ar != null)
                {
                    txtLogin.Text = ar.Login;
                    txtSenha.Text = Lib.Functions.Crypt.Descriptografar(ar.Senha);
                    senhaReinicio = true;

                    chkLembrar.Checked = true;

                    entrar();
                }
                else
                {
                    // With no restart file, the remembered login is prefilled and selected. The
                    // box is ticked only when a remembered login exists.
                    txtLogin.Text = getUltimoLogin().Trim();
                    txtLogin.SelectAll();

                    chkLembrar.Checked = getUltimoLogin().Trim() != String.Empty;
                }
            }
        }

        /// <summary>
        /// Subclasses override this to block logins from an outdated module. It is called only when
        /// the module is not Nenhum and the version string is not empty.
        /// </summary>
        protected virtual bool validarVersaoSistema()
        {
            return true;
        }

        protected virtual bool login()
        {
            // Checked before any other validation, so a locked-out user cannot retry even with
            // correct data.
            if (tentativas > 5)
            {
                MsgC.Informa("AVISO", "Você excedeu o número máximo de tentativas.");
                Close();
                return false;
            }

            if (txtLogin.Text.Trim().Equals(String.Empty))
            {
                MsgC.Informa("ACESSO", "Informe um usuário.");
                return false;
            }

            if (txtSenha.Text.Trim().Equals(String.Empty))
            {
                MsgC.Informa("ACESSO", "Informe a senha.");
                return false;
            }

            // These checks need the DBConnection statics to be non-null; Load normally fills them
            // from DBConfig.
            if (DBConnection.DBDataBase.Trim().Equals(String.Empty))
            {
                MsgC.Informa("INFORMAÇÃO",
                    "Base de dados não foi configurada. Clique no botão configuração abaixo e informe os dados de conexão.");
                return false;
            }

            if (DBConnection.DBServer.Trim().Equals(String.Empty))
            {
                MsgC.Informa("INFORMAÇÃO",
                    "Servidor não foi configurado. Clique no botão configuração abaixo e informe os dados de conexão.");
                return false;
            }

            if (DBConnection.DBPort.Trim().Equals(String.Empty))
            {
                MsgC.Informa("INFORMAÇÃO",
                    "Porta não foi configurada. Clique no botão configuração abaixo e informe os dados de conexão.");
                return false;
            }

            try
            {
                // A connect then disconnect only proves the server can be reached. If Connected
                // stays false, the method returns false with no message.
                DBConnection.Value.ResetDefaultConnection();
                DBConnection.Value.DefaultConnection.Connect();
                if (DBConnection.Value.DefaultConnection.Connected)
                {
                    DBConnection.Value.DefaultConnection.Disconnect();
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                MsgC.Erro("CONEXÃO", "Falha ao tentar se conectar com a base de dados. Msg.Original:" + ex.Message);
                return false;
            }
            if (getModuloSistema() != ModuloSistema.Nenhum)
            {
                if (getVersaoModuloSistema() != string.Empty)
                    if (!validarVersaoSistema())
                        return false;
            }

            try
            {
                UsuarioLogado.Value = new UsuarioLogado();

                var r = false;
                // A login made only of digits is treated as the user code. For example, "0042"
                // gives Codigo 42, and Load is called with true. Any other text is matched as a
                // login for a non-system user. A digit string too large for Int32 throws and
                // reaches the catch below.
                if (Lib.Functions.StringHelper.SomenteNumeros(txtLogin.Text.Trim()) == txtLogin.Text.Trim())
                {
                    UsuarioLogado.Value.Codigo = Convert.ToInt32(txtLogin.Text.Trim());
                    r = BaseDadoHelper.Load(UsuarioLogado.Value, true);
                }
                else
                {
                    UsuarioLogado.Value.Login = txtLogin.Text.Trim();
                    UsuarioLogado.Value.Sistema = false;

                    r = BaseDadoHelper.Load(UsuarioLogado.Value, false);
                }

                // If the first lookup fails, it is retried as a system user before counting a
                // failure.
                if (!r)
                {
                    UsuarioLogado.Value.Sistema = true;
                    if (!BaseDadoHelper.Load(UsuarioLogado.Value, false))
                    {
                        UsuarioLogado.Value = null;

                        MsgC.Erro("USUÁRIO", "Usuário não localizado.");
                        txtLogin.Focus();
                        txtLogin.SelectAll();
                        tentativas++;

                        return false;
                    }
                }
            }
            catch (Exception exUsuarioLoad)
            {
                UsuarioLogado.Value = null;

                MsgC.Erro("ÚSUÁRIO",
                    "Não foi possível carregar os dados do usuário. Msg.Original: " + exUsuarioLoad.Message);
                return false;
            }

            // After a restart the box holds the stored hash, which is compared as it is.
            bool senhaOk = senhaReinicio ? txtSenha.Text == UsuarioLogado.Value.Senha
                                         : UsuarioLogado.Value.SenhaIgual(txtSenha.Text);
            // The flag is cleared before the result is used, so only the first attempt after a
            // restart compares the raw stored value.
            senhaReinicio = false;
            if (!senhaOk)
            {
                UsuarioLogado.Value = null;

                MsgC.Erro("ÚSUÁRIO", "Senha incorreta!");
                txtSenha.Focus();
                txtSenha.SelectAll();
                tentativas++;

                return false;
            }

            // System users sign in with permissions turned off.
            if (UsuarioLogado.Value.Sistema)
            {
                UsuarioLogado.Value.DesativarPermissoes = true;
            }

            UsuarioLogado.Value.ModuloSistema = getModuloSistema();
            UsuarioLogado.Value.Maquina = SystemInformation.ComputerName;
            UsuarioLogado.Value.UsuarioWin = SystemInformation.UserName;
            UsuarioLogado.Value.UsuarioAlterado = true;

            return true;
        }

        protected virtual ModuloSistema getModuloSistema()
        {
            return ModuloSistema.Nenhum;
        }

        protected virtual string getNomeModuloSistema()
        {
            return ".";
        }

        protected virtual string getVersaoModuloSistema()
        {
            return "0.0.0.0";
        }

        protected virtual int getNumeroScriptBaseModuloSistema()
        {
            var s = "";
            for (var i = getVersaoModuloSistema().Length; i > 0; i--)
            {
                if (getVersaoModuloSistema().Substring(i - 1, 1) == ".")
                    break;

                s = getVersaoModuloSistema().Substring(i - 1, 1) + s;
            }

            if (s == "")
                return 0;

            return Convert.ToInt32(s);
        }

        protected virtual string getStrConnectionCenter()
        {
            return String.Empty;
        }

        protected virtual void setUltimoLogin(string login)
        {
        }

        protected virtual string getUltimoLogin()
        {
            return String.Empty;
        }

        private void btnEntrar_Click(object sender, EventArgs e)
        {
            entrar();
        }

        /// <summary>
        /// fecharLogin is false only from btnAtualizar_Click, so the form stays open while the
        /// update runs as the logged-in user.
        /// </summary>
        private bool entrar(bool fecharLogin = true)
        {
            if (!login())
                return false;

            UsuarioLogado.Value.ModuloSistema = getModuloSistema();
            UsuarioLogado.Value.NomeModuloSistema = getNomeModuloSistema();
            UsuarioLogado.Value.VersaoModuloSistema = getVersaoModuloSistema();
            UsuarioLogado.Value.NumeroScriptBaseModuloSistema = getNumeroScriptBaseModuloSistema();
            // An unticked box passes an empty string, which clears any remembered login.
            setUltimoLogin(chkLembrar.Checked ? txtLogin.Text : string.Empty);
            Thread.Sleep(10);

            if (fecharLogin)
                Close();

            return true;
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// KeyPreview is set on the form, so Escape closes it even while a text box has focus.
        /// </summary>
        private void frmBaseCollectorLogin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
                e.Handled = true;
            }
        }

        private void btnConfiguracao_Click(object sender, EventArgs e)
        {
            var f = new frmBaseCollectorConfigDB();
            f.ShowDialog();
        }

        private void btnAtualizar_Click(object sender, EventArgs e)
        {
            if (!entrar(false))
                return;

            atualizarSistema();
        }

        protected virtual void atualizarSistema()
        {
        }

        /// <summary>
        /// Reads the live DBConnection statics, not DBConfig, so the labels show the values in use
        /// each time the form becomes active, for example after returning from the configuration
        /// dialog.
        /// </summary>
        private void frmBaseCollectorLogin_Activated(object sender, EventArgs e)
        {
            lblVersao.Text = "Versão: " + getVersaoModuloSistema();
            lblBase.Text = "Base: " + DBConnection.DBServer + "/" + DBConnection.DBDataBase;
        }
    }
}
