/*
 * Takes barcode captures for an inbound load whose check is not in recount. The load is read from
 * ParamsForm.Nivel1Obj on each use. Each capture looks up the product by its code. When a product
 * is found, the form builds a count item for the load and opens the item entry screen; when none
 * is found, it shows a not-found message. The close button finishes the load's check.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Market.Base.Forms.ViewCollector;
using Market.Model.Entity.WMS.Recebimento;
using Market.Base.Forms.Componentes.Button;
using Market.Base.Forms.Functions;
using Market.Model.Entity;
using Market.Model.Entity.WMS.Recebimento.ConferenciaCega;
using Market.Model.Business.Entity.WMS.Recebimento;
using Market.Lib;
using Market.Lib.Functions;
using Market.Model.Entity.WMS;
using PelneVex.Controller;

namespace PelneVex.View.Recebimento.ConferenciaCega
{
    public class frmConferenciaCegaCapturaProduto : frmBaseCollectorCapturaCdBarraNivel1
    {
        private System.ComponentModel.IContainer components = null;
        private MButton btnEncerrar;

        private CargaEntrada getCargaEntrada()
        {
            return (CargaEntrada)ParamsForm.Nivel1Obj;
        }

        public frmConferenciaCegaCapturaProduto()
        {
            InitializeComponent();
        }

        protected override void depoisDeCapturar()
        {
            // A null result means no product has this code; the operator gets a message and the
            // form stays ready for the next capture.
            Market.Model.Entity.Estoque.Cadastro.Produto produtoCons = Market.Model.Business.Entity.Estoque.Cadastro.BusinessProduto.GetProdutoWMS(CodigoBarras);
            if (produtoCons != null)
            {
                CargaEntradaConferenciaItem infoItem = Market.Model.Business.Entity.WMS.Recebimento.BusinessCargaEntradaConferenciaItem.CreateCargaEntradaConferenciaItem(getCargaEntrada(), produtoCons);
                // Passes both the captured unit code and the box code alongside the built item.
                Controller.MWMS.ShowFrm.CadastroConferenciaCegaItem(infoItem, CodigoBarras, CodigoBarrasCaixa);
            }
            else
                MsgC.Informa("NÃO LOCALIZADO", "Produto com o código de barras '" + CodigoBarras + "' não cadastrado.");
        }

        private void btnEncerrar_Click(object sender, EventArgs e)
        {
            // When the call returns false the form stays open so counting can go on.
            if (ConferenciaCegaUtil.EncerrarConferenciaCarga(getCargaEntrada(), getDefaultConnection()))
                Close();
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConferenciaCegaCapturaProduto));
            this.btnEncerrar = new Market.Base.Forms.Componentes.Button.MButton();
            this.pnlTopoConf.SuspendLayout();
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
            this.txtCodBarra.SELRANEX.ValorMaximo = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtCodBarra.SELRANEX.ValorMinimo = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // btnConfirma
            // 
            this.btnConfirma.Location = new System.Drawing.Point(189, 130);
            this.btnConfirma.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnConfirma.SELRANEXButton.ModoReduzido = true;
            this.btnConfirma.SELRANEXButton.Selecionado = false;
            this.btnConfirma.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            // 
            // btnEncerrar
            // 
            this.btnEncerrar.Image = ((System.Drawing.Image)(resources.GetObject("btnEncerrar.Image")));
            this.btnEncerrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEncerrar.Location = new System.Drawing.Point(9, 192);
            this.btnEncerrar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnEncerrar.SELRANEXButton.ModoReduzido = false;
            this.btnEncerrar.SELRANEXButton.Selecionado = false;
            this.btnEncerrar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            this.btnEncerrar.Name = "btnEncerrar";
            this.btnEncerrar.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnEncerrar.Size = new System.Drawing.Size(212, 27);
            this.btnEncerrar.TabIndex = 4;
            this.btnEncerrar.Text = "Encerrar conferência cega";
            this.btnEncerrar.UseVisualStyleBackColor = true;
            this.btnEncerrar.Click += new System.EventHandler(this.btnEncerrar_Click);
            // 
            // frmConferenciaCegaCapturaProduto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Controls.Add(this.btnEncerrar);
            this.Name = "frmConferenciaCegaCapturaProduto";
            this.Controls.SetChildIndex(this.lblTituloSuperior, 0);
            this.Controls.SetChildIndex(this.lblTituloInferior, 0);
            this.Controls.SetChildIndex(this.txtCodBarra, 0);
            this.Controls.SetChildIndex(this.btnConfirma, 0);
            this.Controls.SetChildIndex(this.pnlTopoConf, 0);
            this.Controls.SetChildIndex(this.btnEncerrar, 0);
            this.pnlTopoConf.ResumeLayout(false);
            this.pnlTopoConf.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
