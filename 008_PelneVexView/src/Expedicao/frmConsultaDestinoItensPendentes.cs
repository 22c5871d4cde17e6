/*
 * Lists the pending pallets of one destination in the logged-in operator's depot, and opens a
 * pallet's separation items when one is picked. The base consulta form builds the search through
 * criarInstanciaConsulta, takes its columns from getColunasAtivas and calls selecionar for the
 * chosen row. DadoMestre must already hold a Destino before the search is built.
 */
using Market.Lib.Functions;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Entity;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Expedicao;
using Market.Model.Search.WMS.Expedicao;
using static PelneVex.Controller.MWMS;

namespace PelneVex.View.Expedicao
{
    public partial class frmConsultaDestinoItensPendentes : Market.Base.Forms.ViewCollector.frmBaseCollectorConsulta 
    {
        public frmConsultaDestinoItensPendentes() 
        {
            InitializeComponent();
        }

        /// <summary>
        /// Paletes pendentes, no depósito do operador, do destino recebido como DadoMestre.
        /// </summary>
        protected override Market.Model.Search.IBaseConsultaObj criarInstanciaConsulta()
        {
            Market.Model.Search.WMS.Expedicao.ConsultaDestinoItensPendete consulta = new Market.Model.Search.WMS.Expedicao.ConsultaDestinoItensPendete();
            consulta.CdDeposito.Valor = Market.Model.Entity.Sistema.Acesso.UsuarioLogado.Value.Deposito.Codigo.Value;
            // The explicit cast throws if DadoMestre holds anything other than a Destino.
            consulta.CdDestino.Valor = ((Market.Model.Entity.WMS.Cadastro.Destino)DadoMestre).Codigo.Value;
            return consulta;
        }

        protected override string[] getColunasAtivas()
        {
            ConsultaDestinoItensPendeteRetorno col = new ConsultaDestinoItensPendeteRetorno();
            // Only the pallet code and separation code columns are shown. Their names come from
            // lambdas, so renaming either property keeps the list in step.
            return new[] { Reflection.GetMemberName(() => col.CdPalete), Reflection.GetMemberName(() => col.CdSeparacao) };
        }
        protected override void selecionar(IBaseDado dadoSelec)
        {
            Palete palete = new Palete();
            palete.Codigo = (dadoSelec as ConsultaDestinoItensPendeteRetorno).CdPalete;
            // The pallet is reloaded from its code, and if it cannot be loaded the pick is ignored
            // with no message.
            if (palete.Load())
            {
                ShowFrm.ConsultaPaleteItensSeparacao(palete, this.MenuForm);
            }
        }
    }
}
