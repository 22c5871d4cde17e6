/*
 * Edit form for a UsuarioDeposito record, whose Deposito property is bound through bdsPrincipal to
 * the single lookup box.
 */
using System.Windows.Forms;
using Market.Model.Entity;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Lookup.WMS.Cadastro;
using Market.Base.Forms.Componentes.SELRANEX.Repository;
using Market.Base.Forms.Componentes.Button.Repository;

namespace Market.Base.Forms.View.Acesso
{
    public partial class frmCadastroUsuarioDeposito : frmBaseCadastro 
    {
        public frmCadastroUsuarioDeposito() : base()
        {
            InitializeComponent();
        }

        override protected IBaseDado criarInstanciaDado()
        {
            return new UsuarioDeposito();
        }

        /// <summary>
        /// Returning false keeps the clone option off for this form.
        /// </summary>
        protected override bool habilitaClonar()
        {
            return false;
        }
    }
}
