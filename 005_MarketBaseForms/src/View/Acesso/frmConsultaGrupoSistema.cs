/*
 * Master-detail search screen whose detail tab lists the users of the selected GrupoSistema row.
 * Its hooks start, query, clear and close the ucConsultaUsuarios grid. All of them reuse one
 * ConsultaUsuario filter whose CdGrupo changes with each selection.
 */
using System;
using System.Windows.Forms;
using Market.Model.Search.Sistema.Acesso;
using Market.Model.Lookup.Sistema.Acesso;
using Market.Model.Entity;
using Market.Model.Search.WMS;
using Market.Model.Entity.Sistema.Acesso;

namespace Market.Base.Forms.View.Acesso
{
    public partial class frmConsultaGrupoSistema : frmBaseConsultaMestreDetalhe
    {
        /// <summary>
        /// Created in iniciarDetalhes and then changed in place, not recreated, on each detail
        /// query.
        /// </summary>
        private ConsultaUsuario consultaUsuario;
        public frmConsultaGrupoSistema() 
        {
            InitializeComponent();
        }
        protected override void iniciarDetalhes()
        {
            consultaUsuario = new ConsultaUsuario();
            ucConsultaUsuarios.IniciarUC(this.consultaUsuario,this.MenuForm,"usuarios",false);
        }
        protected override void consultarDetalhe(int Index)
        {
            GrupoSistema item = (GrupoSistema)getDadoSelecionado();
            this.consultaUsuario.CdGrupo = item.Codigo.Value;
            // Header text example: code 3 with name Admin gives "Grupo:3 - Admin".
            this.ucConsultaUsuarios.Consultar(consultaUsuario, "Grupo:" + item.Codigo + " - " + item.Nome);
        }
        protected override void limparDetalhes()
        {
            this.ucConsultaUsuarios.LimparConsulta();
        }
        protected override void encerrarDetalhes()
        {
            this.ucConsultaUsuarios.EncerrarUC();
        }
    }
}
