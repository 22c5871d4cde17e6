namespace PelneVex.View.Expedicao
{
    partial class frmConsultaCargaSaida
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConsultaCargaSaida));
            this.btnEncerrar = new Market.Base.Forms.Componentes.Button.MButton();
            this.btnNova = new Market.Base.Forms.Componentes.Button.MButton();
            this.btnAlterar = new Market.Base.Forms.Componentes.Button.MButton();
            this.pnlRodape.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsConsulta)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlRodape
            // 
            this.pnlRodape.Controls.Add(this.btnAlterar);
            this.pnlRodape.Controls.Add(this.btnNova);
            this.pnlRodape.Controls.Add(this.btnEncerrar);
            this.pnlRodape.Location = new System.Drawing.Point(0, 210);
            this.pnlRodape.Size = new System.Drawing.Size(239, 70);
            this.pnlRodape.TabIndex = 0;
            this.pnlRodape.Controls.SetChildIndex(this.btnSelecionar, 0);
            this.pnlRodape.Controls.SetChildIndex(this.btnSair, 0);
            this.pnlRodape.Controls.SetChildIndex(this.btnExcluir, 0);
            this.pnlRodape.Controls.SetChildIndex(this.btnEncerrar, 0);
            this.pnlRodape.Controls.SetChildIndex(this.btnNova, 0);
            this.pnlRodape.Controls.SetChildIndex(this.btnAlterar, 0);
            // 
            // btnSelecionar
            // 
            this.btnSelecionar.Location = new System.Drawing.Point(129, 6);
            this.btnSelecionar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnSelecionar.SELRANEXButton.ModoReduzido = false;
            this.btnSelecionar.SELRANEXButton.Selecionado = false;
            this.btnSelecionar.SELRANEXButton.Tipo = (Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn)12;
            this.btnSelecionar.Size = new System.Drawing.Size(104, 27);
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(8, 36);
            this.btnSair.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnSair.SELRANEXButton.ModoReduzido = true;
            this.btnSair.SELRANEXButton.Selecionado = false;
            this.btnSair.SELRANEXButton.Tipo = (Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn)18;
            // 
            // btnExcluir
            // 
            this.btnExcluir.Location = new System.Drawing.Point(146, 142);
            this.btnExcluir.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnExcluir.SELRANEXButton.ModoReduzido = true;
            this.btnExcluir.SELRANEXButton.Selecionado = false;
            this.btnExcluir.SELRANEXButton.Tipo = (Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn)6;
            this.btnExcluir.Visible = false;
            // 
            // btnEncerrar
            // 
            this.btnEncerrar.Image = ((System.Drawing.Image)(resources.GetObject("btnEncerrar.Image")));
            this.btnEncerrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEncerrar.Location = new System.Drawing.Point(49, 36);
            this.btnEncerrar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnEncerrar.SELRANEXButton.ModoReduzido = false;
            this.btnEncerrar.SELRANEXButton.Selecionado = false;
            this.btnEncerrar.SELRANEXButton.Tipo = (Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn)4;
            this.btnEncerrar.Name = "btnEncerrar";
            this.btnEncerrar.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnEncerrar.Size = new System.Drawing.Size(184, 27);
            this.btnEncerrar.TabIndex = 2;
            this.btnEncerrar.Text = "Encerrar embarque";
            this.btnEncerrar.UseVisualStyleBackColor = true;
            this.btnEncerrar.Click += new System.EventHandler(this.btnEncerrar_Click);
            // 
            // btnNova
            // 
            this.btnNova.Image = ((System.Drawing.Image)(resources.GetObject("btnNova.Image")));
            this.btnNova.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNova.Location = new System.Drawing.Point(8, 6);
            this.btnNova.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnNova.SELRANEXButton.ModoReduzido = false;
            this.btnNova.SELRANEXButton.Selecionado = false;
            this.btnNova.SELRANEXButton.Tipo = (Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn)2;
            this.btnNova.Name = "btnNova";
            this.btnNova.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnNova.Size = new System.Drawing.Size(80, 27);
            this.btnNova.TabIndex = 1;
            this.btnNova.Text = "Nova";
            this.btnNova.UseVisualStyleBackColor = true;
            this.btnNova.Click += new System.EventHandler(this.btnNova_Click);
            // 
            // btnAlterar
            // 
            this.btnAlterar.Image = ((System.Drawing.Image)(resources.GetObject("btnAlterar.Image")));
            this.btnAlterar.Location = new System.Drawing.Point(93, 6);
            this.btnAlterar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnAlterar.SELRANEXButton.ModoReduzido = true;
            this.btnAlterar.SELRANEXButton.Selecionado = false;
            this.btnAlterar.SELRANEXButton.Tipo = (Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn)3;
            this.btnAlterar.Name = "btnAlterar";
            this.btnAlterar.Size = new System.Drawing.Size(32, 27);
            this.btnAlterar.TabIndex = 4;
            this.btnAlterar.UseVisualStyleBackColor = true;
            this.btnAlterar.Click += new System.EventHandler(this.btnAlterar_Click);
            // 
            // frmConsultaCargaSaida
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmConsultaCargaSaida";
            this.Text = "Cargas";
            this.pnlRodape.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bdsConsulta)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Market.Base.Forms.Componentes.Button.MButton btnEncerrar;
        private Market.Base.Forms.Componentes.Button.MButton btnNova;
        private Market.Base.Forms.Componentes.Button.MButton btnAlterar;
    }
}
