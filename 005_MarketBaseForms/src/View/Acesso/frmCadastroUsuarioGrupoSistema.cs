/*
 * Edit form for a UsuarioGrupoSistema record, with one lookup box bound to its Grupo property.
 * Unlike the two forms above, it leaves cloning to the base default.
 */
using System.Windows.Forms;
using Market.Model.Entity;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Lookup.Sistema.Acesso;

namespace Market.Base.Forms.View.Acesso
{
    public partial class frmCadastroUsuarioGrupoSistema : frmBaseCadastro 
    {
        public frmCadastroUsuarioGrupoSistema() : base()
        {
            InitializeComponent();
        }

        override protected IBaseDado criarInstanciaDado()
        {
            return new UsuarioGrupoSistema();
        }
    }
}
