/*
 * Menu editing form built on frmBaseCadastro, customizing its insert, save and delete hooks.
 * Inserts start with the parent and order given to SetCodigoPaiPadrao and the logged user's
 * module. Saving is refused unless the connection is the central base, and deleting copies a
 * removal script to the clipboard.
 */
using Market.Base.Forms.Controller;
using Market.Lib.Forms.Functions;
using Market.Model.DataBase.Sistema;
using Market.Model.Entity;
using Market.Model.Entity.Sistema;
using System;
using System.Windows.Forms;

namespace Market.Base.Forms.View.Menu
{
    public partial class frmBaseCadastroMenu : frmBaseCadastro
    {
        private Int32? codigoPaiPadrao = null;
        private int ordemPadrao = 1;
        public frmBaseCadastroMenu()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Call before an insert is prepared. For example, (5, 3) makes the next new menu start
        /// with parent 5 and order 3.
        /// </summary>
        public void SetCodigoPaiPadrao(Int32? codigoPaiPadrao, int ordem)
        {
            this.codigoPaiPadrao = codigoPaiPadrao;
            this.ordemPadrao = ordem;
        }
        protected override void depoisDePrepararInsercao()
        {
            // With no default parent, the null Int32? becomes an empty string for the lookup.
            paiMTextBoxLookup.SetValorLookup(codigoPaiPadrao.ToString());

            ((Market.Model.Entity.Sistema.Menu)this.dado).Ordem = ordemPadrao;
            ((Market.Model.Entity.Sistema.Menu)this.dado).ModuloSistema = Market.Model.Entity.Sistema.Acesso.UsuarioLogado.Value.ModuloSistema;
        }
        protected override void depoisDePrepararAlteracao()
        {
            base.depoisDePrepararAlteracao();
        }
        protected override void antesDeGravar()
        {
            base.antesDeGravar();
            var menu = (Market.Model.Entity.Sistema.Menu)this.dado;
            // This check runs before Permissoes is touched, so a refused save leaves the list as
            // it was.
            if (!DBConnection.Value.ConnectionCenter)
            {
                throw new Exception("Os menus só podem ser alterados na base central. ( " + DBConnection.Value.StrConnectionCenter + " )");
            }
            if (menu.Permissoes == null)
            {
                menu.Permissoes = new MenuPermissaoTipoList();
            }
            // Permissoes always ends null. The null check above only gives Clear a list to work
            // on.
            menu.Permissoes.Clear();
            menu.Permissoes = null;
        }
        protected override void depoisDeGravar(EstadoCadastro estadoCadastroAntesGravar)
        {
            base.depoisDeGravar(estadoCadastroAntesGravar);
            // Each save raises the default order, so after saving with order 3 the next insert
            // starts at 4.
            this.ordemPadrao++;
        }
        protected override void antesDeExcluir()
        {
            base.antesDeExcluir();

            // Codigo.Value requires a record that has a code. The script is copied before the
            // deletion itself goes ahead.
            Clipboard.SetText(DBSistema.Menu.GetScriptExcluirMenu((this.dado as Market.Model.Entity.Sistema.Menu).Codigo.Value));
            Msg.Informa("Script copiado para o clipboard.");
        }
        protected override void depoisDePrepararEmEspera()
        {
            base.depoisDePrepararEmEspera();
        }
        protected override IBaseDado criarInstanciaDado()
        {
            return new Market.Model.Entity.Sistema.Menu();
        }
        protected override bool habilitaExcluir()
        {
            return true;
        }
    }
}
