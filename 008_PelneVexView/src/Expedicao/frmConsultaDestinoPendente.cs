/*
 * Lists the destinations that have pending pallets in the operator's depot, showing each one's
 * description and pallet count. Picking a row opens the pending-items list for that destination.
 * aposAbrirConsulta fills the header parameters, and selecionar reloads the chosen destination by
 * its code before opening the next form.
 */
using Market.Base.Forms.Functions.Forms;
using Market.Lib.Functions;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Entity;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Search.WMS.Expedicao;
using static PelneVex.Controller.MWMS;

namespace PelneVex.View.Expedicao
{
    public partial class frmConsultaDestinoPendente : Market.Base.Forms.ViewCollector.frmBaseCollectorConsulta 
    {
        public frmConsultaDestinoPendente() 
        {
            InitializeComponent();
        }

        /// <summary>
        /// Destinos com paletes pendentes no depósito do operador.
        /// </summary>
        protected override Market.Model.Search.IBaseConsultaObj criarInstanciaConsulta()
        {
            Market.Model.Search.WMS.Expedicao.ConsultaDestinoPendente consulta = new Market.Model.Search.WMS.Expedicao.ConsultaDestinoPendente();
            consulta.CdDeposito.Valor = Market.Model.Entity.Sistema.Acesso.UsuarioLogado.Value.Deposito.Codigo.Value;
            return consulta;
        }

        protected override string[] getColunasAtivas()
        {
            ConsultaDestinoPendenteRetorno col = new ConsultaDestinoPendenteRetorno();
            // Only the destination description and pallet count are displayed, even though
            // selecionar also reads CdDestino from the row.
            return new[] { Reflection.GetMemberName(() => col.DsDestino), Reflection.GetMemberName(() => col.NrPaletes) };
        }
        protected override void aposAbrirConsulta() 
        {
            // ParamsForm is replaced before the base call, so the base runs with the header
            // already set. The header shows level one as "DP" followed by the depot code.
            ParamsForm = new ParamsConsultaColetor()
            {
                MenuForm = this.MenuForm,
                Nivel1Sigla = "DP",
                Nivel1Descricao = UsuarioLogado.Value.Deposito.Codigo.Value.ToString()
            };
            base.aposAbrirConsulta();
        }
        protected override void selecionar(IBaseDado dadoSelec)
        {
            Destino destino = new Destino();
            // The "as" cast gives null for any other row type, and reading CdDestino from it would
            // then throw.
            destino.Codigo = (dadoSelec as ConsultaDestinoPendenteRetorno).CdDestino;
            // The destination form opens only when the destination loads, so an unknown code does
            // nothing.
            if (destino.Load())
            {
                ShowFrm.ConsultaDestinoItensPendente(destino);
            }
        }
    }
}
