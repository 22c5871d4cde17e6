/*
 * User registration form on a master-detail base: it supplies a new Usuario as the bound record,
 * disables cloning and deletion, and links grids for groups, deposits and storage areas plus a
 * permissions view to that record. Any insert, update or delete in the groups grid refreshes the
 * permissions view and, if the edited user is the logged-in one, sets a flag so that user's
 * permissions are reloaded when the form closes.
 */
using System.Windows.Forms;
using Market.Base.Forms.Componentes.SELRANEX.Repository;
using Market.Base.Forms.View.UserControls.Detalhe;
using Market.Model.Entity;
using Market.Model.Entity.Sistema.Acesso;
using Market.Lib.Functions;

namespace Market.Base.Forms.View.Acesso
{
    public partial class frmCadastroUsuario : frmBaseCadastroMestreDetalhe
    {
        public frmCadastroUsuario()
        {
            InitializeComponent();
        }

        protected override IBaseDado criarInstanciaDado()
        {
            return new Usuario();
        }

        protected override bool habilitaClonar()
        {
            return false;
        }

        protected override bool habilitaExcluir()
        {
            return false;
        }

        protected override void iniciarDetalhes()
        {
            ucPermissaoSistema.IniciarUC((Usuario)dado);

            // Each grid gets a path built from the Usuario collection named in the lambda and the
            // form type used to edit one item, and in-place editing is then switched off.
            string caminho = Reflection.GetMemberName(() => ((Usuario)dado).Grupos);
            ucDetalheCadastroGrupos.IniciarUC<UsuarioGrupoSistema>(bdsPrincipal, caminho, typeof(frmCadastroUsuarioGrupoSistema), MenuForm);
            ucDetalheCadastroGrupos.HabilitarAlterar = false;

            caminho = Reflection.GetMemberName(() => ((Usuario)dado).Depositos);
            ucDetalheCadastroDeposito.IniciarUC<UsuarioDeposito>(bdsPrincipal, caminho, typeof(frmCadastroUsuarioDeposito), MenuForm);
            ucDetalheCadastroDeposito.HabilitarAlterar = false;

            caminho = Reflection.GetMemberName(() => ((Usuario)dado).AreasArmazenamento);
            ucDetalheCadastroAreas.IniciarUC<UsuarioAreaArmazenamento>(bdsPrincipal, caminho, typeof(frmCadastroUsuarioAreaArmazenamento), MenuForm);
            ucDetalheCadastroAreas.HabilitarAlterar = false;
        }

        protected override void encerrarDetalhes()
        {
            ucDetalheCadastroGrupos.EncerrarUC();
            ucDetalheCadastroDeposito.EncerrarUC();
            ucDetalheCadastroAreas.EncerrarUC();
        }

        protected override void limparDetalhes()
        {
            ucDetalheCadastroGrupos.LimparConsulta();
            ucDetalheCadastroDeposito.LimparConsulta();
            ucDetalheCadastroAreas.LimparConsulta();
        }

        /// <summary>
        /// All three group events run the same two steps, because any change of groups can change
        /// the permissions the user inherits.
        /// </summary>
        private void ucDetalheCadastroGrupos_AfterDeleteDetail(object sender, DetailEventArgs e)
        {
            ucPermissaoSistema.Atualizar();
            atualizarPermissoesUsuarioLogado();
        }

        private void ucDetalheCadastroGrupos_AfterInsertDetail(object sender, DetailEventArgs e)
        {
            ucPermissaoSistema.Atualizar();
            atualizarPermissoesUsuarioLogado();
        }

        private void ucDetalheCadastroGrupos_AfterUpdateDetail(object sender, DetailEventArgs e)
        {
            ucPermissaoSistema.Atualizar();
            atualizarPermissoesUsuarioLogado();
        }

        private void atualizarPermissoesUsuarioLogado()
        {
            // Only matching codes set the flag, so group changes on another user never reload the
            // session's permissions.
            if (UsuarioLogado.Value.Codigo == (dado as Usuario).Codigo)
            {
                permissoesUsuarioAlteradas = true;                
            }
        }

        /// <summary>
        /// Reloading here, not on each grid event, means several group edits cost one reload.
        /// </summary>
        private void frmCadastroUsuario_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (permissoesUsuarioAlteradas)
            {
                UsuarioLogado.Value.RecarregarPermissoes();
            }
        }

        /// <summary>
        /// Set only by atualizarPermissoesUsuarioLogado and never reset in this class.
        /// </summary>
        private bool permissoesUsuarioAlteradas = false;
    }
}
