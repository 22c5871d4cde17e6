using Market.Base.Forms.Functions;
using Market.Base.Forms.ViewCollector;
using Market.Model.Business.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Cadastro;
using PelneVex.Controller;

namespace PelneVex.View.Saldo
{
    /// <summary>
    /// Captura a etiqueta de um palete ou de uma caixa e mostra as suas informações
    /// (ShowFrm.InformacaoPalete / InformacaoCaixa).
    /// </summary>
    public partial class frmInformacaoPaleteCaixa : frmBaseCollectorCapturaCdBarra
    {
        public frmInformacaoPaleteCaixa()
        {
            InitializeComponent();
        }

        protected override void depoisDeCapturar()
        {
            base.depoisDeCapturar();

            PosicaoDeposito posDeposito = BusinessPosicaoDeposito.getPosicaoDeposito(this.Codigo.Value, null);
            if (posDeposito == null || !posDeposito.ComparaCodigoBarras(this.CodigoBarras))
            {
                MsgC.Alerta("ATENÇÃO", "Palete ou caixa não localizado.");
                return;
            }

            if (posDeposito is Palete)
            {
                MWMS.ShowFrm.InformacaoPalete((Palete)posDeposito);
            }
            else if (posDeposito is Caixa)
            {
                MWMS.ShowFrm.InformacaoCaixa((Caixa)posDeposito);
            }
            else
            {
                MsgC.Alerta("ATENÇÃO", "Capture o código de um palete ou de uma caixa.");
            }
        }
    }
}
