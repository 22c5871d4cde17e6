/*
 * Handles a product barcode scanned for a box already on a pallet. After each capture it looks up
 * the product in the box's depot. It then builds a SaldoDepositoEnderecar record from the depot,
 * the pallet's load, the box code, the product and the logged-in user, and opens the product
 * put-away form with it. The pallet and the box are read from the level-two form parameters. This
 * form passes a result back to its caller and closes only when the child form returns Gravar.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Market.Model.Business.Entity.WMS.Recebimento.Enderecamento;
using Market.Model.Business.Entity.WMS.Recebimento;
using Market.Model.Entity.WMS.Cadastro;
using Market.Base.Forms.Functions;
using Market.Model.Entity.WMS.Recebimento.Enderecamento;
using Market.Model.Entity.WMS.Recebimento;
using PelneVex.Controller;
using Market.Base.Forms.Componentes.Button;

namespace PelneVex.View.Recebimento.Enderecamento
{
    public class frmEnderecarCaixaProduto : Market.Base.Forms.ViewCollector.frmBaseCollectorCapturaCdBarraNivel2
    {

        private IContainer components = null;

        /// <summary>
        /// Casts the level-two parameters to ParamsCapturaNivel1Coletor and takes its level-one
        /// object as the pallet; parameters of any other type make the cast throw.
        /// </summary>
        private Palete getPalete()
        {
            return (Palete) ((Market.Base.Forms.Functions.Forms.ParamsCapturaNivel1Coletor) this.ParamsFormNivel2).Nivel1Obj;
        }

        /// <summary>
        /// The box is the level-two object of the same parameters; like the pallet, it is read
        /// again on every call rather than cached.
        /// </summary>
        private Caixa getCaixa()
        {
            return (Caixa)this.ParamsFormNivel2.Nivel2Obj;
        }

        #region - Construtor -
        public frmEnderecarCaixaProduto()
        {
            this.InitializeComponent();
        }
        #endregion

        #region - Eventos de controle do formulário -
        protected override void depoisDeCapturar()
        {
            base.depoisDeCapturar();
            var produto =
                RecebimentoFrmUtil.GetProdutoDepositoValido(this.getCaixa().Deposito.Codigo.Value, this.CodigoBarras);
            // With no valid product for the box's depot, the capture ends here: no record is built
            // and the form stays open for another scan.
            if (produto == null)
            {
                return;
            }


            int cd_deposito = this.getCaixa().Deposito.Codigo.Value;
            int codigoCarga = this.getPalete().Carga.Codigo.Value;
            // The box code fills the position argument, where frmEnderecarCapturaProduto passes
            // the pallet code; each .Value throws if its nullable code is unset.
            long codigoPosicaoCaixa = this.getCaixa().Codigo.Value;
            int cd_produtoDeposito = produto.CdProdutoDeposito.Value;
            int cd_usuario = Market.Model.Entity.Sistema.Acesso.UsuarioLogado.Value.Codigo.Value;

            SaldoDepositoEnderecar objSDEnderecar =
                BusinessSaldoDepositoEnderecar.CreateSaldoDepositoEnderecar(
                    cd_deposito,
                    codigoCarga,
                    codigoPosicaoCaixa,
                    cd_produtoDeposito,
                    cd_usuario
                    );

            Market.Base.Forms.Functions.Forms.TipoRetornoColetor resultado =
                PelneVex.Controller.MWMS.ShowFrm.EnderecarProduto(this.getCaixa(), objSDEnderecar,
                                                                            this.CodigoBarras,
                                                                            this.CodigoBarrasCaixa).Tipo;
            // Any result other than Gravar leaves this form open with nothing returned to the
            // caller.
            if (resultado == Market.Base.Forms.Functions.Forms.TipoRetornoColetor.Gravar)
            {
                this.RetornoForm.Tipo = Market.Base.Forms.Functions.Forms.TipoRetornoColetor.Gravar;
                this.Close();
            }                                
        }
        #endregion

        #region - Código code-gerated pelo windows forms -
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEnderecarCaixaProduto));
            this.pnlNivel2.SuspendLayout();
            this.pnlTopoConf.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTituloInferior
            // 
            this.lblTituloInferior.Location = new System.Drawing.Point(6, 112);
            this.lblTituloInferior.Size = new System.Drawing.Size(91, 19);
            this.lblTituloInferior.Text = "PRODUTO";
            // 
            // txtCodBarra
            // 
            this.txtCodBarra.Location = new System.Drawing.Point(6, 136);
            this.txtCodBarra.SELRANEX.AtributoSomenteLeitura = false;
            this.txtCodBarra.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCodBarra.SELRANEX.DesabilitarFocoAutomatico = false;
            this.txtCodBarra.SELRANEX.DisplayFormat = "###,##0.00";
            this.txtCodBarra.SELRANEX.Hint = "";
            this.txtCodBarra.SELRANEX.LabelTitulo = null;
            this.txtCodBarra.SELRANEX.MaxTextLength = 0;
            this.txtCodBarra.SELRANEX.Obrigatorio = false;
            this.txtCodBarra.SELRANEX.PKey = false;
            this.txtCodBarra.SELRANEX.ProximoControleFocoAutomatico = null;
            this.txtCodBarra.SELRANEX.SomenteLeitura = false;
            this.txtCodBarra.SELRANEX.SomenteNumeros = true;
            this.txtCodBarra.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.txtCodBarra.SELRANEX.Titulo = "";
            this.txtCodBarra.SELRANEX.ValorMaximo = (new decimal(new int[] {
            0,
            0,
            0,
            0}));
            this.txtCodBarra.SELRANEX.ValorMinimo = (new decimal(new int[] {
            0,
            0,
            0,
            0}));
            // 
            // btnConfirma
            // 
            this.btnConfirma.Location = new System.Drawing.Point(196, 135);
            this.btnConfirma.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnConfirma.SELRANEXButton.ModoReduzido = true;
            this.btnConfirma.SELRANEXButton.Selecionado = false;
            this.btnConfirma.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Check;
            // 
            // lblTituloSuperior
            // 
            this.lblTituloSuperior.Location = new System.Drawing.Point(6, 91);
            // 
            // frmEnderecarCaixaProduto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmEnderecarCaixaProduto";
            this.Text = "Endereçar caixa/produto";
            this.pnlNivel2.ResumeLayout(false);
            this.pnlNivel2.PerformLayout();
            this.pnlTopoConf.ResumeLayout(false);
            this.pnlTopoConf.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
