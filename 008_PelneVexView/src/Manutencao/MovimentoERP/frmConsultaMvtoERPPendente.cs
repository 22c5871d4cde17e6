/*
 * Lists the pending ERP movements for the store of the operator's deposit and hands the chosen one
 * to the address capture screen. The query is filtered by that store before the base screen runs
 * it. Once the query opens, the header shows the sigla DP with the deposit code. Each selection
 * requeries the list after the capture screen ends.
 */
using Market.Base.Forms.Functions.Forms;
using Market.Base.Forms.ViewCollector;
using Market.Lib.Functions;
using Market.Model.Entity;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Processo.MovimentoERP;
using Market.Model.Search;
using Market.Model.Search.WMS.Processo;
using PelneVex.Controller;

namespace PelneVex.View.Manutencao.MovimentoERP
{
    /// <summary>
    /// Lista os movimentos do ERP pendentes da loja do depósito do operador; escolhido um
    /// movimento, abre a captura das posições e produtos dele.
    /// </summary>
    public partial class frmConsultaMvtoERPPendente : frmBaseCollectorConsulta
    {
        public frmConsultaMvtoERPPendente()
        {
            InitializeComponent();
        }

        protected override IBaseConsultaObj criarInstanciaConsulta()
        {
            ConsultaMvtoERPPendente consulta = new ConsultaMvtoERPPendente();
            // The store of the logged user's deposit is passed to the lookup as text.
            consulta.Loja.SetLookup(UsuarioLogado.Value.Deposito.Value.Loja.ToString());
            return consulta;
        }

        protected override string[] getColunasAtivas()
        {
            MvtoERP c = new MvtoERP();
            return new string[] {
                Reflection.GetMemberName(() => c.Codigo),
                Reflection.GetMemberName(() => c.NmTipoMvto),
                Reflection.GetMemberName(() => c.DataHora)
            };
        }

        protected override void aposAbrirConsulta()
        {
            // ParamsForm is replaced before base.aposAbrirConsulta runs, so the base call already
            // finds the DP header values. The current MenuForm is kept.
            ParamsForm = new ParamsConsultaColetor
            {
                MenuForm = MenuForm,
                Nivel1Sigla = "DP",
                Nivel1Descricao = UsuarioLogado.Value.Deposito.Codigo.Value.ToString()
            };

            this.Text = "Movimentos ERP pendentes";

            base.aposAbrirConsulta();
        }

        protected override void selecionar(IBaseDado dadoSelec)
        {
            try
            {
                MWMS.ShowFrm.CadastroMvtoERPCapturaEndereco((MvtoERP)dadoSelec);
            }
            finally
            {
                // This runs in finally, so the list is requeried whether the capture screen
                // returns normally or throws.
                reiniciarConsulta();
            }
        }
    }
}
