/*
 * Edits a PadraoConsulta record in a form placed at the mouse cursor, with deletion turned off.
 * Preparing an insert shows the "Padrão market" checkbox, already checked, only to developers.
 * Saving then requires the central connection for checked records and assigns the logged-in user
 * to unchecked ones.
 */
using System;
using System.Windows.Forms;
using Market.Base.Forms.Controller;
using Market.Model.Entity;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.Sistema.Consulta;
using Market.Model.Lookup.Sistema.Acesso;

namespace Market.Base.Forms.View.Grid
{
    public partial class frmCadastroPadraoConsulta : frmBaseCadastro
    {
        public frmCadastroPadraoConsulta()
            : base()
        {
            InitializeComponent();
        }

        protected override IBaseDado criarInstanciaDado()
        {
            return new PadraoConsulta();
        }

        protected override bool habilitaExcluir()
        {
            return false;
        }

        private void frmCadastroPadraoConsulta_Load(object sender, EventArgs e)
        {
            Location = Cursor.Position;
        }

        protected override void depoisDePrepararInsercao()
        {
            base.depoisDePrepararInsercao();

            chkSelranexPadrao.Visible = Market.Lib.Functions.MarketUtils.IsDesenvolvedor();
            chkSelranexPadrao.Checked = chkSelranexPadrao.Visible;
        }

        protected override void antesDeGravar()
        {
            base.antesDeGravar();

            // A checked box on any connection other than the central one throws, and the message
            // names the central connection string.
            if (!DBConnection.Value.ConnectionCenter && chkSelranexPadrao.Checked)
                throw new Exception(string.Format("Padrões da market só podem ser gravados na base central. ( {0} )",DBConnection.Value.StrConnectionCenter));

            // Only a visible, unchecked box sets Usuario to the logged-in user's code; when the
            // box is hidden, Usuario is left as it was.
            if (chkSelranexPadrao.Visible && !chkSelranexPadrao.Checked)
            {
                (dado as PadraoConsulta).Usuario = new LookupUsuario();
                (dado as PadraoConsulta).Usuario.SetLookup((UsuarioLogado.Value as Usuario).Codigo);
            }

        }
    }
}
