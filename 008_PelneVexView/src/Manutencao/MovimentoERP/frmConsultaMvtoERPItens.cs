/*
 * Lists the items already collected for one ERP movement. The base query screen builds its search
 * from criarInstanciaConsulta, filtered by the code of the MvtoERP passed as DadoMestre. It shows
 * only the columns named in getColunasAtivas. The designer hides and disables the confirm button,
 * so this list is read-only.
 */
using Market.Base.Forms.ViewCollector;
using Market.Lib.Functions;
using Market.Model.Entity.WMS.Processo.MovimentoERP;
using Market.Model.Search;
using Market.Model.Search.WMS.Processo;

namespace PelneVex.View.Manutencao.MovimentoERP
{
    /// <summary>
    /// Lista os itens já coletados do movimento do ERP recebido como DadoMestre.
    /// </summary>
    public partial class frmConsultaMvtoERPItens : frmBaseCollectorConsulta
    {
        public frmConsultaMvtoERPItens()
        {
            InitializeComponent();
        }

        protected override IBaseConsultaObj criarInstanciaConsulta()
        {
            // DadoMestre must be a MvtoERP, because any other object makes this cast throw.
            return new ConsultaMvtoERPItens() { CdMovimento = ((MvtoERP)this.DadoMestre).Codigo };
        }

        protected override string[] getColunasAtivas()
        {
            // c only lets the lambdas name its members. The returned names, in this order, are the
            // columns shown.
            ConsultaMvtoERPItensRetorno c = new ConsultaMvtoERPItensRetorno();
            return new string[] {
                Reflection.GetMemberName(() => c.CdBarras),
                Reflection.GetMemberName(() => c.DtValidade),
                Reflection.GetMemberName(() => c.QtUnitario),
                Reflection.GetMemberName(() => c.DsQtdEmbalagem),
                Reflection.GetMemberName(() => c.CdPosicaoDeposito),
                Reflection.GetMemberName(() => c.NmProduto)
            };
        }
    }
}
