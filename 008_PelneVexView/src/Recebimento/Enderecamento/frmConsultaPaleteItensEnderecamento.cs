/*
 * Lists the stock entries on the pallet passed in as DadoMestre. Each row shows bar code, expiry,
 * supplier lot, pack, unit quantity, box, name and sector. The selected entry can be deleted
 * through the put-away business rule. The query takes only the pallet code, so DadoMestre must be
 * a Palete with a Codigo set.
 */
using Market.Base.Forms.ViewCollector;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Search;
using Market.Model.Search.WMS.Base;
using Market.Model.Search.WMS.Recebimento;
using Market.Model.Search.WMS.Saldo;
using Market.Lib.Functions;
using Market.Model.Business.Entity.WMS.Recebimento.Enderecamento;

namespace PelneVex.View.Recebimento.Enderecamento
{
    public partial class frmConsultaPaleteItensEnderecamento : frmBaseCollectorConsulta
    {
        public frmConsultaPaleteItensEnderecamento()
        {
            InitializeComponent();
        }

        protected override IBaseConsultaObj criarInstanciaConsulta()
        {
            return new ConsultaSaldoPalete
            {
                CdPalete = ((Palete)DadoMestre).Codigo.Value
            };
        }

        /// <summary>
        /// The item to remove is identified to ExcluirItemEnderecado by depot, product, position,
        /// expiry and supplier lot, with the user code passed alongside. The method returns true
        /// only when more than zero records were affected.
        /// </summary>
        protected override bool excluirRegistroSelecionado(Market.Model.Entity.IBaseDado dadoExcluir)
        {
            ConsultaSaldoPaleteRetorno aux = (ConsultaSaldoPaleteRetorno)dadoExcluir;
            return BusinessSaldoDepositoEnderecar.ExcluirItemEnderecado(
                UsuarioLogado.Value.Deposito.Codigo.Value, aux.CdProdutoDeposito, aux.CdPosicaoDeposito,
                aux.DtValidade, aux.LoteFornecedor, UsuarioLogado.Value.Codigo.Value, getDefaultConnection()) > 0;
        }

        /// <summary>
        /// The eight columns are shown in this order. Expiry and lot appear because they are part
        /// of what identifies an item for deletion.
        /// </summary>
        protected override string[] getColunasAtivas()
        {
            ConsultaSaldoPaleteRetorno obj = new ConsultaSaldoPaleteRetorno();
            return new string[] {
                Reflection.GetMemberName(() => obj.CdBarra) ,
                Reflection.GetMemberName(() => obj.DtValidade),
                Reflection.GetMemberName(() => obj.LoteFornecedor),
                Reflection.GetMemberName(() => obj.DsQtdEmbalagem),
                Reflection.GetMemberName(() => obj.QtdUnitario),
                Reflection.GetMemberName(() => obj.CdCaixa),
                Reflection.GetMemberName(() => obj.Nome),
                Reflection.GetMemberName(() => obj.CdSetor)
            };
        }
    }
}
