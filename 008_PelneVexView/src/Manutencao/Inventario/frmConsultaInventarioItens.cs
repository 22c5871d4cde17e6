/*
 * Lists the cells of one inventory by address and situation. Choosing a cell opens the screen of
 * items counted in it. The InventarioWMS passed in as DadoMestre gives the query its lookup and is
 * handed on with the chosen cell. The select button stays enabled in this designer.
 */
using Market.Base.Forms.ViewCollector;
using Market.Lib.Functions;
using Market.Model.Entity;
using Market.Model.Entity.WMS.Processo.Inventario;
using Market.Model.Search;
using Market.Model.Search.WMS.Processo;
using PelneVex.Controller;

namespace PelneVex.View.Manutencao.Inventario
{
    /// <summary>
    /// Lista as células do inventário recebido como DadoMestre; escolhida uma célula, abre os itens
    /// contados nela.
    /// </summary>
    public partial class frmConsultaInventarioItens : frmBaseCollectorConsulta
    {
        public frmConsultaInventarioItens()
        {
            InitializeComponent();
        }

        protected override IBaseConsultaObj criarInstanciaConsulta()
        {
            ConsultaInventarioItens consulta = new ConsultaInventarioItens();
            consulta.Inventario.SetLookup(((InventarioWMS)this.DadoMestre).Codigo.Value);
            return consulta;
        }

        protected override string[] getColunasAtivas()
        {
            InventarioWMSCelula c = new InventarioWMSCelula();
            return new string[] {
                Reflection.GetMemberName(() => c.DsEndereco),
                Reflection.GetMemberName(() => c.Situacao)
            };
        }

        protected override void selecionar(IBaseDado dadoSelec)
        {
            InventarioWMSCelula inventarioWMSCelula = (InventarioWMSCelula)dadoSelec;
            // The next screen reads InventarioWMS from this cell to build its query, so it must be
            // set before the call. This changes the selected row object itself.
            inventarioWMSCelula.InventarioWMS = (InventarioWMS)this.DadoMestre;

            MWMS.ShowFrm.ConsultaInventarioCelulaItens(inventarioWMSCelula);
        }
    }
}
