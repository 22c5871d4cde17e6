/*
 * Edits one blind-check conference item, a CargaEntradaConferenciaItem read from bdsPrincipal, by
 * overriding hooks of the base collector item form. It sets up the quantity and expiry controls
 * for the item, asks for confirmation when the unit quantity does not match whole boxes, and,
 * before saving, asks whether to replace or add to a quantity already recorded for the product.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Market.Model.Entity.WMS.Recebimento.ConferenciaCega;
using Market.Model.Entity.WMS.Cadastro;

namespace PelneVex.View.Recebimento.ConferenciaCega
{
    public partial class frmConferenciaCegaCadastroProduto : Market.Base.Forms.ViewCollector.frmBaseCollectorCadastroItem
    {        
        /// <summary>
        /// The cast means the binding source's current row must be a CargaEntradaConferenciaItem,
        /// which criarInstanciaDado supplies for new entries.
        /// </summary>
        private CargaEntradaConferenciaItem getItem() {
            return (CargaEntradaConferenciaItem)bdsPrincipal.Current;
        }

        public frmConferenciaCegaCadastroProduto()
        {
            InitializeComponent();
            relerAoAlterarDado = true; // Qtd.UN follows Qtd.CX on screen
        }

        protected override Market.Model.Entity.IBaseDado criarInstanciaDado()
        {
            return new CargaEntradaConferenciaItem();
        }

        protected override void depoisDePrepararInsercaoAlteracao() {
            base.depoisDePrepararInsercaoAlteracao();

            // Reads TipoUC from the current item, so the item must already be current when this
            // hook runs.
            ViewUtil.IniciaCadastroColetorProduto(NivelControleLoteDeposito.Validade, getItem().TipoUC, qtUnitarioMTextBox, qtEmbalagemMTextBox, dtMenorValidadeMTextBoxDate, null, ParamsFormItem.CdBarraCaixa);            			
        }

        protected override bool validaGravacao()
        {
            bool valido = base.validaGravacao();

            if (valido) {
                // The box check only runs when a box count above zero was entered; a null count
                // counts as zero.
                if (getItem().QtEmbalagem.GetValueOrDefault() > 0)
                {
                    // Example: 3 boxes with QE 12 and 30 units gives 3 × 12 − 30 = 6, shown as 6
                    // units missing; answering NÃO cancels the save.
                    var diferenca = (getItem().QtEmbalagem.Value * getItem().QE) - getItem().QtUnitario.Value;
                    if (diferenca != 0 && getItem().TipoUC == Market.Model.Entity.Estoque.Cadastro.TipoUnidadeCompra.Embalagem)
                    {
                        if (!Market.Base.Forms.Functions.MsgC.Confirmar("ATENÇÃO", "Quantidade unitária não forma caixas fechadas. Existe a diferença de " + Market.Lib.Functions.DecimalHelper.FormatoValor(diferenca, 0) + " unidades para completar uma caixa. Confirma que esta quantidade unitária está correta?", "SIM", "NÃO", Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar, Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Voltar))
                        {
                            return false;
                        }
                    }
                }
            }

            return valido;
        }

        protected override void antesDeGravar(Market.Lib.Persistence.Database.SGDB.IConnection connection)
        {
            base.antesDeGravar(connection);

            var quantidade = Market.Model.Business.Entity.WMS.Recebimento.BusinessCargaEntradaConferenciaItem.QtdProdutoConfererido(getItem(), connection);
            // With nothing recorded yet, Substituir keeps its value. Otherwise it becomes true
            // when the user picks SUBSTITUIR and false when they pick ADICIONAR.
            if (quantidade > 0) {
                getItem().Substituir = Market.Base.Forms.Functions.MsgC.Confirmar("ATENÇÃO", "Já existe este produto com a quantidade " + Market.Lib.Functions.DecimalHelper.FormatoValor(quantidade,3) + " na conferência. O que deve ser feito com esta nova quantidade?", "SUBSTITUIR", "ADICIONAR", Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Alterar, Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Novo);
            }
        }
    }
}
