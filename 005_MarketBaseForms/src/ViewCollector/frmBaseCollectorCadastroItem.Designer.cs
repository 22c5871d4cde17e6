using System.Windows.Forms;

namespace Market.Base.Forms.ViewCollector
{
    public partial class frmBaseCollectorCadastroItem : frmBaseCollectorCadastro
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBaseCollectorCadastroItem));
            this.pnlItem = new System.Windows.Forms.Panel();
            this.lblItem = new System.Windows.Forms.Label();
            this.lblTituloItem = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPrincipal)).BeginInit();
            this.pnlRodape.SuspendLayout();
            this.pnlTopo.SuspendLayout();
            this.pnlCabecalho.SuspendLayout();
            this.tabControlCentral.SuspendLayout();
            this.pnlItem.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRodape
            // 
            this.pnlRodape.Location = new System.Drawing.Point(0, 249);
            this.pnlRodape.Size = new System.Drawing.Size(239, 31);
            // 
            // btnGravar
            // 
            this.btnGravar.Location = new System.Drawing.Point(8, 2);
            this.btnGravar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnGravar.SELRANEXButton.ModoReduzido = false;
            this.btnGravar.SELRANEXButton.Selecionado = false;
            this.btnGravar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Gravar;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(118, 2);
            this.btnCancelar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnCancelar.SELRANEXButton.ModoReduzido = false;
            this.btnCancelar.SELRANEXButton.Selecionado = false;
            this.btnCancelar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Cancelar;
            // 
            // pnlTopo
            // 
            this.pnlTopo.Controls.Add(this.pnlItem);
            this.pnlTopo.Size = new System.Drawing.Size(239, 44);
            this.pnlTopo.Controls.SetChildIndex(this.pnlCabecalho, 0);
            this.pnlTopo.Controls.SetChildIndex(this.pnlItem, 0);
            // 
            // pnlCabecalho
            // 
            this.pnlCabecalho.Size = new System.Drawing.Size(239, 22);
            // 
            // lblConteudoTitulo
            // 
            this.lblConteudoTitulo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConteudoTitulo.Location = new System.Drawing.Point(33, 5);
            this.lblConteudoTitulo.Size = new System.Drawing.Size(55, 14);
            this.lblConteudoTitulo.Text = "XXXXXX";
            // 
            // lblTitulo
            // 
            this.lblTitulo.Location = new System.Drawing.Point(5, 5);
            // 
            // tabControlCentral
            // 
            this.tabControlCentral.Location = new System.Drawing.Point(0, 44);
            this.tabControlCentral.Size = new System.Drawing.Size(239, 205);
            // 
            // tabPagePrincipal
            // 
            this.tabPagePrincipal.Size = new System.Drawing.Size(212, 197);
            // 
            // pnlItem
            // 
            this.pnlItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlItem.Controls.Add(this.lblItem);
            this.pnlItem.Controls.Add(this.lblTituloItem);
            this.pnlItem.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlItem.Location = new System.Drawing.Point(0, 22);
            this.pnlItem.Name = "pnlItem";
            this.pnlItem.Size = new System.Drawing.Size(239, 22);
            this.pnlItem.TabIndex = 5;
            // 
            // lblItem
            // 
            this.lblItem.AutoSize = true;
            this.lblItem.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblItem.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItem.ForeColor = System.Drawing.Color.Blue;
            this.lblItem.Location = new System.Drawing.Point(33, 3);
            this.lblItem.Name = "lblItem";
            this.lblItem.Size = new System.Drawing.Size(55, 14);
            this.lblItem.TabIndex = 1;
            this.lblItem.Text = "XXXXXX";
            // 
            // lblTituloItem
            // 
            this.lblTituloItem.AutoSize = true;
            this.lblTituloItem.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloItem.Location = new System.Drawing.Point(5, 3);
            this.lblTituloItem.Name = "lblTituloItem";
            this.lblTituloItem.Size = new System.Drawing.Size(27, 14);
            this.lblTituloItem.TabIndex = 0;
            this.lblTituloItem.Text = "XX:";
            // 
            // frmBaseCollectorCadastroItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(239, 280);
            this.Name = "frmBaseCollectorCadastroItem";
            this.Text = "frmBaseCollectorCadastroItem";
            ((System.ComponentModel.ISupportInitialize)(this.bdsPrincipal)).EndInit();
            this.pnlRodape.ResumeLayout(false);
            this.pnlTopo.ResumeLayout(false);
            this.pnlCabecalho.ResumeLayout(false);
            this.pnlCabecalho.PerformLayout();
            this.tabControlCentral.ResumeLayout(false);
            this.pnlItem.ResumeLayout(false);
            this.pnlItem.PerformLayout();
            this.ResumeLayout(false);
        }

        private Panel pnlItem;
        private System.Windows.Forms.Label lblItem;
        private System.Windows.Forms.Label lblTituloItem;
        #endregion

    }
}
