/*
 * Shows a destination's current boarding order and takes a new one in a field bound to the
 * DestinoCarga item. TipoRetorno tells the caller whether the operator confirmed.
 */
using Market.Model.Entity.WMS.Expedicao;
using System.Windows.Forms;

namespace PelneVex.View.Expedicao
{
    public partial class frmInformaNovaOrdemEmbarque : Market.Base.Forms.ViewCollector.frmBaseCollector
    {
        public Market.Model.Entity.WMS.Expedicao.DestinoCarga Item
        {
            get { return item; }
            // The setter rebinds the form and refreshes both labels, and a null value throws in
            // setItem.
            set { setItem(value); }
        }
        public TipoRetornoAlterarOrdem TipoRetorno { get; set; }

        public frmInformaNovaOrdemEmbarque()
        {
            InitializeComponent();
            TipoRetorno = TipoRetornoAlterarOrdem.Nenhum;
        }
        private void setItem(DestinoCarga novoItem)
        {
            item = novoItem;
            bdsPrincipal.DataSource = Item;
            this.lblDestino.Text = item.DsDestino;
            this.lblOrdemAtual.Text = item.OrdemEmbarque.ToString();
        }
        private void btnConfirmar_Click(object sender, System.EventArgs e)
        {
            // Only this button sets Confirmado. Voltar, or any other way of closing, leaves the
            // Nenhum value set in the constructor.
            TipoRetorno = TipoRetornoAlterarOrdem.Confirmado;
            this.Close();
        }
        private void btnVoltar_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
    }
}
