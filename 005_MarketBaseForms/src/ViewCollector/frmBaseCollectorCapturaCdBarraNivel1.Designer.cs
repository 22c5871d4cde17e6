using System.Windows.Forms;

namespace Market.Base.Forms.ViewCollector
{
    partial class frmBaseCollectorCapturaCdBarraNivel1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBaseCollectorCapturaCdBarraNivel1));
            this.pnlTopoConf = new System.Windows.Forms.Panel();
            this.lblConteudoNivel1 = new System.Windows.Forms.Label();
            this.lblSiglaNivel1 = new System.Windows.Forms.Label();
            this.pnlRodape.SuspendLayout();
            this.pnlTopoConf.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTituloInferior
            // 
            this.lblTituloInferior.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloInferior.Location = new System.Drawing.Point(9, 107);
            this.lblTituloInferior.Size = new System.Drawing.Size(28, 17);
            // 
            // txtCodBarra
            // 
            this.txtCodBarra.Location = new System.Drawing.Point(9, 131);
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
            this.txtCodBarra.Size = new System.Drawing.Size(177, 26);
            // 
            // btnConfirma
            // 
            this.btnConfirma.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnConfirma.SELRANEXButton.ModoReduzido = true;
            this.btnConfirma.SELRANEXButton.Selecionado = false;
            this.btnConfirma.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            // 
            // lblTituloSuperior
            // 
            this.lblTituloSuperior.Location = new System.Drawing.Point(9, 85);
            // 
            // btnVoltar
            // 
            this.btnVoltar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnVoltar.SELRANEXButton.ModoReduzido = true;
            this.btnVoltar.SELRANEXButton.Selecionado = false;
            this.btnVoltar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Voltar;
            // 
            // pnlTopoConf
            // 
            this.pnlTopoConf.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.pnlTopoConf.Controls.Add(this.lblConteudoNivel1);
            this.pnlTopoConf.Controls.Add(this.lblSiglaNivel1);
            this.pnlTopoConf.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopoConf.Location = new System.Drawing.Point(0, 0);
            this.pnlTopoConf.Name = "pnlTopoConf";
            this.pnlTopoConf.Size = new System.Drawing.Size(239, 22);
            this.pnlTopoConf.TabIndex = 3;
            // 
            // lblConteudoNivel1
            // 
            this.lblConteudoNivel1.AutoSize = true;
            this.lblConteudoNivel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConteudoNivel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConteudoNivel1.ForeColor = System.Drawing.Color.Blue;
            this.lblConteudoNivel1.Location = new System.Drawing.Point(33, 4);
            this.lblConteudoNivel1.Name = "lblConteudoNivel1";
            this.lblConteudoNivel1.Size = new System.Drawing.Size(55, 14);
            this.lblConteudoNivel1.TabIndex = 1;
            this.lblConteudoNivel1.Text = "XXXXXX";
            this.lblConteudoNivel1.Click += new System.EventHandler(this.lblConteudoNivel1_Click);
            // 
            // lblSiglaNivel1
            // 
            this.lblSiglaNivel1.AutoSize = true;
            this.lblSiglaNivel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSiglaNivel1.Location = new System.Drawing.Point(5, 4);
            this.lblSiglaNivel1.Name = "lblSiglaNivel1";
            this.lblSiglaNivel1.Size = new System.Drawing.Size(27, 14);
            this.lblSiglaNivel1.TabIndex = 0;
            this.lblSiglaNivel1.Text = "XX:";
            // 
            // frmBaseCollectorCapturaCdBarraNivel1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Controls.Add(this.pnlTopoConf);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmBaseCollectorCapturaCdBarraNivel1";
            this.Text = "frmBaseCollectorCapturaCdBarraNivel1";
            this.Activated += new System.EventHandler(this.frmBaseCollectorCapturaCdBarraNivel1_Activated);
            this.Controls.SetChildIndex(this.pnlRodape, 0);
            this.Controls.SetChildIndex(this.lblTituloSuperior, 0);
            this.Controls.SetChildIndex(this.lblTituloInferior, 0);
            this.Controls.SetChildIndex(this.txtCodBarra, 0);
            this.Controls.SetChildIndex(this.btnConfirma, 0);
            this.Controls.SetChildIndex(this.pnlTopoConf, 0);
            this.pnlRodape.ResumeLayout(false);
            this.pnlTopoConf.ResumeLayout(false);
            this.pnlTopoConf.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Panel pnlTopoConf;
        public System.Windows.Forms.Label lblSiglaNivel1;
        public System.Windows.Forms.Label lblConteudoNivel1;

        #endregion

    }
}
