/*
 * Collector form that edits one cross-docking item. The base form drives the insert and edit cycle
 * and calls these overrides at set points. They supply a new item, set up the unit and box
 * quantity fields once preparation is done, ask for confirmation when the unit quantity does not
 * fill closed boxes, and record the saving user just before the write.
 */
using Market.Base.Forms.Componentes.Button.Repository;
using Market.Base.Forms.Functions;
using Market.Base.Forms.ViewCollector;
using Market.Lib.Functions;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Entity;
using Market.Model.Entity.Estoque.Cadastro;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Recebimento.CrossDocking;
using Market.Model.Entity.WMS.Processo.Base;
using System;

namespace PelneVex.View.Recebimento.Crossdocking
{
    public partial class frmCadastroCrossDockingProduto : frmBaseCollectorCadastroItem
    {
        protected override IBaseDado criarInstanciaDado()
        {
            return new CrossDockingItem();
        }

        protected override void depoisDePrepararInsercaoAlteracao()
        {
            base.depoisDePrepararInsercaoAlteracao();

            // This runs after the base preparation, so getItem already returns the bound item and
            // its TipoUC can shape how the unit and box fields are set up.
            ViewUtil.IniciaCadastroColetorProduto(
                NivelControleLoteDeposito.Lote,
                getItem().TipoUC,
                qtUnitarioMTextBox,
                qtEmbalagemMTextBox,
                null, null,
                ParamsFormItem.CdBarraCaixa);
        }

        protected override Boolean validaGravacao()
        {
            var retorno = base.validaGravacao();

            if (retorno)
            {
                // The check runs only when base validation passed and the box count is above zero;
                // a null or zero box count skips it.
                if (getItem().QtEmbalagem.GetValueOrDefault() > 0)
                {
                    // For example, 3 boxes with QE 12 and 30 units gives 36 − 30 = 6. Because that
                    // is not zero, a unit-purchase-type Embalagem item asks for confirmation, and
                    // answering NÃO blocks the save.
                    var qtTeoricaCaixasFechadas = (getItem().QtEmbalagem.Value * getItem().QE) - getItem().QtUnitario.Value;

                    if (qtTeoricaCaixasFechadas != 0 &&
                        getItem().TipoUC == TipoUnidadeCompra.Embalagem &&
                        !MsgC.Confirmar("ATENÇÃO",
                        "Quantidade unitária não forma caixas fechadas. Existe a diferença de "
                        + DecimalHelper.FormatoValor(qtTeoricaCaixasFechadas, 0)
                        + " unidades para completar uma caixa. Confirma que esta quantidade unitária está correta?",
                        "SIM", "NÃO",
                        RepositoryMButton.TipoBtn.Confirmar,
                        RepositoryMButton.TipoBtn.Voltar))

                        return false;
                }
            }

            return retorno;
        }

        protected override void antesDeGravar(IConnection connection)
        {
            base.antesDeGravar(connection);

            // The user code is set in the pre-write step, so it names whoever saves the item.
            getItem().CodigoUsuarioGravacao = UsuarioLogado.Value.Codigo.Value;
        }
    }
}
