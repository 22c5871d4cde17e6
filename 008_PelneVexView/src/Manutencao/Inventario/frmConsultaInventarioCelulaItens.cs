/*
 * Lists the items counted in one inventory cell and lets the operator delete one. The
 * InventarioWMSCelula passed in as DadoMestre supplies both the inventory code and the cell code
 * to the query. It is also attached to each deleted row before that row reaches the business
 * layer. Unlike the other lists here, its designer leaves the delete button visible.
 */
using Market.Base.Forms.Functions;
using Market.Base.Forms.ViewCollector;
using Market.Lib.Functions;
using Market.Model.Business;
using Market.Model.Business.Entity.WMS.Processo.Inventario;
using Market.Model.Entity;
using Market.Model.Entity.WMS.Processo.Inventario;
using Market.Model.Search;
using Market.Model.Search.WMS.Processo;

namespace PelneVex.View.Manutencao.Inventario
{
    /// <summary>
    /// Lista os itens contados na célula do inventário recebida como DadoMestre; o item
    /// selecionado pode ser excluído da contagem (wms.fn_del_inventario_celula_contado).
    /// </summary>
    public partial class frmConsultaInventarioCelulaItens : frmBaseCollectorConsulta
    {
        public frmConsultaInventarioCelulaItens()
        {
            InitializeComponent();
        }

        private InventarioWMSCelula getInventarioWMSCelula()
        {
            return (InventarioWMSCelula)this.DadoMestre;
        }

        protected override IBaseConsultaObj criarInstanciaConsulta()
        {
            ConsultaInventarioCelulaItens consulta = new ConsultaInventarioCelulaItens();
            // frmConsultaInventarioItens.selecionar sets InventarioWMS on the cell before opening
            // this screen. Without that, this line has no inventory to read.
            consulta.Inventario.SetLookup(getInventarioWMSCelula().InventarioWMS.Codigo.Value);
            consulta.Celula.SetLookup(getInventarioWMSCelula().CdCelula.Value);
            return consulta;
        }

        protected override string[] getColunasAtivas()
        {
            RetornoConsultaInventarioCelulaItens c = new RetornoConsultaInventarioCelulaItens();
            return new string[] {
                Reflection.GetMemberName(() => c.CdBarra),
                Reflection.GetMemberName(() => c.DtValidade),
                Reflection.GetMemberName(() => c.LoteFornecedor),
                Reflection.GetMemberName(() => c.QtUnitario),
                Reflection.GetMemberName(() => c.DsQtdEmbalagem),
                Reflection.GetMemberName(() => c.CdPalete),
                Reflection.GetMemberName(() => c.CdCaixa),
                Reflection.GetMemberName(() => c.NmProduto)
            };
        }

        protected override bool excluirRegistroSelecionado(IBaseDado dadoExcluir)
        {
            RetornoConsultaInventarioCelulaItens item = (RetornoConsultaInventarioCelulaItens)dadoExcluir;
            // Attaches the master cell to the row, so Delete gets the inventory and the cell
            // together with the counted item.
            item.InventarioWMSCelula = getInventarioWMSCelula();

            try
            {
                // Returns true only when Delete reports at least one affected row. A result of
                // zero means false.
                return new BusinessInventarioWMSCelulaContado().Delete(item, getDefaultConnection()) > 0;
            }
            catch (BusinessException ex)
            {
                // A BusinessException is shown to the operator and ends as false. Other exception
                // types are not caught here.
                MsgC.Erro(ex);
            }
            return false;
        }
    }
}
