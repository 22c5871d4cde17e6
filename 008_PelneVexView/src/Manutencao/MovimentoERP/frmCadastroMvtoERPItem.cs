/*
 * Edits one ERP movement item on a collector screen. Once an insert or edit is prepared, the form
 * loads the product-deposit record for the item's deposit and product and binds it to a second
 * binding source, which feeds the read-only boxes. The record's validity-control level then drives
 * the setup of the quantity, validity and lot fields. On save, validaGravacao can ask to confirm
 * units that do not fill whole boxes. antesDeGravar then uses the loaded record again, so it
 * depends on preparation having run first.
 */
using Market.Base.Forms.Componentes.Button.Repository;
using Market.Base.Forms.Componentes.SELRANEX;
using Market.Base.Forms.Functions;
using Market.Lib.Functions;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Business.Entity.WMS.Processo.MovimentoERP;
using Market.Model.Entity;
using Market.Model.Entity.Estoque.Cadastro;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Processo.Base;
using Market.Model.Entity.WMS.Processo.MovimentoERP;
using Market.Base.Forms.ViewCollector;
using System;
using System.Windows.Forms;
using Market.Model.Business.Entity.WMS.Recebimento.Enderecamento;

namespace PelneVex.View.Manutencao.MovimentoERP
{
    public partial class frmCadastroMvtoERPItem : Market.Base.Forms.ViewCollector.frmBaseCollectorCadastroItem
    {

        #region [ Propriedades ]

        /// <summary>
        /// Casting a null Current yields null, so this returns null when no record is selected.
        /// </summary>
        private MvtoERPItem getItem()
        {
            return (MvtoERPItem)bdsPrincipal.Current;
        }

        private ProdutoDeposito getProdutoDeposito()
        {
            // This holds the instance from the last preparation, loaded or not. Before any
            // preparation, DataSource still holds the design-time type.
            return (ProdutoDeposito)bdsProdutoDepositoInfo.DataSource;
        }
        #endregion

        protected override IBaseDado criarInstanciaDado()
        {
            return new MvtoERPItem();
        }

        public frmCadastroMvtoERPItem()
        {
            InitializeComponent();
        }

        protected override void depoisDePrepararInsercaoAlteracao()
        {
            base.depoisDePrepararInsercaoAlteracao();

            // The item must already carry a product code, since .Value throws on an empty
            // nullable.
            var prodDeposito = new ProdutoDeposito { CdDeposito = getItem().CdDeposito, CdProdutoDeposito = getItem().CdProdutoDeposito.Value };
            prodDeposito.Load();
            // Rebinding refreshes the read-only name, QE, QD, TE, sector and storage boxes and
            // keeps the record for antesDeGravar.
            bdsProdutoDepositoInfo.DataSource = prodDeposito;

            ViewUtil.IniciaCadastroColetorProduto(prodDeposito.NivelControleValidade, getItem().TipoUC,
                        qtUnitarioMTextBox, qtEmbalagemMTextBox, dtValidadeMTextBoxDate, loteFornecedorMTextBox, ParamsFormItem.CdBarraCaixa);
        }

        private void ucMMMes_SELRANEX_OnClickDown(object sender, EventArgs e)
        {

        }

        private void ucMMMes_SELRANEX_OnClickUp(object sender, EventArgs e)
        {

        }

        private void ucMMAno_SELRANEX_OnClickDown(object sender, EventArgs e)
        {

        }

        private void ucMMAno_SELRANEX_OnClickUp(object sender, EventArgs e)
        {

        }

        protected override bool validaGravacao()
        {
            var retorno = base.validaGravacao();
            if (retorno)
            {
                // A null QtEmbalagem compares false here, so the box check is skipped.
                if (getItem().QtEmbalagem > 0)
                {
                    // With 3 boxes, QE 12 and 30 units, the difference is 36 - 30 = 6. With 40
                    // units it is -4, which is also nonzero and also prompts.
                    decimal sobra = (decimal)(getItem().QtEmbalagem.Value * getItem().QE) - getItem().QtUnitario.Value;
                    if (sobra != 0 && getItem().TipoUC == TipoUnidadeCompra.Embalagem)
                    {
                        if (
                            !MsgC.Confirmar("ATENÇÃO", "Quantidade unitária não forma caixas fechadas. Existe a diferença de " +
                                DecimalHelper.FormatoValor(sobra, 0) +
                                " unidades para completar uma caixa. Confirma que esta quantidade unitária está correta?",
                                    "SIM", "NÃO", RepositoryMButton.TipoBtn.Confirmar, RepositoryMButton.TipoBtn.Sair))
                        {
                            // Answering NÃO blocks the save.
                            return false;
                        }
                    }
                }
            }
            return retorno;
        }

        protected override void antesDeGravar(IConnection connection)
        {
            // This runs before base.antesDeGravar, so the base step sees the replaced date.
            if (getProdutoDeposito().NivelControleValidade == NivelControleLoteDeposito.Nenhum)
            {
                //Se não tem controle de validade, garante que a data será sem controle
                getItem().DtValidade = BusinessSaldoDepositoEnderecar.DT_VALIDADE_SEM_CONTROLE;
            }

            base.antesDeGravar(connection);
            // This queries the quantity already recorded for the same item on the connection used
            // for the save.
            var qtProdSaldo = BusinessMvtoERPItem.QtdProdutoMvto(getItem(), connection);
            if (
                qtProdSaldo > 0)
            {
                // SUBSTITUIR returns true and ADICIONAR returns false. When no quantity exists,
                // Substituir keeps its previous value.
                getItem().Substituir =
                    MsgC.Confirmar("ATENÇÃO", "Já existe este produto com a quantidade " + DecimalHelper.FormatoValor(qtProdSaldo, 3) + " e com a mesma data de validade. O que deve ser feito com esta nova quantidade?", "SUBSTITUIR", "ADICIONAR", RepositoryMButton.TipoBtn.Alterar, RepositoryMButton.TipoBtn.Novo);
            }
        }
    }
}
