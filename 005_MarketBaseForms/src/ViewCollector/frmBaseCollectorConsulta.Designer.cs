namespace Market.Base.Forms.ViewCollector
{
    partial class frmBaseCollectorConsulta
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBaseCollectorConsulta));
            this.pnlNivel1 = new System.Windows.Forms.Panel();
            this.lblConteudoTitulo = new System.Windows.Forms.Label();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.pnlRodape = new System.Windows.Forms.Panel();
            this.btnExcluir = new Market.Base.Forms.Componentes.Button.MButton();
            this.btnSair = new Market.Base.Forms.Componentes.Button.MButton();
            this.btnSelecionar = new Market.Base.Forms.Componentes.Button.MButton();
            this.btnMais = new Market.Base.Forms.Componentes.Button.MButton();
            this.bdsConsulta = new System.Windows.Forms.BindingSource(this.components);
            this.tmrIniciaConsulta = new System.Windows.Forms.Timer(this.components);
            this.gridConsulta = new Market.Base.Forms.Componentes.SELRANEXGrid.MGrid(this.components);
            this.pnlNivel1.SuspendLayout();
            this.pnlRodape.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsConsulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridConsulta)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlNivel1
            // 
            this.pnlNivel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.pnlNivel1.Controls.Add(this.lblConteudoTitulo);
            this.pnlNivel1.Controls.Add(this.lblTitulo);
            this.pnlNivel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNivel1.ForeColor = System.Drawing.Color.Black;
            this.pnlNivel1.Location = new System.Drawing.Point(0, 0);
            this.pnlNivel1.Name = "pnlNivel1";
            this.pnlNivel1.Size = new System.Drawing.Size(239, 22);
            this.pnlNivel1.TabIndex = 1;
            // 
            // lblConteudoTitulo
            // 
            this.lblConteudoTitulo.AutoSize = true;
            this.lblConteudoTitulo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConteudoTitulo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConteudoTitulo.ForeColor = System.Drawing.Color.Blue;
            this.lblConteudoTitulo.Location = new System.Drawing.Point(33, 4);
            this.lblConteudoTitulo.Name = "lblConteudoTitulo";
            this.lblConteudoTitulo.Size = new System.Drawing.Size(47, 14);
            this.lblConteudoTitulo.TabIndex = 1;
            this.lblConteudoTitulo.Text = "XXXXX";
            this.lblConteudoTitulo.Click += new System.EventHandler(this.lblConteudoTitulo_Click);
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.Location = new System.Drawing.Point(6, 4);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(27, 14);
            this.lblTitulo.TabIndex = 0;
            this.lblTitulo.Text = "XX:";
            // 
            // pnlRodape
            // 
            this.pnlRodape.Controls.Add(this.btnExcluir);
            this.pnlRodape.Controls.Add(this.btnSair);
            this.pnlRodape.Controls.Add(this.btnSelecionar);
            this.pnlRodape.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlRodape.Location = new System.Drawing.Point(0, 250);
            this.pnlRodape.Name = "pnlRodape";
            this.pnlRodape.Size = new System.Drawing.Size(239, 30);
            this.pnlRodape.TabIndex = 1;
            // 
            // btnExcluir
            // 
            this.btnExcluir.Image = ((System.Drawing.Image)(resources.GetObject("btnExcluir.Image")));
            this.btnExcluir.Location = new System.Drawing.Point(61, 1);
            // 
            // 
            // 
            this.btnExcluir.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnExcluir.SELRANEXButton.ModoReduzido = true;
            this.btnExcluir.SELRANEXButton.Selecionado = false;
            this.btnExcluir.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Excluir;
            this.btnExcluir.Name = "btnExcluir";
            this.btnExcluir.Size = new System.Drawing.Size(32, 27);
            this.btnExcluir.TabIndex = 1;
            this.btnExcluir.UseVisualStyleBackColor = true;
            this.btnExcluir.Click += new System.EventHandler(this.btnExcluir_Click);
            // 
            // btnSair
            // 
            this.btnSair.Image = ((System.Drawing.Image)(resources.GetObject("btnSair.Image")));
            this.btnSair.Location = new System.Drawing.Point(7, 1);
            // 
            // 
            // 
            this.btnSair.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnSair.SELRANEXButton.ModoReduzido = true;
            this.btnSair.SELRANEXButton.Selecionado = false;
            this.btnSair.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Voltar;
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(32, 27);
            this.btnSair.TabIndex = 2;
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // btnSelecionar
            // 
            this.btnSelecionar.Image = ((System.Drawing.Image)(resources.GetObject("btnSelecionar.Image")));
            this.btnSelecionar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelecionar.Location = new System.Drawing.Point(113, 1);
            // 
            // 
            // 
            this.btnSelecionar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnSelecionar.SELRANEXButton.ModoReduzido = false;
            this.btnSelecionar.SELRANEXButton.Selecionado = false;
            this.btnSelecionar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            this.btnSelecionar.Name = "btnSelecionar";
            this.btnSelecionar.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnSelecionar.Size = new System.Drawing.Size(118, 27);
            this.btnSelecionar.TabIndex = 0;
            this.btnSelecionar.Text = "Selecionar";
            this.btnSelecionar.UseVisualStyleBackColor = true;
            this.btnSelecionar.Click += new System.EventHandler(this.btnSelecionar_Click);
            // 
            // btnMais
            // 
            this.btnMais.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(255)))), ((int)(((byte)(189)))));
            this.btnMais.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnMais.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMais.Image = ((System.Drawing.Image)(resources.GetObject("btnMais.Image")));
            this.btnMais.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMais.Location = new System.Drawing.Point(0, 220);
            // 
            // 
            // 
            this.btnMais.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnMais.SELRANEXButton.ModoReduzido = false;
            this.btnMais.SELRANEXButton.Selecionado = false;
            this.btnMais.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Nenhum;
            this.btnMais.Name = "btnMais";
            this.btnMais.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnMais.Size = new System.Drawing.Size(239, 30);
            this.btnMais.TabIndex = 8;
            this.btnMais.Text = "Mais registros";
            this.btnMais.UseVisualStyleBackColor = false;
            this.btnMais.Visible = false;
            this.btnMais.Click += new System.EventHandler(this.btnMais_Click);
            // 
            // tmrIniciaConsulta
            // 
            this.tmrIniciaConsulta.Interval = 50;
            this.tmrIniciaConsulta.Tick += new System.EventHandler(this.tmrIniciaConsulta_Tick);
            // 
            // gridConsulta
            // 
            this.gridConsulta.AllowUserToAddRows = false;
            this.gridConsulta.AllowUserToDeleteRows = false;
            this.gridConsulta.AllowUserToOrderColumns = true;
            this.gridConsulta.AutoGenerateColumns = false;
            this.gridConsulta.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gridConsulta.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridConsulta.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridConsulta.DataSource = this.bdsConsulta;
            this.gridConsulta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridConsulta.LinhasZebradas = false;
            this.gridConsulta.Location = new System.Drawing.Point(0, 22);
            this.gridConsulta.MultiSelect = false;
            this.gridConsulta.Name = "gridConsulta";
            this.gridConsulta.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridConsulta.Size = new System.Drawing.Size(239, 198);
            this.gridConsulta.TabIndex = 9;
            this.gridConsulta.DoubleClick += new System.EventHandler(this.gridConsulta_DoubleClick);
            // 
            // frmBaseCollectorConsulta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Controls.Add(this.gridConsulta);
            this.Controls.Add(this.btnMais);
            this.Controls.Add(this.pnlRodape);
            this.Controls.Add(this.pnlNivel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmBaseCollectorConsulta";
            this.Text = "frmBaseCollectorConsulta";
            this.Load += new System.EventHandler(this.frmBaseCollectorConsulta_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBaseCollectorConsulta_KeyDown);
            this.pnlNivel1.ResumeLayout(false);
            this.pnlNivel1.PerformLayout();
            this.pnlRodape.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bdsConsulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridConsulta)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlNivel1;
        private System.Windows.Forms.Label lblConteudoTitulo;
        private System.Windows.Forms.Label lblTitulo;
        private Componentes.Button.MButton btnMais;
        private System.Windows.Forms.Timer tmrIniciaConsulta;
        protected System.Windows.Forms.Panel pnlRodape;
        protected Componentes.Button.MButton btnSelecionar;
        protected Componentes.Button.MButton btnSair;
        protected System.Windows.Forms.BindingSource bdsConsulta;
        protected Componentes.Button.MButton btnExcluir;
        private Componentes.SELRANEXGrid.MGrid gridConsulta;
    }
}
