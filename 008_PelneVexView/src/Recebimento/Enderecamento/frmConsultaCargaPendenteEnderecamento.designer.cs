namespace PelneVex.View.Recebimento.Enderecamento
{
    partial class frmConsultaCargaPendenteEnderecamento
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConsultaCargaPendenteEnderecamento));
            this.components = new System.ComponentModel.Container();
            this.tmrAtualizarConsulta = new System.Windows.Forms.Timer(this.components);
            this.btnPaletes = new Market.Base.Forms.Componentes.Button.MButton();
            this.btnEncerrar = new Market.Base.Forms.Componentes.Button.MButton();
            this.btnPendentes = new Market.Base.Forms.Componentes.Button.MButton();
            this.pnlRodape.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsConsulta)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlRodape
            // 
            this.pnlRodape.Controls.Add(this.btnPendentes);
            this.pnlRodape.Controls.Add(this.btnEncerrar);
            this.pnlRodape.Controls.Add(this.btnPaletes);
            this.pnlRodape.Location = new System.Drawing.Point(0, 218);
            this.pnlRodape.Size = new System.Drawing.Size(239, 62);
            this.pnlRodape.Controls.SetChildIndex(this.btnSelecionar, 0);
            this.pnlRodape.Controls.SetChildIndex(this.btnSair, 0);
            this.pnlRodape.Controls.SetChildIndex(this.btnExcluir, 0);
            this.pnlRodape.Controls.SetChildIndex(this.btnPaletes, 0);
            this.pnlRodape.Controls.SetChildIndex(this.btnEncerrar, 0);
            this.pnlRodape.Controls.SetChildIndex(this.btnPendentes, 0);
            // 
            // btnSelecionar
            // 
            this.btnSelecionar.Location = new System.Drawing.Point(113, 3);
            this.btnSelecionar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnSelecionar.SELRANEXButton.ModoReduzido = false;
            this.btnSelecionar.SELRANEXButton.Selecionado = false;
            this.btnSelecionar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Gravar;
            this.btnSelecionar.Size = new System.Drawing.Size(122, 27);
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(5, 32);
            this.btnSair.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnSair.SELRANEXButton.ModoReduzido = true;
            this.btnSair.SELRANEXButton.Selecionado = false;
            this.btnSair.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Sair;
            // 
            // btnExcluir
            // 
            this.btnExcluir.Location = new System.Drawing.Point(149, 84);
            this.btnExcluir.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnExcluir.SELRANEXButton.ModoReduzido = true;
            this.btnExcluir.SELRANEXButton.Selecionado = false;
            this.btnExcluir.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Excluir;
            // 
            // tmrAtualizarConsulta
            // 
            this.tmrAtualizarConsulta.Interval = 60000;
            this.tmrAtualizarConsulta.Tick += new System.EventHandler(this.tmrAtualizarConsulta_Tick);
            // 
            // btnPaletes
            // 
            this.btnPaletes.Image = ((System.Drawing.Image)(resources.GetObject("btnPaletes.Image")));
            this.btnPaletes.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPaletes.Location = new System.Drawing.Point(150, 32);
            this.btnPaletes.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnPaletes.SELRANEXButton.ModoReduzido = false;
            this.btnPaletes.SELRANEXButton.Selecionado = false;
            this.btnPaletes.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            this.btnPaletes.Name = "btnPaletes";
            this.btnPaletes.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnPaletes.Size = new System.Drawing.Size(85, 27);
            this.btnPaletes.TabIndex = 4;
            this.btnPaletes.Text = "PLs";
            this.btnPaletes.UseVisualStyleBackColor = true;
            this.btnPaletes.Click += new System.EventHandler(this.btnPaletes_Click);
            // 
            // btnEncerrar
            // 
            this.btnEncerrar.Image = ((System.Drawing.Image)(resources.GetObject("btnEncerrar.Image")));
            this.btnEncerrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEncerrar.Location = new System.Drawing.Point(5, 3);
            this.btnEncerrar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnEncerrar.SELRANEXButton.ModoReduzido = false;
            this.btnEncerrar.SELRANEXButton.Selecionado = false;
            this.btnEncerrar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Gravar;
            this.btnEncerrar.Name = "btnEncerrar";
            this.btnEncerrar.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnEncerrar.Size = new System.Drawing.Size(105, 27);
            this.btnEncerrar.TabIndex = 5;
            this.btnEncerrar.Text = "Encerrar";
            this.btnEncerrar.UseVisualStyleBackColor = true;
            this.btnEncerrar.Click += new System.EventHandler(this.btnEncerrar_Click);
            // 
            // btnPendentes
            // 
            this.btnPendentes.Image = ((System.Drawing.Image)(resources.GetObject("btnPendentes.Image")));
            this.btnPendentes.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPendentes.Location = new System.Drawing.Point(42, 32);
            this.btnPendentes.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnPendentes.SELRANEXButton.ModoReduzido = false;
            this.btnPendentes.SELRANEXButton.Selecionado = false;
            this.btnPendentes.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            this.btnPendentes.Name = "btnPendentes";
            this.btnPendentes.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnPendentes.Size = new System.Drawing.Size(103, 27);
            this.btnPendentes.TabIndex = 6;
            this.btnPendentes.Text = "Pendentes";
            this.btnPendentes.UseVisualStyleBackColor = true;
            this.btnPendentes.Click += new System.EventHandler(this.btnPendentes_Click);
            // 
            // frmConsultaCargaPendenteEnderecamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmConsultaCargaPendenteEnderecamento";
            this.pnlRodape.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bdsConsulta)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer tmrAtualizarConsulta;
        private Market.Base.Forms.Componentes.Button.MButton btnPaletes;
        private Market.Base.Forms.Componentes.Button.MButton btnEncerrar;
        private Market.Base.Forms.Componentes.Button.MButton btnPendentes;
    }
}
