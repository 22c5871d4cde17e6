/*
 * Opens the product-per-depot register from a scanned barcode. The record is looked up in the
 * logged-in user's depot and created from the WMS product when missing. Then the register form
 * opens and this one closes. With no matching product an alert shows and focus returns to capture.
 */
using Market.Base.Forms.ViewCollector;
using Market.Model.Business.Entity.WMS.Cadastro;
using Market.Model.DBFunctions.WMS;
using PelneVex.Controller;
using System.ComponentModel;
using Mk = Market.Lib;
using System.Windows.Forms;
using Market.Base.Forms.Functions;

namespace PelneVex.View.WMS.Cadastro
{
    public class frmAbrirCadastroProdutoDeposito : frmBaseCollectorCapturaCdBarra
    {
        #region << Construtores >>
        public frmAbrirCadastroProdutoDeposito()
        {
            InitializeComponent();
        }
        #endregion

        protected override void depoisDeCapturar()
        {
            base.depoisDeCapturar();
            // The lookup is scoped to the logged-in user's depot, so the same barcode can give
            // different records in different depots.
            var prdDep = DBWMS.Cadastro.GetProdutoDepositoDeCdBarra(Market.Model.Entity.Sistema.Acesso.UsuarioLogado.Value.Deposito.Codigo.Value, CodigoBarras);
            if (prdDep == null)
            {
                var prod = Market.Model.Business.Entity.Estoque.Cadastro.BusinessProduto.GetProdutoWMS(CodigoBarras);
                if (prod != null)
                {
                    // A known product without a record in this depot gets one created, so the
                    // register can still open.
                    prdDep = BusinessProdutoDeposito.CreateProdutoDeposito(prod.Numero.Value, Market.Model.Entity.Sistema.Acesso.UsuarioLogado.Value.Deposito.Codigo.Value);
                }
                else
                {
                    MsgC.Alerta("ATENÇÃO", "PRODUTO NÃO CADASTRADO!");
                }
            }
            if (prdDep != null)
            {
                MWMS.ShowFrm.CadastroProdutoDeposito(prdDep, CodigoBarras);
                base.Close();
            }
            else
            {
                // Reached only when no record was found or created, which leaves the form open for
                // another scan.
                focarCaptura();
            }

        }

        #region << Designer >>
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbrirCadastroProdutoDeposito));
            this.pnlRodape.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTituloInferior
            // 
            this.lblTituloInferior.Size = new System.Drawing.Size(91, 19);
            this.lblTituloInferior.Text = "PRODUTO";
            // 
            // txtCodBarra
            // 
            this.txtCodBarra.SELRANEX.AtributoSomenteLeitura = false;
            this.txtCodBarra.SELRANEX.CharacterCasing = CharacterCasing.Normal;
            this.txtCodBarra.SELRANEX.DesabilitarFocoAutomatico = true;
            this.txtCodBarra.SELRANEX.DisplayFormat = "###,##0.00";
            this.txtCodBarra.SELRANEX.Hint = "";
            this.txtCodBarra.SELRANEX.LabelTitulo = null;
            this.txtCodBarra.SELRANEX.MaxTextLength = 14;
            this.txtCodBarra.SELRANEX.Obrigatorio = false;
            this.txtCodBarra.SELRANEX.PKey = false;
            this.txtCodBarra.SELRANEX.ProximoControleFocoAutomatico = null;
            this.txtCodBarra.SELRANEX.SomenteLeitura = false;
            this.txtCodBarra.SELRANEX.SomenteNumeros = true;
            this.txtCodBarra.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Numerico;
            this.txtCodBarra.SELRANEX.Titulo = "";
            this.txtCodBarra.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCodBarra.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // btnConfirma
            // 
            this.btnConfirma.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnConfirma.SELRANEXButton.ModoReduzido = true;
            this.btnConfirma.SELRANEXButton.Selecionado = false;
            this.btnConfirma.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            // 
            // btnVoltar
            // 
            this.btnVoltar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnVoltar.SELRANEXButton.ModoReduzido = true;
            this.btnVoltar.SELRANEXButton.Selecionado = false;
            this.btnVoltar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Sair;
            // 
            // frmAbrirCadastroProdutoDeposito
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAbrirCadastroProdutoDeposito";
            this.Text = "Cadastro produto";
            this.pnlRodape.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
