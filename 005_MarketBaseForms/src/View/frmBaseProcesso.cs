/*
 * Turns the inherited record-editing window into a batch-processing window. The designer setup
 * relabels the save button "&Processar", hides the delete button and resizes the layout. The
 * constructor clears the inherited alterarEstadoDoCadastroAposGravar flag, deletion is always
 * refused, and loading swaps in the current system module's icon.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Market.Base.Forms.Functions;
using Market.Lib.Attributes;
using Market.Model.Entity;

#endregion

namespace Market.Base.Forms.View
{
    [Declare("Form Base Processos")]
    public class frmBaseProcesso : frmBaseCadastro
    {
        private System.ComponentModel.IContainer components;

        public frmBaseProcesso()
        {
            InitializeComponent();
            // Set after InitializeComponent, so this value replaces whatever the base constructor
            // left in the flag.
            alterarEstadoDoCadastroAposGravar = false;
        }

        /// <summary>
        /// Returns false for any argument, so deleting never goes ahead from a process window.
        /// </summary>
        public override bool Excluir(IBaseDado dadoPadrao = null)
        {
            return false;
        }

        private void frmBaseProcesso_Load(object sender, EventArgs e)
        {
            Icon = FormUtils.getIconeModuloSistema();
        }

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

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmBaseProcesso));
            ((ISupportInitialize)(this.bdsPrincipal)).BeginInit();
            this.pnlOpcoes.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnExcluir
            // 
            this.btnExcluir.Location = new System.Drawing.Point(54, 70);
            this.btnExcluir.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnExcluir.SELRANEXButton.ModoReduzido = false;
            this.btnExcluir.SELRANEXButton.Selecionado = false;
            this.btnExcluir.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Excluir;
            this.btnExcluir.Visible = false;
            // 
            // btnAjuda
            // 
            this.btnAjuda.SELRANEXButton.DesabilitaAutomatico = false;
            this.btnAjuda.SELRANEXButton.ModoReduzido = true;
            this.btnAjuda.SELRANEXButton.Selecionado = false;
            this.btnAjuda.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Ajuda;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(478, 7);
            this.btnCancelar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnCancelar.SELRANEXButton.ModoReduzido = false;
            this.btnCancelar.SELRANEXButton.Selecionado = false;
            this.btnCancelar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Cancelar;
            // 
            // btnGravar
            // 
            this.btnGravar.Image = ((System.Drawing.Image)(resources.GetObject("btnGravar.Image")));
            this.btnGravar.Location = new System.Drawing.Point(374, 7);
            this.btnGravar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnGravar.SELRANEXButton.ModoReduzido = false;
            this.btnGravar.SELRANEXButton.Selecionado = false;
            this.btnGravar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Processar;
            this.btnGravar.Size = new System.Drawing.Size(105, 27);
            this.btnGravar.Text = "&Processar";
            // 
            // pnlOpcoes
            // 
            this.pnlOpcoes.Location = new System.Drawing.Point(0, 294);
            this.pnlOpcoes.Size = new System.Drawing.Size(586, 41);
            // 
            // frmBaseProcesso
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(586, 357);
            this.Name = "frmBaseProcesso";
            this.Text = "frmBaseProcessos";
            this.Load += new System.EventHandler(this.frmBaseProcesso_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bdsPrincipal)).EndInit();
            this.pnlOpcoes.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
