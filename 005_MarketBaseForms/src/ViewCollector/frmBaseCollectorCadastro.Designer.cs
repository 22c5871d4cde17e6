namespace Market.Base.Forms.ViewCollector
{
    partial class frmBaseCollectorCadastro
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBaseCollectorCadastro));
            this.pnlRodape = new System.Windows.Forms.Panel();
            this.btnCancelar = new Market.Base.Forms.Componentes.Button.MButton();
            this.btnGravar = new Market.Base.Forms.Componentes.Button.MButton();
            this.tmrAposPrepInclusao = new System.Windows.Forms.Timer(this.components);
            this.tmrAposPrepAlteracao = new System.Windows.Forms.Timer(this.components);
            this.pnlAguarde = new Market.Base.Forms.Componentes.SELRANEXPanel.MPanelTransparent();
            this.ucMsgAguarde = new Market.Base.Forms.View.UserControls.Pesquisa.ucCollectorAguardeProcesso();
            this.pnlTopo = new System.Windows.Forms.Panel();
            this.pnlCabecalho = new System.Windows.Forms.Panel();
            this.lblConteudoTitulo = new System.Windows.Forms.Label();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.tabControlCentral = new System.Windows.Forms.TabControl();
            this.tabPagePrincipal = new System.Windows.Forms.TabPage();
            this.bdsPrincipal = new System.Windows.Forms.BindingSource(this.components);
            this.pnlRodape.SuspendLayout();
            this.pnlTopo.SuspendLayout();
            this.pnlCabecalho.SuspendLayout();
            this.tabControlCentral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPrincipal)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlRodape
            // 
            this.pnlRodape.Controls.Add(this.btnCancelar);
            this.pnlRodape.Controls.Add(this.btnGravar);
            this.pnlRodape.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlRodape.Location = new System.Drawing.Point(0, 249);
            this.pnlRodape.Name = "pnlRodape";
            this.pnlRodape.Size = new System.Drawing.Size(239, 31);
            this.pnlRodape.TabIndex = 1;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelar.Location = new System.Drawing.Point(127, 2);
            this.btnCancelar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnCancelar.SELRANEXButton.ModoReduzido = false;
            this.btnCancelar.SELRANEXButton.Selecionado = false;
            this.btnCancelar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Cancelar;
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnCancelar.Size = new System.Drawing.Size(98, 27);
            this.btnCancelar.TabIndex = 1;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnGravar
            // 
            this.btnGravar.Image = ((System.Drawing.Image)(resources.GetObject("btnGravar.Image")));
            this.btnGravar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGravar.Location = new System.Drawing.Point(10, 2);
            this.btnGravar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnGravar.SELRANEXButton.ModoReduzido = false;
            this.btnGravar.SELRANEXButton.Selecionado = false;
            this.btnGravar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Gravar;
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnGravar.Size = new System.Drawing.Size(98, 27);
            this.btnGravar.TabIndex = 0;
            this.btnGravar.Text = "Gravar";
            this.btnGravar.UseVisualStyleBackColor = true;
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // tmrAposPrepInclusao
            // 
            this.tmrAposPrepInclusao.Interval = 50;
            this.tmrAposPrepInclusao.Tick += new System.EventHandler(this.tmrAposPrepInclusao_Tick);
            // 
            // tmrAposPrepAlteracao
            // 
            this.tmrAposPrepAlteracao.Interval = 50;
            this.tmrAposPrepAlteracao.Tick += new System.EventHandler(this.tmrAposPrepAlteracao_Tick);
            // 
            // pnlAguarde
            // 
            this.pnlAguarde.BackColor = System.Drawing.Color.Transparent;
            this.pnlAguarde.Location = new System.Drawing.Point(-250, 236);
            this.pnlAguarde.Name = "pnlAguarde";
            this.pnlAguarde.Opacity = 100;
            this.pnlAguarde.Size = new System.Drawing.Size(115, 51);
            this.pnlAguarde.TabIndex = 1;
            // 
            // ucMsgAguarde
            // 
            this.ucMsgAguarde.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucMsgAguarde.HabilitaCancelar = false;
            this.ucMsgAguarde.Location = new System.Drawing.Point(-300, 50);
            this.ucMsgAguarde.MaximumSize = new System.Drawing.Size(225, 225);
            this.ucMsgAguarde.MinimumSize = new System.Drawing.Size(225, 225);
            this.ucMsgAguarde.Name = "ucMsgAguarde";
            this.ucMsgAguarde.Size = new System.Drawing.Size(225, 225);
            this.ucMsgAguarde.TabIndex = 2;
            this.ucMsgAguarde.Visible = false;
            // 
            // pnlTopo
            // 
            this.pnlTopo.Controls.Add(this.pnlCabecalho);
            this.pnlTopo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopo.Location = new System.Drawing.Point(0, 0);
            this.pnlTopo.Name = "pnlTopo";
            this.pnlTopo.Size = new System.Drawing.Size(239, 22);
            this.pnlTopo.TabIndex = 4;
            // 
            // pnlCabecalho
            // 
            this.pnlCabecalho.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.pnlCabecalho.Controls.Add(this.lblConteudoTitulo);
            this.pnlCabecalho.Controls.Add(this.lblTitulo);
            this.pnlCabecalho.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCabecalho.Location = new System.Drawing.Point(0, 0);
            this.pnlCabecalho.Name = "pnlCabecalho";
            this.pnlCabecalho.Size = new System.Drawing.Size(239, 22);
            this.pnlCabecalho.TabIndex = 4;
            // 
            // lblConteudoTitulo
            // 
            this.lblConteudoTitulo.AutoSize = true;
            this.lblConteudoTitulo.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.lblConteudoTitulo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConteudoTitulo.ForeColor = System.Drawing.Color.Blue;
            this.lblConteudoTitulo.Location = new System.Drawing.Point(32, 4);
            this.lblConteudoTitulo.Name = "lblConteudoTitulo";
            this.lblConteudoTitulo.Size = new System.Drawing.Size(63, 14);
            this.lblConteudoTitulo.TabIndex = 1;
            this.lblConteudoTitulo.Text = "XXXXXXX";
            this.lblConteudoTitulo.Click += new System.EventHandler(this.lblConteudoTitulo_Click);
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.Location = new System.Drawing.Point(4, 4);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(27, 14);
            this.lblTitulo.TabIndex = 0;
            this.lblTitulo.Text = "XX:";
            // 
            // tabControlCentral
            // 
            this.tabControlCentral.Alignment = System.Windows.Forms.TabAlignment.Right;
            this.tabControlCentral.Controls.Add(this.tabPagePrincipal);
            this.tabControlCentral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlCentral.Location = new System.Drawing.Point(0, 22);
            this.tabControlCentral.Multiline = true;
            this.tabControlCentral.Name = "tabControlCentral";
            this.tabControlCentral.SelectedIndex = 0;
            this.tabControlCentral.Size = new System.Drawing.Size(239, 227);
            this.tabControlCentral.TabIndex = 0;
            // 
            // tabPagePrincipal
            // 
            this.tabPagePrincipal.Location = new System.Drawing.Point(4, 4);
            this.tabPagePrincipal.Name = "tabPagePrincipal";
            this.tabPagePrincipal.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePrincipal.Size = new System.Drawing.Size(212, 219);
            this.tabPagePrincipal.TabIndex = 0;
            this.tabPagePrincipal.Text = "Principal";
            this.tabPagePrincipal.UseVisualStyleBackColor = true;
            // 
            // frmBaseCollectorCadastro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Controls.Add(this.tabControlCentral);
            this.Controls.Add(this.pnlTopo);
            this.Controls.Add(this.ucMsgAguarde);
            this.Controls.Add(this.pnlAguarde);
            this.Controls.Add(this.pnlRodape);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(239, 280);
            this.Name = "frmBaseCollectorCadastro";
            this.Text = "frmBaseCollectorCadastro";
            this.Activated += new System.EventHandler(this.frmBaseCollectorCadastro_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBaseCollectorCadastro_FormClosing);
            this.Load += new System.EventHandler(this.frmBaseCollectorCadastro_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBaseCollectorCadastro_KeyDown);
            this.pnlRodape.ResumeLayout(false);
            this.pnlTopo.ResumeLayout(false);
            this.pnlCabecalho.ResumeLayout(false);
            this.pnlCabecalho.PerformLayout();
            this.tabControlCentral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bdsPrincipal)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.BindingSource bdsPrincipal;
        private System.Windows.Forms.Timer tmrAposPrepInclusao;
        private System.Windows.Forms.Timer tmrAposPrepAlteracao;
        private Market.Base.Forms.Componentes.SELRANEXPanel.MPanelTransparent pnlAguarde;
        private Market.Base.Forms.View.UserControls.Pesquisa.ucCollectorAguardeProcesso ucMsgAguarde;
        public System.Windows.Forms.Panel pnlRodape;
        public Market.Base.Forms.Componentes.Button.MButton btnGravar;
        public Market.Base.Forms.Componentes.Button.MButton btnCancelar;
        public System.Windows.Forms.Panel pnlTopo;
        public System.Windows.Forms.Panel pnlCabecalho;
        public System.Windows.Forms.Label lblConteudoTitulo;
        public System.Windows.Forms.Label lblTitulo;
        public System.Windows.Forms.TabControl tabControlCentral;
        public System.Windows.Forms.TabPage tabPagePrincipal;
    }
}
