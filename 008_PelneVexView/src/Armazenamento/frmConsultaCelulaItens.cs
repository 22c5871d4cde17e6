/*
 * Read-only list of the stock in one cell. The Celula passed in as DadoMestre supplies the code
 * for the ConsultaCelulaItens query, and getColunasAtivas picks which result columns appear. The
 * designer disables and hides the select button and hides the delete button, so rows can only be
 * viewed.
 */
using Market.Base.Forms.ViewCollector;
using Market.Lib.Functions;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Search;
using Market.Model.Search.WMS.Armazenamento;

namespace PelneVex.View.Armazenamento
{
    /// <summary>
    /// Lista o saldo da célula recebida como DadoMestre (wms.vw_saldo_celula).
    /// </summary>
    public partial class frmConsultaCelulaItens : frmBaseCollectorConsulta
    {
        public frmConsultaCelulaItens()
        {
            InitializeComponent();
        }

        protected override IBaseConsultaObj criarInstanciaConsulta()
        {
            // DadoMestre must be a Celula with its code set before the query is built.
            return new ConsultaCelulaItens() { CdCelula = ((Celula)this.DadoMestre).Codigo.Value };
        }

        protected override string[] getColunasAtivas()
        {
            ConsultaCelulaItensRetorno c = new ConsultaCelulaItensRetorno();
            return new string[] {
                Reflection.GetMemberName(() => c.CdBarra),
                Reflection.GetMemberName(() => c.DtValidade),
                Reflection.GetMemberName(() => c.LoteFornecedor),
                Reflection.GetMemberName(() => c.QtdUnitario),
                Reflection.GetMemberName(() => c.DsQtdEmbalagem),
                Reflection.GetMemberName(() => c.CdPalete),
                Reflection.GetMemberName(() => c.CdCaixa),
                Reflection.GetMemberName(() => c.Nome)
            };
        }
    }
}
