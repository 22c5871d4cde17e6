/*
 * Adapts the shared collector login to this module. Before sign-in it compares the module's
 * version with the database and blocks entry when either side is out of date. After the base login
 * succeeds, it also requires a default warehouse. The base login form calls these overrides to get
 * the module identity, the version, the last saved login and the central connection string. When
 * entry is refused, the logged-in user is cleared and the password is selected so the user can
 * retry. The last login is kept in user settings between runs.
 */
using System.Windows.Forms;

using Market.Base.Forms.Componentes.Button.Repository;
using Market.Base.Forms.Functions;
using Market.Model.Business.Entity.Sistema.Acesso;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.Sistema;
using PelneVex.Properties;

namespace PelneVex.View
{
    public partial class frmCollectorLogin : Market.Base.Forms.ViewCollector.frmBaseCollectorLogin
    {
        public frmCollectorLogin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Asks the business layer to compare this module's version and script number with the
        /// database's. Only the two out-of-date states return false; any other state falls through
        /// to true.
        /// </summary>
        protected override bool validarVersaoSistema()
        {
            try
            {
                // Exit and settings stay disabled while the check runs. The finally block turns
                // them back on whatever the outcome, including an exception.
                btnSair.Enabled = false;
                btnConfiguracao.Enabled = false;
                try
                {
                    SituacaoModuloSistema situacao = BusinessUsuarioLogado.GetSituacaoModuloSistema(this.getModuloSistema(), this.getVersaoModuloSistema(), this.getNumeroScriptBaseModuloSistema(), base.getDefaultConnection());

                    switch (situacao)
                    {
                        // The system is older than the database. Offering to open the versions
                        // page still returns false, whether or not the user accepts.
                        case SituacaoModuloSistema.ModuloDesatualizado:
                            if (MsgC.Confirmar("AVISO", "O seu sistema Market WMS-C está desatualizado e não suporta a estrutura atual da base de dados. Deseja atualizar este sistema?", "SIM", "NÃO", RepositoryMButton.TipoBtn.Confirmar, RepositoryMButton.TipoBtn.Voltar))
                                frmCollectorMain.AbrirURLVersoes();
                            return false;
                        // The database is older than the system. The user is only informed, and
                        // entry is refused.
                        case SituacaoModuloSistema.ModuloMaisAtualizadoQueBase:
                            MsgC.Informa("AVISO", "A versão do seu sistema está mais atualizada que a estrutura da base de dados. \n\nAtualize o sistema Market Gestor e tente entrar novamente.");
                            return false;
                    }
                }
                catch (Market.Model.Business.BusinessException bx)
                {
                    // Business errors are shown and block entry. Other exception types propagate
                    // after the finally block has restored the buttons.
                    MsgC.Erro("ERRO", bx.Message);
                    return false;
                }
            }
            finally
            {
                btnSair.Enabled = true;
                btnConfiguracao.Enabled = true;
            }
            return true;
        }

        /// <summary>
        /// Opens the same versions page offered when the check finds the system out of date.
        /// </summary>
        protected override void atualizarSistema()
        {
            frmCollectorMain.AbrirURLVersoes();
        }

        /// <summary>
        /// The base login runs first, and only a successful result gets the warehouse check.
        /// </summary>
        protected override bool login()
        {
            bool retorno = base.login();

            if (retorno == true)
            {
                UsuarioLogado.Value.CarregarDepositoPadrao();

                // No default warehouse was found after loading. A system user only gets a warning
                // and is let in.
                if (UsuarioLogado.Value.Deposito == null)
                {
                    if (UsuarioLogado.Value.Sistema == true) //usuário é do sistema. Pode entrar
                    {
                        MsgC.Alerta("AVISO", "Seu usuário não tem nenhum depósito cadastrado. Como seu usuário é do sistema ele pode entrar no sistema, mas utilizar ele sem um depósito pode gerar erros.");
                        return true;
                    }

                    // Other users are refused. The store number decides whether the message is
                    // that the WMS was never started or that the user has no warehouse link.
                    if (BusinessUsuarioLogado.PendenteIniciarSistemaWMS(UsuarioLogado.Value.Loja.Numero.Value) == true)
                    {
                        UsuarioLogado.Value = null;
                        MsgC.Informa("ACESSO", "O sistema ainda não foi iniciado. Abra o sistema Market WMS primeiro.");
                        txtSenha.Focus();
                        txtSenha.SelectAll();
                        return false;
                    }
                    else
                    {
                        UsuarioLogado.Value = null;
                        MsgC.Informa("ACESSO", "O usuário não está vinculado a nenhum depósito!");
                        txtSenha.Focus();
                        txtSenha.SelectAll();
                        return false;
                    }
                }
            }
            return retorno;
        }

        /// <summary>
        /// Identifies this module to the version check as WMS_C. The name and version come from the
        /// assembly's product attributes.
        /// </summary>
        protected override ModuloSistema getModuloSistema()
        {
            return ModuloSistema.WMSColetor;
        }

        protected override string getNomeModuloSistema()
        {
            return this.ProductName;
        }

        protected override string getVersaoModuloSistema()
        {
            return this.ProductVersion;
        }

        protected override string getUltimoLogin()
        {
            return Settings.Default.UltimoLogin;
        }

        /// <summary>
        /// Saved immediately, so the last login survives a restart. Until the first save,
        /// getUltimoLogin returns the empty default.
        /// </summary>
        protected override void setUltimoLogin(string login)
        {
            Settings.Default.UltimoLogin = login;
            Settings.Default.Save();
        }

        /// <summary>
        /// The base login uses this central connection string.
        /// </summary>
        protected override string getStrConnectionCenter()
        {
            return Settings.Default.StrConnectionCenter;
        }
    }
}
