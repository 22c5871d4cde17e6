using Market.Base.Forms.ViewCollector;
using Market.Model.Business.Entity.WMS.Processo.MovimentoERP;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Processo.MovimentoERP;
using PelneVex.Controller;
using PelneVex.View.Recebimento;

namespace PelneVex.View.Manutencao.MovimentoERP
{
    /// <summary>
    /// Captura cada produto da posição do depósito e abre o cadastro do item do movimento do ERP
    /// (ShowFrm.CadastroMvtoERPItem).
    /// </summary>
    public partial class frmCadastroMvtoERPCapturaProduto : frmBaseCollectorCapturaCdBarraNivel2
    {
        private MvtoERP getMvtoERP()
        {
            return (MvtoERP)this.ParamsFormNivel2.Nivel1Obj;
        }

        /// <summary>
        /// Posição capturada na tela anterior (célula, palete ou caixa).
        /// </summary>
        private PosicaoDeposito getPosicaoDeposito()
        {
            return (PosicaoDeposito)this.ParamsFormNivel2.Nivel2Obj;
        }

        public frmCadastroMvtoERPCapturaProduto()
        {
            InitializeComponent();
        }

        protected override void depoisDeCapturar()
        {
            base.depoisDeCapturar();

            // Produto desconhecido ou sem cadastro no depósito: a mensagem já foi dada.
            ProdutoDeposito prodDeposito = RecebimentoFrmUtil.GetProdutoDepositoValido(UsuarioLogado.Value.Deposito.Codigo.Value, this.CodigoBarras);
            if (prodDeposito == null)
            {
                return;
            }

            MvtoERPItem mvtoERPItem = BusinessMvtoERPItem.CreateMvtoERPItem(getMvtoERP(), getPosicaoDeposito(), prodDeposito.CdProdutoDeposito.Value, UsuarioLogado.Value);

            // Ao voltar do cadastro, a tela fica aberta para o próximo produto.
            MWMS.ShowFrm.CadastroMvtoERPItem(mvtoERPItem, this.CodigoBarras, this.CodigoBarrasCaixa);
        }
    }
}
