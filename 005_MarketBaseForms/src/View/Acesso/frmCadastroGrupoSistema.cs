using System;
using System.Windows.Forms;
using Market.Base.Forms.Componentes.Button.Repository;
using Market.Base.Forms.Componentes.SELRANEXCheck;
using Market.Base.Forms.Componentes.SELRANEXCombo;
using Market.Base.Forms.Componentes.SELRANEXSearch;
using Market.Base.Forms.View.UserControls.Detalhe;
using Market.Lib.Functions;
using Market.Model.Entity;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Lookup;
using Market.Model.Lookup.Sistema.Acesso;


namespace Market.Base.Forms.View.Acesso
{
    public partial class frmCadastroGrupoSistema : frmBaseCadastroMestreDetalhe
    {
        private Boolean permissoesUsuarioAlteradas = false;

        public frmCadastroGrupoSistema()
            : base()
        {
            InitializeComponent();
            // Set after InitializeComponent so it overrides the base form's value for this editor.
            gravarAtributosDetalhes = false;
        }

        protected override IBaseDado criarInstanciaDado()
        {
            return new GrupoSistema();
        }

        protected override void iniciarDetalhes()
        {
            // The permission grid can only be edited when the current user has the Editar
            // permission on this screen.
            ucPermissaoSistema.IniciarUC((GrupoSistema)dado, Permite(Market.Model.Entity.Sistema.PermissaoMenu.Alterar));

            //Passar o lambda como parametro para pegar o name da coluna com segurança.
            //Caso troque o nomd a coluna ou algo assim, o compilador vai avisar que não foi encontrado o metodo
            ucDetalheCadastroUsuarios.IniciarUC<GrupoSistemaUsuario>(bdsPrincipal
                                                                    , Reflection.GetMemberName(() => ((GrupoSistema)dado).Usuarios)
                                                                    , typeof(frmCadastroGrupoSistemaUsuario)
                                                                    , MenuForm
                                                                    );
            // Members can be added or removed but not edited in place; the designer value of true
            // is overridden here.
            ucDetalheCadastroUsuarios.HabilitarAlterar = false;
        }

        /// <summary>
        /// Ends the user grid's bindings before it is torn down, so they never write into a list
        /// that no longer exists.
        /// </summary>
        protected override void encerrarDetalhes()
        {
            //Chamado para informar que vai morrer o UC para ele encerrar os binds, e ai o bind não causar 
            //problemas por tentar adicionar em algo que não existe mais
            ucDetalheCadastroUsuarios.EncerrarUC();
        }

        protected override void limparDetalhes()
        {
            ucPermissaoSistema.LimparConsulta();
            ucDetalheCadastroUsuarios.LimparConsulta();
        }

        private void ucPermissaoSistema_AfterInsertDetail(object sender, Market.Base.Forms.View.UserControls.Detalhe.DetailEventArgs e)
        {
            atualizaPermissaoUsuarioLogado();
        }

        private void ucPermissaoSistema_AfterDeleteDetail(object sender, Market.Base.Forms.View.UserControls.Detalhe.DetailEventArgs e)
        {
            atualizaPermissaoUsuarioLogado();
        }

        private void ucPermissaoSistema_AfterUpdateDetail(object sender, Market.Base.Forms.View.UserControls.Detalhe.DetailEventArgs e)
        {
            atualizaPermissaoUsuarioLogado();
        }

        /// <summary>
        /// Marks a reload only when the group being edited is one of the logged-in user's own
        /// groups; a null group list or null group entry never matches.
        /// </summary>
        private void atualizaPermissaoUsuarioLogado()
        {
            if ((UsuarioLogado.Value as Usuario).Grupos != null)
            {
                if ((UsuarioLogado.Value as Usuario).Grupos.Find(gr => gr.Grupo != null && gr.Grupo.Codigo == (dado as GrupoSistema).Codigo) != null)
                    permissoesUsuarioAlteradas = true;
            }
        }

        /// <summary>
        /// Caso o usuário alterou as suas permissões em um grupo do qual ele participa, vou recarregar a permissão dele.
        /// Se eu não fizer isso, a menos se o usuário for root, ele não vai conseguir acessar as páginas alteradas e nem ver os menus, 
        /// pois a primeira vez que validou a permissão ainda era antes de ter alterado (validação essa que é salvada em variaveis após a primeira vez que foi executado)
        /// </summary>
        private void frmCadastroGrupoSistema_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The flag is set by permission inserts, updates and deletes only; changes on the
            // users tab never set it.
            if (permissoesUsuarioAlteradas)
            {
                UsuarioLogado.Value.RecarregarPermissoes();
            }
        }
    }
}
