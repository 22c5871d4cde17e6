using Market.Lib.Functions;
using Market.Model.Entity.WMS.Armazenamento;

namespace PelneVex.View.Armazenamento
{
    /// <summary>
    /// Pergunta a quantidade que coube no local quando não há espaço para todo o item. A
    /// quantidade informada é gravada em Item.Saldo; quem chama decide pelo TipoRetorno.
    /// </summary>
    public partial class frmArmazenarEspacoInsuficiente : Market.Base.Forms.ViewCollector.frmBaseCollector
    {
        private PaleteArmazenarItensCelula item;

        /// <summary>
        /// Item em armazenamento; ao ser informado, preenche o produto e a quantidade atual.
        /// </summary>
        public PaleteArmazenarItensCelula Item
        {
            get { return item; }
            set { setItem(value); }
        }

        /// <summary>
        /// Fica Nenhum enquanto o operador não confirmar nem voltar.
        /// </summary>
        public TipoRetornoArmazenarEspacoInsuficiente TipoRetorno { get; set; }

        public frmArmazenarEspacoInsuficiente()
        {
            InitializeComponent();
            TipoRetorno = TipoRetornoArmazenarEspacoInsuficiente.Nenhum;
        }

        private void setItem(PaleteArmazenarItensCelula novoItem)
        {
            item = novoItem;
            lblDsProduto.Text = item.NmProdutoDeposito;
            lblQtdAtual.Text = DecimalHelper.DsQtdUN(item.Saldo, 3) + " UN";
            txtQuantidade.SELRANEX.Valor = item.Saldo;
        }

        private void btnConfirmar_Click(object sender, System.EventArgs e)
        {
            item.Saldo = txtQuantidade.SELRANEX.Valor;
            TipoRetorno = TipoRetornoArmazenarEspacoInsuficiente.Confirmado;
            this.Close();
        }

        private void btnVoltar_Click(object sender, System.EventArgs e)
        {
            TipoRetorno = TipoRetornoArmazenarEspacoInsuficiente.Cancelado;
            this.Close();
        }
    }
}
