/*
 * Fills a user search form with two detail tabs, groups and deposits, for the user currently
 * selected in the master grid. iniciarDetalhes creates one search object per tab and binds each to
 * its grid control. consultarDetalhe then puts the selected user's code into the matching search
 * object and runs that tab's query. iniciarDetalhes must run before consultarDetalhe, since the
 * search fields stay null until then. limparDetalhes and encerrarDetalhes clear or close both
 * grids together.
 */
using Market.Model.Search.Sistema.Acesso;
using Market.Model.Search.WMS.Cadastro;
namespace Market.Base.Forms.View.Acesso {
    public partial class frmConsultaUsuario : Market.Base.Forms.View.frmBaseConsultaMestreDetalhe {
        public frmConsultaUsuario() {
            InitializeComponent();
        }

        ConsultaGrupoSistema consultaGrupoSistema;

        ConsultaDeposito consultaDeposito;

        protected override void iniciarDetalhes() {

            consultaGrupoSistema = new ConsultaGrupoSistema();

            consultaDeposito = new ConsultaDeposito();

            ucConsultaGrupos.IniciarUC(consultaGrupoSistema, MenuForm, "grupos", ocultarOpcaoSelecionar: false);

            ucConsultaDepositos.IniciarUC(consultaDeposito, MenuForm, "depositos", ocultarOpcaoSelecionar: false);
        }

        /// <summary>
        /// Case 0 refreshes the groups grid and case 1 the deposits grid; any other index queries
        /// nothing.
        /// </summary>
        protected override void consultarDetalhe(int Index) {
            // The cast assumes the master row is a Usuario; another type throws
            // InvalidCastException.
            var usuario = (Market.Model.Entity.Sistema.Acesso.Usuario)getDadoSelecionado();

            var descricao = "Usuário:" + usuario.Codigo + " - " + usuario.Nome;
            switch (Index) {
                case 0:
                    // Codigo is nullable, so .Value throws if the selected user has no code.
                    consultaGrupoSistema.CdUsuario = usuario.Codigo.Value;
                    ucConsultaGrupos.Consultar(consultaGrupoSistema,descricao);
                    break;
                case 1:
                    consultaDeposito.CdUsuario = usuario.Codigo.Value;
                    ucConsultaDepositos.Consultar(consultaDeposito, descricao);
                    break;
            }
        }

        protected override void limparDetalhes() {
            ucConsultaGrupos.LimparConsulta();
            ucConsultaDepositos.LimparConsulta();
        }

        protected override void encerrarDetalhes() {
            ucConsultaGrupos.EncerrarUC();

            ucConsultaDepositos.EncerrarUC();
        }

    }
}
