namespace PelneVex.View.Separacao
{
    partial class frmSepararPaleteMisto
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSepararPaleteMisto));
            this.lblUltimoPalete = new System.Windows.Forms.Label();
            this.lblTituloUltimoPalete = new System.Windows.Forms.Label();
            this.btnEncerrarSeparacaoPL = new Market.Base.Forms.Componentes.Button.MButton();
            this.pnlRodape.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsConsulta)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlRodape
            // 
            this.pnlRodape.Controls.Add(this.btnEncerrarSeparacaoPL);
            this.pnlRodape.Controls.Add(this.lblUltimoPalete);
            this.pnlRodape.Controls.Add(this.lblTituloUltimoPalete);
            this.pnlRodape.Location = new System.Drawing.Point(0, 221);
            this.pnlRodape.Size = new System.Drawing.Size(239, 59);
            this.pnlRodape.Controls.SetChildIndex(this.btnSelecionar, 0);
            this.pnlRodape.Controls.SetChildIndex(this.btnSair, 0);
            this.pnlRodape.Controls.SetChildIndex(this.btnExcluir, 0);
            this.pnlRodape.Controls.SetChildIndex(this.lblTituloUltimoPalete, 0);
            this.pnlRodape.Controls.SetChildIndex(this.lblUltimoPalete, 0);
            this.pnlRodape.Controls.SetChildIndex(this.btnEncerrarSeparacaoPL, 0);
            // 
            // btnSelecionar
            // 
            this.btnSelecionar.Location = new System.Drawing.Point(113, 4);
            this.btnSelecionar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnSelecionar.SELRANEXButton.ModoReduzido = false;
            this.btnSelecionar.SELRANEXButton.Selecionado = false;
            this.btnSelecionar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            this.btnSelecionar.Size = new System.Drawing.Size(119, 27);
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(7, 31);
            this.btnSair.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnSair.SELRANEXButton.ModoReduzido = true;
            this.btnSair.SELRANEXButton.Selecionado = false;
            this.btnSair.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Voltar;
            // 
            // btnExcluir
            // 
            this.btnExcluir.Location = new System.Drawing.Point(149, 76);
            this.btnExcluir.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnExcluir.SELRANEXButton.ModoReduzido = true;
            this.btnExcluir.SELRANEXButton.Selecionado = false;
            this.btnExcluir.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Excluir;
            this.btnExcluir.Visible = false;
            // 
            // lblUltimoPalete
            // 
            this.lblUltimoPalete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblUltimoPalete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUltimoPalete.Font = new System.Drawing.Font("Tahoma", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUltimoPalete.ForeColor = System.Drawing.Color.Blue;
            this.lblUltimoPalete.Location = new System.Drawing.Point(116, 37);
            this.lblUltimoPalete.Name = "lblUltimoPalete";
            this.lblUltimoPalete.Size = new System.Drawing.Size(78, 14);
            this.lblUltimoPalete.TabIndex = 7;
            this.lblUltimoPalete.Click += new System.EventHandler(this.lblUltimoPalete_Click);
            // 
            // lblTituloUltimoPalete
            // 
            this.lblTituloUltimoPalete.AutoSize = true;
            this.lblTituloUltimoPalete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblTituloUltimoPalete.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloUltimoPalete.Location = new System.Drawing.Point(45, 37);
            this.lblTituloUltimoPalete.Name = "lblTituloUltimoPalete";
            this.lblTituloUltimoPalete.Size = new System.Drawing.Size(69, 14);
            this.lblTituloUltimoPalete.TabIndex = 6;
            this.lblTituloUltimoPalete.Text = "Último PL:";
            // 
            // btnEncerrarSeparacaoPL
            // 
            this.btnEncerrarSeparacaoPL.Image = ((System.Drawing.Image)(resources.GetObject("btnEncerrarSeparacaoPL.Image")));
            this.btnEncerrarSeparacaoPL.Location = new System.Drawing.Point(200, 31);
            this.btnEncerrarSeparacaoPL.SELRANEXButton.DesabilitaAutomatico = false;
            this.btnEncerrarSeparacaoPL.SELRANEXButton.ModoReduzido = true;
            this.btnEncerrarSeparacaoPL.SELRANEXButton.Selecionado = false;
            this.btnEncerrarSeparacaoPL.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            this.btnEncerrarSeparacaoPL.Name = "btnEncerrarSeparacaoPL";
            this.btnEncerrarSeparacaoPL.Size = new System.Drawing.Size(32, 27);
            this.btnEncerrarSeparacaoPL.TabIndex = 17;
            this.btnEncerrarSeparacaoPL.UseVisualStyleBackColor = true;
            this.btnEncerrarSeparacaoPL.Click += new System.EventHandler(this.btnEncerrarSeparacaoPL_Click);
            // 
            // frmSepararPaleteMisto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSepararPaleteMisto";
            this.Text = "Separar palete misto";
            this.pnlRodape.ResumeLayout(false);
            this.pnlRodape.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsConsulta)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.Label lblUltimoPalete;
        public System.Windows.Forms.Label lblTituloUltimoPalete;
        private Market.Base.Forms.Componentes.Button.MButton btnEncerrarSeparacaoPL;
    }
}
