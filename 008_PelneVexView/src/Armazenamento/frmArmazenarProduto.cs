using Market.Base.Forms.Functions;
using Market.Base.Forms.Functions.Forms;
using Market.Base.Forms.ViewCollector;
using Market.Lib.Functions;
using Market.Model.DBFunctions.WMS;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Armazenamento;
using Market.Model.Entity.WMS.Cadastro;
using PelneVex.Controller;

namespace PelneVex.View.Armazenamento
{
    /// <summary>
    /// Mostra o produto a armazenar na célula e pede a captura do seu código de barra; confirmada a
    /// leitura, abre a confirmação do armazenamento (ShowFrm.ArmazenarProdutoConfirmacao) e devolve
    /// o retorno dela.
    /// </summary>
    public partial class frmArmazenarProduto : frmBaseCollectorCapturaCdBarraNivel2
    {
        private Palete getPalete()
        {
            return (Palete)this.ParamsFormNivel2.Nivel1Obj;
        }

        private Celula getCelula()
        {
            return (Celula)this.ParamsFormNivel2.Nivel2Obj;
        }

        private PaleteArmazenarItensCelula getItemCelula()
        {
            return (PaleteArmazenarItensCelula)this.ParamsFormNivel2.Obj;
        }

        public frmArmazenarProduto()
        {
            InitializeComponent();
        }

        protected override void depoisDeIniciarFormulario()
        {
            base.depoisDeIniciarFormulario();

            ViewUtil.IniciaCadastroDescricaoColetaProduto(getItemCelula().NmProdutoDeposito, getItemCelula().DtValidade, getItemCelula().LoteFornecedor, lblDsProduto, lblTitDtVcto, lblDtVcto, lblTitLote, lblLote);
            ViewUtil.IniciaCadastroDestricaoQtds(getItemCelula().DsQtdEmbalagem, DecimalHelper.DsQtdUN(getItemCelula().QtUnitario, 3), lblUnidade, lblDsQtd);
        }

        protected override void depoisDeCapturar()
        {
            base.depoisDeCapturar();

            // O código lido deve ser de um produto do depósito e ser o produto do item.
            ProdutoDeposito produtoDeposito = DBWMS.Cadastro.GetProdutoDepositoDeCdBarra(UsuarioLogado.Value.Deposito.Codigo.Value, this.CodigoBarras);
            if (produtoDeposito == null || produtoDeposito.CdProdutoDeposito != getItemCelula().CdProdutoDeposito)
            {
                MsgC.Erro("PRODUTO INCORRETO", "Código de barra não confere com o produto a armazenar.");
                return;
            }

            RetornoFrmColetor ret = MWMS.ShowFrm.ArmazenarProdutoConfirmacao(getPalete(), getCelula(), getItemCelula());

            // Voltando da confirmação, o operador pode capturar o produto de novo.
            if (ret.Tipo == TipoRetornoColetor.Voltar)
            {
                return;
            }

            this.RetornoForm = ret;
            this.Close();
        }
    }
}
