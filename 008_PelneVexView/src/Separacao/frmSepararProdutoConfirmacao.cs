/*
 * Asks the operator how many units of a picking item were actually separated and saves that amount
 * on the item. The amount must be above zero and no more than the amount requested. Before saving,
 * the item is also pointed at the picking pallet and at the logged user. A save that reports
 * changed rows closes the screen with the Concluir return. Any other result leaves the screen open
 * and restores the item to the requested amount.
 */
using System;
using System.Windows.Forms;
using Market.Base.Forms.Functions;
using Market.Base.Forms.Functions.Forms;
using Market.Base.Forms.ViewCollector;
using Market.Lib.Functions;
using Market.Model.Business;
using Market.Model.Entity;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Separacao;

namespace PelneVex.View.Separacao
{
    /// <summary>
    /// Confirma a quantidade separada do produto e a grava no palete de separação
    /// (wms.fn_set_separacao_item_produto). A quantidade pode ser menor que a pedida, nunca maior.
    /// </summary>
    public partial class frmSepararProdutoConfirmacao : frmBaseCollectorCapturaCdBarraNivel2
    {
        /// <summary>
        /// Quantidade unitária pedida, guardada antes de o operador alterar o item.
        /// </summary>
        private decimal qtdSeparar;

        /// <summary>
        /// Each call casts the same ParamsFormNivel2.Obj, so all the changes below land on that one
        /// object.
        /// </summary>
        private SepararProduto getSepararProduto()
        {
            return (SepararProduto)base.ParamsFormNivel2.Obj;
        }

        private Palete getPaleteSeparacao()
        {
            return (Palete)base.ParamsFormNivel2.Nivel1Obj;
        }

        public frmSepararProdutoConfirmacao()
        {
            InitializeComponent();
        }

        protected override void depoisDeIniciarFormulario()
        {
            base.depoisDeIniciarFormulario();

            // Read before any edit, so it stays both the upper limit and the value restored after
            // a failed save. A null quantity gives 0, and then every entry is refused.
            qtdSeparar = getSepararProduto().Quantidade.GetValueOrDefault();

            ViewUtil.IniciaCadastroDescricaoColetaProduto(getSepararProduto().Produto.Nome, getSepararProduto().DtValidade, getSepararProduto().LoteFornecedor, lblDsProduto, lblTitDtVcto, lblDtVcto, lblTitLote, lblLote);
            ViewUtil.IniciaCadastroDestricaoQtds(getSepararProduto().DsQtdEmbalagem, DecimalHelper.DsQtdUN(getSepararProduto().QtUnitario, 3), lblUnidade, lblDsQtd);

            // Pre-fills the full requested amount, so Enter alone confirms it.
            txtQuantidade.SELRANEX.Valor = qtdSeparar;
            txtQuantidade.Focus();
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            concluirSeparacao();
        }

        private void txtQuantidade_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                concluirSeparacao();
                // Marks the key as handled, so Enter does no further work once the save has been
                // tried.
                e.Handled = true;
            }
        }

        private void concluirSeparacao()
        {
            decimal qtdSeparada = txtQuantidade.SELRANEX.Valor;

            // With 12 requested, 0 and 13 are refused and nothing is written, while 12 or 5 pass.
            if (qtdSeparada <= 0 || qtdSeparada > qtdSeparar)
            {
                MsgC.Erro("QTD.INVÁLIDA", "Informe a quantidade separada. Ela deve ser maior que zero e no máximo " + DecimalHelper.FormatoValor(qtdSeparar, 3) + ".");
                return;
            }

            // Update receives this same object, so the amount, pallet and user are set on it
            // first.
            getSepararProduto().Quantidade = qtdSeparada;
            getSepararProduto().CdPaleteSeparacao = getPaleteSeparacao().Codigo.Value;
            getSepararProduto().CdUsuarioDeposito = UsuarioLogado.Value.Codigo.Value;

            try
            {
                // Only a positive return counts as saved. A return of zero rows, or a
                // BusinessException, falls through to the restore below.
                if (BaseDadoHelper.Update(getSepararProduto(), null, true) > 0)
                {
                    // Tells the calling screen that the item is done, before the form closes.
                    base.RetornoForm.Tipo = TipoRetornoColetor.Concluir;
                    this.Close();
                    return;
                }
            }
            catch (BusinessException ex)
            {
                MsgC.Erro(ex);
            }

            // Não gravou: o item volta à quantidade pedida.
            getSepararProduto().Quantidade = qtdSeparar;
        }
    }
}
