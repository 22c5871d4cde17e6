/*
 * A collector screen that confirms the put-away of a box by having the operator scan its barcode.
 * The item comes in through ParamsForm.Obj, and the box is loaded from its CdCaixa so its code can
 * be shown in lblTituloInferior. Each capture is compared with the box's stored barcode. A match
 * writes the item through BaseDadoHelper.Update and closes the form. The caller reads the outcome
 * from RetornoForm.Tipo.
 */
using System;
using System.Windows.Forms;
using Market.Base.Forms.Componentes;
using Market.Base.Forms.Functions;
using Market.Base.Forms.ViewCollector;
using Market.Lib.Functions;
using Market.Lib.Persistence.Database.Engine;
using Market.Model.Entity;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Armazenamento;

namespace PelneVex.View.Armazenamento
{
    public class frmArmazenarCaixa : frmBaseCollectorCapturaCdBarraNivel2
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// The caller must put a PaleteArmazenarItensCelula in ParamsForm.Obj; any other object
        /// makes this cast throw InvalidCastException.
        /// </summary>
        protected PaleteArmazenarItensCelula getItemCelula()
        {
            return (PaleteArmazenarItensCelula)ParamsForm.Obj;
        }

        /// <summary>
        /// Loads a fresh Caixa on every call, so each use here goes back to BaseDadoHelper rather
        /// than reusing an earlier result.
        /// </summary>
        protected Caixa getCaixa()
        {
            Caixa cx = new Caixa();
            cx.Codigo = ((PaleteArmazenarItensCelula)ParamsForm.Obj).CdCaixa;

            BaseDadoHelper.Load(cx, true);
            return cx;
        }


        public frmArmazenarCaixa()
        {
            InitializeComponent();
        }

        protected override void depoisDeIniciarFormulario()
        {
            base.depoisDeIniciarFormulario();

            // Codigo is read through Value, so a box loaded without a code throws here instead of
            // showing an empty title.
            lblTituloInferior.Text = getCaixa().Codigo.Value.ToString();

            // Leaving without a valid scan reports Nenhum, so the caller can tell the put-away
            // was not confirmed.
            RetornoForm.Tipo = Market.Base.Forms.Functions.Forms.TipoRetornoColetor.Nenhum;
        }
       
        protected override void depoisDeCapturar()
        {
            base.depoisDeCapturar();

            // On a mismatch the method returns with the form still open and Tipo left at Nenhum,
            // so the operator can simply scan again.
            if (!CodigoBarras.Equals(getCaixa().CodigoBarra))
            {
                MsgC.Alerta("ATENÇÃO", "CÓDIGO DE BARRA INCORRETO");
                return;
            }


            // Set before the update; a business error from the update puts Nenhum back.
            RetornoForm.Tipo = Market.Base.Forms.Functions.Forms.TipoRetornoColetor.Concluir;

            
            try
            {
                // Only BusinessException is caught, so any other exception from Update skips the
                // Close below and leaves Tipo at Concluir.
                BaseDadoHelper.Update(getItemCelula(), null, true);

            }
            catch (Market.Model.Business.BusinessException ex)
            {
                RetornoForm.Tipo = Market.Base.Forms.Functions.Forms.TipoRetornoColetor.Nenhum;
                MsgC.Erro(ex);
            }

            // The form closes whether or not the update succeeded; a business error is shown and
            // reported as Nenhum.
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmArmazenarCaixa));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlNivel2.SuspendLayout();
            this.pnlTopoConf.SuspendLayout();
            this.SuspendLayout();
            // lblTituloInferior
            this.lblTituloInferior.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.lblTituloInferior.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblTituloInferior.Location = new System.Drawing.Point(7, 80);
            this.lblTituloInferior.Size = new System.Drawing.Size(62, 23);
            this.lblTituloInferior.Text = "XXXX";
            // txtCodBarra
            this.txtCodBarra.Location = new System.Drawing.Point(7, 163);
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
            this.txtCodBarra.SELRANEX.ValorMaximo = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtCodBarra.SELRANEX.ValorMinimo = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtCodBarra.Size = new System.Drawing.Size(174, 26);
            // btnConfirma
            this.btnConfirma.Location = new System.Drawing.Point(190, 162);
            btnConfirma.SELRANEXButton.DesabilitaAutomatico = true;
            btnConfirma.SELRANEXButton.ModoReduzido = true;
            btnConfirma.SELRANEXButton.Selecionado = false;
            btnConfirma.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            // lblTituloSuperior
            this.lblTituloSuperior.Location = new System.Drawing.Point(7, 54);
            this.lblTituloSuperior.Size = new System.Drawing.Size(170, 19);
            this.lblTituloSuperior.Text = "Armazene  a CAIXA";
            // label1
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label1.Location = new System.Drawing.Point(7, 121);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(184, 16);
            this.label1.TabIndex = 5;
            this.label1.Text = "Capture o código da CAIXA";
            // label2
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label2.Location = new System.Drawing.Point(7, 137);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(225, 16);
            this.label2.TabIndex = 6;
            this.label2.Text = "para confirmar o armazenamento";
            // frmArmazenarCaixa
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmArmazenarCaixa";
            this.Controls.SetChildIndex(this.lblTituloSuperior, 0);
            this.Controls.SetChildIndex(this.lblTituloInferior, 0);
            this.Controls.SetChildIndex(this.txtCodBarra, 0);
            this.Controls.SetChildIndex(this.btnConfirma, 0);
            this.Controls.SetChildIndex(this.pnlTopoConf, 0);
            this.Controls.SetChildIndex(this.pnlNivel2, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.pnlNivel2.ResumeLayout(false);
            this.pnlNivel2.PerformLayout();
            this.pnlTopoConf.ResumeLayout(false);
            this.pnlTopoConf.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
