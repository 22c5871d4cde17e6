/*
 * Collector screen for recording one counted product in an inventory cell. The counted item
 * (InventarioWMSCelulaContado) is bound through bdsPrincipal, and a loaded ProdutoDeposito is
 * bound through bdsProdutoDepositoInfo for the read-only product and storage fields. Before
 * editing, the product record is loaded and the quantity, validity and lot fields are configured.
 * At save time, the code checks whether the unit count fills whole boxes, sets a sentinel validity
 * when that field is read-only, and asks whether to replace or add to a quantity already counted.
 * After each query, the screen closes if the cell no longer has an inventory for the user.
 */
using System.Windows.Forms;
using Market.Base.Forms.Componentes.SELRANEX;
using Market.Base.Forms.Componentes.Button.Repository;
using Market.Base.Forms.Functions.Forms;
using Market.Base.Forms.ViewCollector;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Business.Entity.WMS.Processo.Inventario;
using Market.Model.Business.Entity.WMS.Recebimento.Enderecamento;
using Market.Model.Entity;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Processo.Base;
using Market.Model.Entity.WMS.Processo.Inventario;
using Market.Model.Entity.Sistema.Acesso;
using Market.Lib.Functions;
using Market.Model.Entity.Estoque.Cadastro;
using Market.Base.Forms.Functions;
using Market.Base.Forms;

namespace PelneVex.View.Manutencao.Inventario {
    public partial class frmInventarioCelulaContarProduto : frmBaseCollectorCadastroItem {

        public frmInventarioCelulaContarProduto() {
            InitializeComponent();
        }

        InventarioWMSCelulaContado getItem() {
            return (InventarioWMSCelulaContado)bdsPrincipal.Current;
        }

        /// <summary>
        /// Only valid after a loaded record has been assigned; until then DataSource still holds
        /// the design-time type.
        /// </summary>
        ProdutoDeposito getProdutoDeposito() {
            return (ProdutoDeposito)bdsProdutoDepositoInfo.DataSource;
        }

        protected override IBaseDado criarInstanciaDado() {
            return new InventarioWMSCelulaContado();
        }

        protected override void depoisDePrepararInsercaoAlteracao() {
            base.depoisDePrepararInsercaoAlteracao();
            ProdutoDeposito produtoDeposito = new ProdutoDeposito();
            // The key is the inventory's deposit plus the product code already on the item.
            produtoDeposito.CdDeposito = getItem().InventarioWMSCelula.InventarioWMS.Deposito.Codigo.Value;
            produtoDeposito.CdProdutoDeposito = getItem().CdProdutoDeposito.Value;
            // The info fields are rebound only when Load succeeds, but the call below still reads
            // this new object either way.
            if(produtoDeposito.Load()) {
                bdsProdutoDepositoInfo.DataSource = produtoDeposito;
            }


            ViewUtil.IniciaCadastroColetorProduto(produtoDeposito.NivelControleValidade, getItem().TipoUC, qtUnitarioMTextBox, qtEmbalagemMTextBox, dtValidadeMTextBoxDate, loteFornecedorMTextBox, ParamsFormItem.CdBarraCaixa);
        }

        protected override bool validaGravacao() {
            bool retorno = base.validaGravacao();
            if(retorno) {
                if(getItem().QtEmbalagem.GetValueOrDefault() > 0) {
                    // Example: QtEmbalagem 3, QE 12 and QtUnitario 30 give 36 - 30 = 6, so the
                    // user is asked to confirm 6 missing units.
                    decimal qtdDiferenca = (decimal)(getItem().QtEmbalagem.Value * getItem().QE) - getItem().QtUnitario.Value;
                    // Declining the prompt cancels the save, but only for items bought by box;
                    // other purchase types pass silently.
                    if(qtdDiferenca != 0 && getItem().TipoUC == TipoUnidadeCompra.Embalagem
                        && !MsgC.Confirmar("ATENÇÃO", "Quantidade unitária não forma caixas fechadas. "
                        + "Existe a diferença de " + DecimalHelper.FormatoValor(qtdDiferenca, 0) + " unidades para completar uma caixa. "
                        + "Confirma que esta quantidade unitária está correta?")) {
                        return false;
                    }
                }
            }

            return retorno;
        }

        protected override void antesDeGravar(IConnection connection) {
            // Set before the base step and the existing-quantity lookup, so that both see the same
            // sentinel date used by products without validity control.
            if(dtValidadeMTextBoxDate.SELRANEX.SomenteLeitura) {
                getItem().DtValidade = BusinessSaldoDepositoEnderecar.DT_VALIDADE_SEM_CONTROLE;
            }

            base.antesDeGravar(connection);

            decimal qtInventariadoCelula = BusinessInventarioWMSCelulaContado.QtdProdutoInventariado(getItem(), connection);
            // Substituir is only set when something was already counted, and it takes the user's
            // answer from the two-button prompt.
            if(qtInventariadoCelula > 0) {
                getItem().Substituir = MsgC.Confirmar("ATENÇÃO", "Já existe este produto com a quantidade " + DecimalHelper.FormatoValor(qtInventariadoCelula, 3) + " e com a mesma data de validade. O que deve ser feito com esta nova quantidade?", "SUBSTITUIR", "ADICIONAR", RepositoryMButton.TipoBtn.Nenhum, RepositoryMButton.TipoBtn.Nenhum);
            }
        }

        protected override void depoisDeConsultarCadastro(RetornoFrmColetor retornoConsulta) {
            // The cell's inventory is looked up again after each query. If it no longer exists for
            // the logged-in user, the screen returns Encerrar and closes.
            InventarioWMS invCelula = BusinessInventarioWMS.GetInventarioWMS_Celula(getItem().InventarioWMSCelula.Celula.Codigo.Value, false, UsuarioLogado.Value.Codigo.Value);
            if(invCelula == null) {
                // The return type is set before Close so the caller sees Encerrar.
                RetornoForm.Tipo = TipoRetornoColetor.Encerrar;
                this.Close();
            }
        }
    }
}
