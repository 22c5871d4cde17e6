/*
 * Lists the pallets with pending position transfers in the logged-in user's depot and opens a
 * pallet's items when a row is chosen. On opening, aposAbrirConsulta fills the form parameters
 * with the "DP" level and the user's depot code before handing over to the base query screen.
 * criarInstanciaConsulta filters the query by that same depot, and getColunasAtivas picks the
 * columns shown. selecionar turns the chosen row into a pallet, loads it, and opens the item view
 * only when the load succeeds.
 */
using Market.Base.Forms.Functions;
using Market.Base.Forms.Functions.Forms;
using Market.Base.Forms.ViewCollector;
using Market.Lib.Functions;
using Market.Model.Entity;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Armazenamento.Transferencia;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Search.WMS.Armazenamento.Transferencia;
using PelneVex.Controller;
using PelneVex.View.Armazenamento.Transferencia;
using System.Windows.Forms;

namespace PelneVex.View.Armazenamento.Transferencia
{
    public partial class frmConsultaTransferenciaPaletePendente : frmBaseCollectorConsulta
    {
        #region EVENTOS
        public frmConsultaTransferenciaPaletePendente()
        {
            InitializeComponent();
        }

        protected override void aposAbrirConsulta()
        {
            // ParamsForm is assigned before the base call, so the base method runs with these
            // values in place; the depot code is stored as text, so depot 3 becomes "3".
            ParamsForm = new ParamsConsultaColetor
            {
                MenuForm = MenuForm,
                Nivel1Sigla = "DP",
                Nivel1Descricao = UsuarioLogado.Value.Deposito.Codigo.Value.ToString()
            };

            base.aposAbrirConsulta();
        }

        /// <summary>
        /// Paletes em transferência no depósito do operador.
        /// </summary>
        protected override Market.Model.Search.IBaseConsultaObj criarInstanciaConsulta()
        {
            Market.Model.Search.WMS.Armazenamento.Transferencia.ConsultaTransferenciaPosicaoPaletePendente consulta = new Market.Model.Search.WMS.Armazenamento.Transferencia.ConsultaTransferenciaPosicaoPaletePendente();
            // The depot filter comes from the same logged-in user as Nivel1Descricao, so the
            // header and the rows refer to one depot.
            consulta.Deposito.SetLookup(Market.Model.Entity.Sistema.Acesso.UsuarioLogado.Value.Deposito.Codigo.Value);
            return consulta;
        }

        protected override string[] getColunasAtivas()
        {
            ConsultaTransferenciaPosicaoPaletePendenteRetorno obj = new ConsultaTransferenciaPosicaoPaletePendenteRetorno();
            // Each entry is a property name of the return type read from a lambda rather than a
            // literal string; obj exists only as the target of those lambdas.
            return new string[]{
                Reflection.GetMemberName<string>(() => obj.CodigoBarra),
                Reflection.GetMemberName<TipoTransferenciaPosicao>(() => obj.Tipo),
                Reflection.GetMemberName<int>(() => obj.CdTransferenciaPosicao),
                Reflection.GetMemberName<int>(() => obj.CdUsuarioDeposito),
                Reflection.GetMemberName<string>(() => obj.NmUsuarioDeposito)
            };
        }

        protected override void selecionar(IBaseDado dadoSelec)
        {
            // The row must be a ConsultaTransferenciaPosicaoPaletePendenteRetorno; only its Codigo
            // is copied, and Load fills in the rest of the pallet.
            Palete palete = new Palete
            {
                Codigo = (dadoSelec as ConsultaTransferenciaPosicaoPaletePendenteRetorno).Codigo
            };
            // If the pallet does not load, nothing is shown and the query stays open.
            if (BaseDadoHelper.Load(palete))
            {
                MWMS.ShowFrm.ConsultaPaleteItens(palete);
            }
        }
        #endregion EVENTOS
    }
}
