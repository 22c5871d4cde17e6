namespace Market.Base.Forms.ViewCollector
{
    partial class frmBaseCollectorCapturaCdBarraNivel2
    {
        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.Panel pnlNivel2;
        public System.Windows.Forms.Label lblConteudoNivel2;
        public System.Windows.Forms.Label lblTituloNivel2;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBaseCollectorCapturaCdBarraNivel2));
            this.pnlNivel2 = new System.Windows.Forms.Panel();
            this.lblConteudoNivel2 = new System.Windows.Forms.Label();
            this.lblTituloNivel2 = new System.Windows.Forms.Label();
            this.pnlTopoConf.SuspendLayout();
            this.pnlRodape.SuspendLayout();
            this.pnlNivel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSiglaNivel1
            // 
            this.lblSiglaNivel1.Location = new System.Drawing.Point(6, 5);
            // 
            // lblConteudoNivel1
            // 
            this.lblConteudoNivel1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblConteudoNivel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConteudoNivel1.Location = new System.Drawing.Point(32, 5);
            // 
            // lblTituloInferior
            // 
            this.lblTituloInferior.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloInferior.Location = new System.Drawing.Point(7, 112);
            this.lblTituloInferior.Size = new System.Drawing.Size(28, 17);
            // 
            // txtCodBarra
            // 
            this.txtCodBarra.Location = new System.Drawing.Point(7, 136);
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
            this.txtCodBarra.SELRANEX.ValorMaximo = 0M;
            this.txtCodBarra.SELRANEX.ValorMinimo = 0M;
            this.txtCodBarra.Size = new System.Drawing.Size(182, 26);
            // 
            // btnConfirma
            // 
            this.btnConfirma.Location = new System.Drawing.Point(195, 135);
            this.btnConfirma.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnConfirma.SELRANEXButton.ModoReduzido = true;
            this.btnConfirma.SELRANEXButton.Selecionado = false;
            this.btnConfirma.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            // 
            // lblTituloSuperior
            // 
            this.lblTituloSuperior.Location = new System.Drawing.Point(7, 91);
            // 
            // btnVoltar
            // 
            this.btnVoltar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnVoltar.SELRANEXButton.ModoReduzido = true;
            this.btnVoltar.SELRANEXButton.Selecionado = false;
            this.btnVoltar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Voltar;
            // 
            // pnlNivel2
            // 
            this.pnlNivel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlNivel2.Controls.Add(this.lblConteudoNivel2);
            this.pnlNivel2.Controls.Add(this.lblTituloNivel2);
            this.pnlNivel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNivel2.Location = new System.Drawing.Point(0, 22);
            this.pnlNivel2.Name = "pnlNivel2";
            this.pnlNivel2.Size = new System.Drawing.Size(239, 22);
            this.pnlNivel2.TabIndex = 4;
            // 
            // lblConteudoNivel2
            // 
            this.lblConteudoNivel2.AutoSize = true;
            this.lblConteudoNivel2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblConteudoNivel2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConteudoNivel2.ForeColor = System.Drawing.Color.Blue;
            this.lblConteudoNivel2.Location = new System.Drawing.Point(32, 3);
            this.lblConteudoNivel2.Name = "lblConteudoNivel2";
            this.lblConteudoNivel2.Size = new System.Drawing.Size(55, 14);
            this.lblConteudoNivel2.TabIndex = 1;
            this.lblConteudoNivel2.Text = "XXXXXX";
            this.lblConteudoNivel2.Click += new System.EventHandler(this.lblConteudoNivel2_Click);
            // 
            // lblTituloNivel2
            // 
            this.lblTituloNivel2.AutoSize = true;
            this.lblTituloNivel2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloNivel2.Location = new System.Drawing.Point(6, 3);
            this.lblTituloNivel2.Name = "lblTituloNivel2";
            this.lblTituloNivel2.Size = new System.Drawing.Size(27, 14);
            this.lblTituloNivel2.TabIndex = 0;
            this.lblTituloNivel2.Text = "XX:";
            // 
            // frmBaseCollectorCapturaCdBarraNivel2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Controls.Add(this.pnlNivel2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmBaseCollectorCapturaCdBarraNivel2";
            this.Text = "frmBaseCollectorCapturaCdBarraNivel2";
            this.Controls.SetChildIndex(this.pnlRodape, 0);
            this.Controls.SetChildIndex(this.lblTituloSuperior, 0);
            this.Controls.SetChildIndex(this.lblTituloInferior, 0);
            this.Controls.SetChildIndex(this.txtCodBarra, 0);
            this.Controls.SetChildIndex(this.btnConfirma, 0);
            this.Controls.SetChildIndex(this.pnlTopoConf, 0);
            this.Controls.SetChildIndex(this.pnlNivel2, 0);
            this.pnlTopoConf.ResumeLayout(false);
            this.pnlTopoConf.PerformLayout();
            this.pnlRodape.ResumeLayout(false);
            this.pnlNivel2.ResumeLayout(false);
            this.pnlNivel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
