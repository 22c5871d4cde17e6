/*
 * Edit form for a UsuarioAreaArmazenamento record. The designer binds one lookup box to its
 * AreaArmazenamento property through bdsPrincipal. Cloning is switched off. Before each save, the
 * record's Deposito is overwritten with the logged-in user's deposit.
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
    public partial class frmCadastroUsuarioAreaArmazenamento : frmBaseCadastro 
    {
        public frmCadastroUsuarioAreaArmazenamento() : base()
        {
            InitializeComponent();
        }

        override protected IBaseDado criarInstanciaDado()
        {
            return new UsuarioAreaArmazenamento();
        }

        protected override bool habilitaClonar()
        {
            return false;
        }

        protected override void antesDeGravar()
        {
            // Base preparation runs first. Deposito is then replaced, so any deposit the record
            // already held gives way to UsuarioLogado's.
            base.antesDeGravar();
            (this.dado as UsuarioAreaArmazenamento).Deposito = new LookupDeposito();
            (this.dado as UsuarioAreaArmazenamento).Deposito.SetLookup(UsuarioLogado.Value.Deposito.Codigo.Value);

        }
    }
}
