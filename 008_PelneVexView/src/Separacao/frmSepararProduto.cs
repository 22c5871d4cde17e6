using System;
using Market.Base.Forms.Componentes.Button.Repository;
using Market.Base.Forms.Functions;
using Market.Base.Forms.Functions.Forms;
using Market.Base.Forms.ViewCollector;
using Market.Lib.Functions;
using Market.Model.DBFunctions.WMS;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Separacao;
using PelneVex.Controller;

namespace PelneVex.View.Separacao
{
    /// <summary>
    /// Mostra o produto a separar na célula e pede a captura do seu código de barra; confirmada a
    /// leitura, abre a confirmação da quantidade (ShowFrm.SepararPaleteMistoItemProdutoConfirmacao).
    /// </summary>
    public partial class frmSepararProduto : frmBaseCollectorCapturaCdBarraNivel2
    {
        private SepararProduto getSepararProduto()
        {
            return (SepararProduto)base.ParamsFormNivel2.Obj;
        }

        private Palete getPaleteSeparacao()
        {
            return (Palete)base.ParamsFormNivel2.Nivel1Obj;
        }

        private Celula getCelula()
        {
            return (Celula)base.ParamsFormNivel2.Nivel2Obj;
        }

        public frmSepararProduto()
        {
            InitializeComponent();
        }

        protected override void depoisDeIniciarFormulario()
        {
            base.depoisDeIniciarFormulario();

            ViewUtil.IniciaCadastroDescricaoColetaProduto(getSepararProduto().Produto.Nome, getSepararProduto().DtValidade, getSepararProduto().LoteFornecedor, lblDsProduto, lblTitDtVcto, lblDtVcto, lblTitLote, lblLote);
            ViewUtil.IniciaCadastroDestricaoQtds(getSepararProduto().DsQtdEmbalagem, DecimalHelper.DsQtdUN(getSepararProduto().QtUnitario, 3), lblUnidade, lblDsQtd);
        }

        protected override void depoisDeCapturar()
        {
            // O código lido deve ser de um produto do depósito e ser o produto a separar.
            ProdutoDeposito produtoDeposito = DBWMS.Cadastro.GetProdutoDepositoDeCdBarra(UsuarioLogado.Value.Deposito.Codigo.Value, base.CodigoBarras);
            if (produtoDeposito == null || produtoDeposito.CdProdutoDeposito != getSepararProduto().Produto.Numero)
            {
                MsgC.Erro("PRODUTO INCORRETO", "Código de barra não confere com o produto '" + getSepararProduto().Produto.Nome + "'.");
                return;
            }

            RetornoFrmColetor ret = MWMS.ShowFrm.SepararPaleteMistoItemProdutoConfirmacao(getPaleteSeparacao(), getCelula(), getSepararProduto());

            // Voltando da confirmação, o operador pode capturar o produto de novo.
            if (ret.Tipo == TipoRetornoColetor.Voltar)
            {
                return;
            }

            base.RetornoForm = ret;
            this.Close();
        }

        private void btnEncerrarSeparacaoPL_Click(object sender, EventArgs e)
        {
            if (SeparacaoFrmUtil.EncerrarPaleteSeparacao(getPaleteSeparacao(), getSepararProduto().Separacao))
            {
                base.RetornoForm.Tipo = TipoRetornoColetor.Encerrar;
                base.Close();
            }
        }

        private void btnNaoEncontrou_Click(object sender, EventArgs e)
        {
            if (!MsgC.Confirmar("Não encontrou?", "Confirma que não foi possível encontrar o produto solicitado?", "SIM", "NÃO", RepositoryMButton.TipoBtn.Confirmar, RepositoryMButton.TipoBtn.Cancelar))
                return;

            SeparacaoFrmUtil.SeparacaoNaoEncontrada(getSepararProduto());

            base.RetornoForm.Tipo = TipoRetornoColetor.NaoLocalizado;

            base.Close();
        }
    }
}
