namespace PelneVex.View.Expedicao
{
    partial class frmConsultaCargaDestino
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConsultaCargaDestino));
            this.btnAlterar = new Market.Base.Forms.Componentes.Button.MButton();
            this.btnEncerrar = new Market.Base.Forms.Componentes.Button.MButton();
            this.btnEmbarcar = new Market.Base.Forms.Componentes.Button.MButton();
            this.pnlRodape.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsConsulta)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlRodape
            // 
            this.pnlRodape.Controls.Add(this.btnEmbarcar);
            this.pnlRodape.Controls.Add(this.btnEncerrar);
            this.pnlRodape.Controls.Add(this.btnAlterar);
            this.pnlRodape.Location = new System.Drawing.Point(0, 214);
            this.pnlRodape.Size = new System.Drawing.Size(239, 66);
            this.pnlRodape.Controls.SetChildIndex(this.btnSelecionar, 0);
            this.pnlRodape.Controls.SetChildIndex(this.btnSair, 0);
            this.pnlRodape.Controls.SetChildIndex(this.btnExcluir, 0);
            this.pnlRodape.Controls.SetChildIndex(this.btnAlterar, 0);
            this.pnlRodape.Controls.SetChildIndex(this.btnEncerrar, 0);
            this.pnlRodape.Controls.SetChildIndex(this.btnEmbarcar, 0);
            // 
            // btnSelecionar
            // 
            this.btnSelecionar.Location = new System.Drawing.Point(15, 79);
            this.btnSelecionar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnSelecionar.SELRANEXButton.ModoReduzido = false;
            this.btnSelecionar.SELRANEXButton.Selecionado = false;
            this.btnSelecionar.SELRANEXButton.Tipo = (Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn)12;
            this.btnSelecionar.Size = new System.Drawing.Size(121, 27);
            this.btnSelecionar.Visible = false;
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(8, 34);
            this.btnSair.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnSair.SELRANEXButton.ModoReduzido = true;
            this.btnSair.SELRANEXButton.Selecionado = false;
            this.btnSair.SELRANEXButton.Tipo = (Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn)18;
            // 
            // btnExcluir
            // 
            this.btnExcluir.Location = new System.Drawing.Point(161, 79);
            this.btnExcluir.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnExcluir.SELRANEXButton.ModoReduzido = true;
            this.btnExcluir.SELRANEXButton.Selecionado = false;
            this.btnExcluir.SELRANEXButton.Tipo = (Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn)6;
            this.btnExcluir.Visible = false;
            // 
            // btnAlterar
            // 
            this.btnAlterar.Image = ((System.Drawing.Image)(resources.GetObject("btnAlterar.Image")));
            this.btnAlterar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAlterar.Location = new System.Drawing.Point(127, 4);
            this.btnAlterar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnAlterar.SELRANEXButton.ModoReduzido = false;
            this.btnAlterar.SELRANEXButton.Selecionado = false;
            this.btnAlterar.SELRANEXButton.Tipo = (Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn)0;
            this.btnAlterar.Name = "btnAlterar";
            this.btnAlterar.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnAlterar.Size = new System.Drawing.Size(104, 27);
            this.btnAlterar.TabIndex = 7;
            this.btnAlterar.Text = "Alt.Carga";
            this.btnAlterar.UseVisualStyleBackColor = true;
            this.btnAlterar.Click += new System.EventHandler(this.btnAlterar_Click);
            // 
            // btnEncerrar
            // 
            this.btnEncerrar.Image = ((System.Drawing.Image)(resources.GetObject("btnEncerrar.Image")));
            this.btnEncerrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEncerrar.Location = new System.Drawing.Point(45, 34);
            this.btnEncerrar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnEncerrar.SELRANEXButton.ModoReduzido = false;
            this.btnEncerrar.SELRANEXButton.Selecionado = false;
            this.btnEncerrar.SELRANEXButton.Tipo = (Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn)4;
            this.btnEncerrar.Name = "btnEncerrar";
            this.btnEncerrar.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnEncerrar.Size = new System.Drawing.Size(184, 27);
            this.btnEncerrar.TabIndex = 8;
            this.btnEncerrar.Text = "Encerrar embarque";
            this.btnEncerrar.UseVisualStyleBackColor = true;
            this.btnEncerrar.Click += new System.EventHandler(this.btnEncerrar_Click);
            // 
            // btnEmbarcar
            // 
            this.btnEmbarcar.Image = ((System.Drawing.Image)(resources.GetObject("btnEmbarcar.Image")));
            this.btnEmbarcar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEmbarcar.Location = new System.Drawing.Point(8, 4);
            this.btnEmbarcar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnEmbarcar.SELRANEXButton.ModoReduzido = false;
            this.btnEmbarcar.SELRANEXButton.Selecionado = false;
            this.btnEmbarcar.SELRANEXButton.Tipo = (Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn)26;
            this.btnEmbarcar.Name = "btnEmbarcar";
            this.btnEmbarcar.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnEmbarcar.Size = new System.Drawing.Size(112, 27);
            this.btnEmbarcar.TabIndex = 9;
            this.btnEmbarcar.Text = "Embarcar";
            this.btnEmbarcar.UseVisualStyleBackColor = true;
            this.btnEmbarcar.Click += new System.EventHandler(this.btnEmbarcar_Click);
            // 
            // frmConsultaCargaDestino
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmConsultaCargaDestino";
            this.Text = "Destinos carga";
            this.pnlRodape.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bdsConsulta)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Market.Base.Forms.Componentes.Button.MButton btnAlterar;
        private Market.Base.Forms.Componentes.Button.MButton btnEncerrar;
        private Market.Base.Forms.Componentes.Button.MButton btnEmbarcar;
    }
}
