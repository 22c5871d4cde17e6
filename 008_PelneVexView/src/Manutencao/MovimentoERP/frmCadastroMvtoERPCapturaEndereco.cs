using Market.Base.Forms.Functions;
using Market.Base.Forms.ViewCollector;
using Market.Model.Business.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Processo.MovimentoERP;
using PelneVex.Controller;

namespace PelneVex.View.Manutencao.MovimentoERP
{
    /// <summary>
    /// Captura a posição do depósito (célula, palete ou caixa) onde os produtos do movimento do
    /// ERP estão; cada posição lida abre a captura dos produtos dela.
    /// </summary>
    public partial class frmCadastroMvtoERPCapturaEndereco : frmBaseCollectorCapturaCdBarraNivel1
    {
        private MvtoERP getMvtoERP()
        {
            return (MvtoERP)this.ParamsForm.Nivel1Obj;
        }

        public frmCadastroMvtoERPCapturaEndereco()
        {
            InitializeComponent();
        }

        protected override void depoisDeCapturar()
        {
            base.depoisDeCapturar();

            PosicaoDeposito posDeposito = BusinessPosicaoDeposito.getPosicaoDeposito(this.Codigo.Value, null);
            if (posDeposito == null)
            {
                MsgC.Informa("ATENÇÃO", "Posição não cadastrada.");
                return;
            }

            if (!posDeposito.ComparaCodigoBarras(this.CodigoBarras))
            {
                MsgC.Informa("ATENÇÃO", "Código de barras inválido.");
                return;
            }

            // Ao voltar dos produtos, a tela fica aberta para a próxima posição.
            MWMS.ShowFrm.CadastroMvtoERPCapturaProduto(getMvtoERP(), posDeposito);
        }
    }
}
