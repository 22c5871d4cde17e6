/*
 * Static helpers that prepare product-entry screens on the collector. They hold no state and only
 * set control properties. One configures the quantity, expiry and supplier-lot fields from the
 * purchase unit type and the warehouse's lot control level, then focuses the first editable field.
 * Another fills the product name, expiry and lot labels and hides the empty ones. The last writes
 * the quantity description as boxes or as units.
 */
using System;
using System.Windows.Forms;

using Market.Base.Forms.Componentes.SELRANEX;
using Market.Base.Forms.Componentes.SELRANEX.Repository;
using Market.Base.Forms.Componentes.SELRANEXDate;
using Market.Base.Forms.Functions;
using Market.Lib.Functions;
using Market.Model.Entity.Estoque.Cadastro;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Business.Entity.WMS.Recebimento.Enderecamento;

namespace PelneVex.View
{
    public static class ViewUtil
    {
        public static void IniciaCadastroColetorProduto(NivelControleLoteDeposito nivelControleLoteDeposito, TipoUnidadeCompra tipoUC, MTextBox qtUnitarioMTextBox, MTextBox qtEmbalagemMTextBox, MTextBoxDate dtValidadeMTextBoxDate, MTextBox loteFornecedorMTextBox, bool isEANCaixa)
        {
            qtUnitarioMTextBox.SELRANEX.DisplayFormat = "###,###";
            // For CAIXA the package quantity is shown and editable, and the unit quantity is
            // read-only only when isEANCaixa is true.
            if (tipoUC == TipoUnidadeCompra.Embalagem)
            {
                qtUnitarioMTextBox.SELRANEX.SomenteLeitura = isEANCaixa;

                qtEmbalagemMTextBox.SELRANEX.SomenteLeitura = false;
                qtEmbalagemMTextBox.Visible = true;

                qtUnitarioMTextBox.SELRANEX.Titulo = "Qtd.UN";
            }
            else
            {
                // Other unit types hide the package field and its title and always allow unit
                // entry. KG only changes the title.
                qtEmbalagemMTextBox.Visible = false;
                qtEmbalagemMTextBox.SELRANEX.LabelTitulo.Visible = false;

                qtUnitarioMTextBox.SELRANEX.SomenteLeitura = false;
                qtUnitarioMTextBox.Visible = true;

                qtUnitarioMTextBox.SELRANEX.Titulo = "Qtd.UN";

                if (tipoUC == TipoUnidadeCompra.Peso)
                    qtUnitarioMTextBox.SELRANEX.Titulo = "Qtd.KG";
            }

            // Data types are set after the branches. Package quantity is always an integer. KG
            // switches the unit field to decimal with three places, and every other type keeps the
            // whole-number format set at the top.
            qtEmbalagemMTextBox.SELRANEX.Tipo = MRepository.TipoDado.Numerico;
            if (tipoUC == TipoUnidadeCompra.Peso)
            {
                qtUnitarioMTextBox.SELRANEX.DisplayFormat = "###,##0.000";
                qtUnitarioMTextBox.SELRANEX.Tipo = MRepository.TipoDado.Decimal;
            }

            if (dtValidadeMTextBoxDate != null)
            {
                dtValidadeMTextBoxDate.SELRANEX.SomenteLeitura = nivelControleLoteDeposito != NivelControleLoteDeposito.Validade
                                                         && nivelControleLoteDeposito != NivelControleLoteDeposito.ValidadeLote
                                                         && nivelControleLoteDeposito != NivelControleLoteDeposito.ValidadeLotePorCaixa
                                                         && nivelControleLoteDeposito != NivelControleLoteDeposito.ValidadePorCaixa;
            }

            if (loteFornecedorMTextBox != null)
            {
                loteFornecedorMTextBox.SELRANEX.SomenteLeitura = nivelControleLoteDeposito != NivelControleLoteDeposito.LotePorCaixa
                                                         && nivelControleLoteDeposito != NivelControleLoteDeposito.Lote
                                                         && nivelControleLoteDeposito != NivelControleLoteDeposito.ValidadeLote
                                                         && nivelControleLoteDeposito != NivelControleLoteDeposito.ValidadeLotePorCaixa;
            }

            // Focus goes to the first editable field in the order expiry, lot, unit quantity,
            // package quantity. For example, CAIXA with a box EAN and a level that enables neither
            // expiry nor lot lands on package quantity. If nothing is editable, focus is left
            // unchanged.
            if (dtValidadeMTextBoxDate != null && !dtValidadeMTextBoxDate.SELRANEX.SomenteLeitura)
                dtValidadeMTextBoxDate.Focus();
            else if (loteFornecedorMTextBox != null && !loteFornecedorMTextBox.SELRANEX.SomenteLeitura)
                loteFornecedorMTextBox.Focus();
            else if (!qtUnitarioMTextBox.SELRANEX.SomenteLeitura)
                qtUnitarioMTextBox.Focus();
            else if (!qtEmbalagemMTextBox.SELRANEX.SomenteLeitura)
                qtEmbalagemMTextBox.Focus();
        }

        /// <summary>
        /// The date label stays empty when dtValidade is null or equals DT_VALIDADE_SEM_CONTROLE.
        /// Each title and value pair is hidden when its trimmed text is blank. lote must be
        /// non-null because it is trimmed.
        /// </summary>
        public static void IniciaCadastroDescricaoColetaProduto(string nmProduto, DateTime? dtValidade, string lote, Label lblTituloInferior, Label lblTitDtVcto, Label lblDtVcto, Label lblTitLote, Label lblLote)
        {
            lblTituloInferior.Text = nmProduto;
            FormUtils.Collector.FormataLabelDescricao(lblTituloInferior);
            lblDtVcto.Text = (dtValidade != null && dtValidade != BusinessSaldoDepositoEnderecar.DT_VALIDADE_SEM_CONTROLE) ? DateTimeHelper.FormatoData(dtValidade.Value) : string.Empty;
            lblLote.Text = lote.Trim();

            lblTitDtVcto.Visible = lblDtVcto.Text.Trim() != string.Empty;
            lblDtVcto.Visible = lblDtVcto.Text.Trim() != string.Empty;
            lblTitLote.Visible = lblLote.Text.Trim() != string.Empty;
            lblLote.Visible = lblLote.Text.Trim() != string.Empty;
        }

        /// <summary>
        /// Equals is an ordinal string comparison. With "3" and "36" the label shows "3 CX" and
        /// "(36 un)"; with "12" and "12" it shows only "12 UN".
        /// </summary>
        public static void IniciaCadastroDestricaoQtds(string dsQtdEmbalagem, string dsQtdUnitario, Label lblUnidade, Label lblDsQtd)
        {
            lblUnidade.Visible = false;

            if (!dsQtdEmbalagem.Equals(dsQtdUnitario))
            {
                lblDsQtd.Text = dsQtdEmbalagem + " CX";

                lblUnidade.Visible = true;
                lblUnidade.Text = "(" + dsQtdUnitario + " un)";
            }
            else
                lblDsQtd.Text = dsQtdUnitario + " UN";
        }
    }
}
