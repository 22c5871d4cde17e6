namespace Market.Base.Forms.View.Acesso {
    partial class frmConsultaUsuario {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConsultaUsuario));
            this.ucConsultaGrupos = new Market.Base.Forms.View.UserControls.Grid.ucConsulta();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.ucConsultaDepositos = new Market.Base.Forms.View.UserControls.Grid.ucConsulta();
            this.tbcDetalhe.SuspendLayout();
            this.TabInicial.SuspendLayout();
            this.pnlFotter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbcDetalhe
            // 
            this.tbcDetalhe.Controls.Add(this.tabPage1);
            this.tbcDetalhe.Size = new System.Drawing.Size(671, 179);
            this.tbcDetalhe.Controls.SetChildIndex(this.tabPage1, 0);
            this.tbcDetalhe.Controls.SetChildIndex(this.TabInicial, 0);
            // 
            // TabInicial
            // 
            this.TabInicial.Controls.Add(this.ucConsultaGrupos);
            this.TabInicial.Size = new System.Drawing.Size(663, 153);
            this.TabInicial.Text = "Grupos do usuário";
            // 
            // pnlFotter
            // 
            this.pnlFotter.Location = new System.Drawing.Point(0, 426);
            this.pnlFotter.Size = new System.Drawing.Size(671, 35);
            // 
            // btnAjuda
            // 
            this.btnAjuda.SELRANEXButton.DesabilitaAutomatico = false;
            this.btnAjuda.SELRANEXButton.ModoReduzido = true;
            this.btnAjuda.SELRANEXButton.Selecionado = false;
            this.btnAjuda.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Ajuda;
            // 
            // splitContainer
            // 
            this.splitContainer.Size = new System.Drawing.Size(671, 323);
            this.splitContainer.SplitterDistance = 138;
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(579, 3);
            this.btnSair.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnSair.SELRANEXButton.ModoReduzido = false;
            this.btnSair.SELRANEXButton.Selecionado = false;
            this.btnSair.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Sair;
            // 
            // btnConfirmar
            // 
            this.btnConfirmar.Location = new System.Drawing.Point(478, 3);
            this.btnConfirmar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnConfirmar.SELRANEXButton.ModoReduzido = false;
            this.btnConfirmar.SELRANEXButton.Selecionado = false;
            this.btnConfirmar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            // 
            // btnNovo
            // 
            this.btnNovo.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnNovo.SELRANEXButton.ModoReduzido = false;
            this.btnNovo.SELRANEXButton.Selecionado = false;
            this.btnNovo.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Novo;
            // 
            // btnExcluir
            // 
            this.btnExcluir.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnExcluir.SELRANEXButton.ModoReduzido = false;
            this.btnExcluir.SELRANEXButton.Selecionado = false;
            this.btnExcluir.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Excluir;
            // 
            // btnAlterar
            // 
            this.btnAlterar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnAlterar.SELRANEXButton.ModoReduzido = false;
            this.btnAlterar.SELRANEXButton.Selecionado = false;
            this.btnAlterar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Alterar;
            // 
            // ucConsulta
            // 
            this.ucConsulta.LimiteRetorno = 25;
            this.ucConsulta.Size = new System.Drawing.Size(671, 138);
            this.ucConsulta.VisivelOcultarDetalhes = true;
            // 
            // ucConsultaGrupos
            // 
            this.ucConsultaGrupos.CdUltimoPadraoConsulta = null;
            this.ucConsultaGrupos.DescricaoCabecalho = "";
            this.ucConsultaGrupos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucConsultaGrupos.FocarGridAposConsulta = false;
            this.ucConsultaGrupos.LimiteRetorno = null;
            this.ucConsultaGrupos.Location = new System.Drawing.Point(0, 0);
            this.ucConsultaGrupos.MostrarMensagemNenhumResultado = false;
            this.ucConsultaGrupos.Name = "ucConsultaGrupos";
            this.ucConsultaGrupos.OcultarDetalhes = false;
            this.ucConsultaGrupos.Size = new System.Drawing.Size(663, 153);
            this.ucConsultaGrupos.TabIndex = 0;
            this.ucConsultaGrupos.VisivelOcultarDetalhes = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.ucConsultaDepositos);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(663, 153);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Text = "Depósitos";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // ucConsultaDepositos
            // 
            this.ucConsultaDepositos.CdUltimoPadraoConsulta = null;
            this.ucConsultaDepositos.DescricaoCabecalho = "";
            this.ucConsultaDepositos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucConsultaDepositos.FocarGridAposConsulta = false;
            this.ucConsultaDepositos.LimiteRetorno = null;
            this.ucConsultaDepositos.Location = new System.Drawing.Point(3, 3);
            this.ucConsultaDepositos.MostrarMensagemNenhumResultado = false;
            this.ucConsultaDepositos.Name = "ucConsultaDepositos";
            this.ucConsultaDepositos.OcultarDetalhes = false;
            this.ucConsultaDepositos.Size = new System.Drawing.Size(657, 147);
            this.ucConsultaDepositos.TabIndex = 0;
            this.ucConsultaDepositos.VisivelOcultarDetalhes = false;
            // 
            // frmConsultaUsuario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(671, 483);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmConsultaUsuario";
            this.tbcDetalhe.ResumeLayout(false);
            this.TabInicial.ResumeLayout(false);
            this.pnlFotter.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Market.Base.Forms.View.UserControls.Grid.ucConsulta ucConsultaGrupos;
        private System.Windows.Forms.TabPage tabPage1;
        private Market.Base.Forms.View.UserControls.Grid.ucConsulta ucConsultaDepositos;
    }
}
