namespace Market.Base.Forms.View.Acesso
{
    partial class frmConsultaGrupoSistema
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Market.Base.Forms.View.UserControls.Grid.ucConsulta ucConsultaUsuarios;
        #region CAMPOS

        #endregion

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
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConsultaGrupoSistema));
            this.ucConsultaUsuarios = new Market.Base.Forms.View.UserControls.Grid.ucConsulta();
            this.tbcDetalhe.SuspendLayout();
            this.TabInicial.SuspendLayout();
            this.pnlFotter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbcDetalhe
            // 
            this.tbcDetalhe.Size = new System.Drawing.Size(834, 226);
            // 
            // TabInicial
            // 
            this.TabInicial.Controls.Add(this.ucConsultaUsuarios);
            this.TabInicial.Size = new System.Drawing.Size(826, 200);
            this.TabInicial.Text = "Usuários do grupo";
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
            this.splitContainer.SplitterDistance = 144;
            // 
            // btnSair
            // 
            this.btnSair.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnSair.SELRANEXButton.ModoReduzido = false;
            this.btnSair.SELRANEXButton.Selecionado = false;
            this.btnSair.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Sair;
            // 
            // btnConfirmar
            // 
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
            this.ucConsulta.LimiteRetorno = new System.Nullable<int>(25);
            this.ucConsulta.Size = new System.Drawing.Size(834, 144);
            this.ucConsulta.VisivelOcultarDetalhes = true;
            // 
            // ucConsultaUsuarios
            // 
            this.ucConsultaUsuarios.CdUltimoPadraoConsulta = null;
            this.ucConsultaUsuarios.DescricaoCabecalho = "";
            this.ucConsultaUsuarios.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucConsultaUsuarios.FocarGridAposConsulta = false;
            this.ucConsultaUsuarios.LimiteRetorno = new System.Nullable<int>(25);
            this.ucConsultaUsuarios.Location = new System.Drawing.Point(0, 0);
            this.ucConsultaUsuarios.MostrarMensagemNenhumResultado = false;
            this.ucConsultaUsuarios.Name = "ucConsultaUsuarios";
            this.ucConsultaUsuarios.OcultarDetalhes = false;
            this.ucConsultaUsuarios.Size = new System.Drawing.Size(826, 200);
            this.ucConsultaUsuarios.TabIndex = 0;
            this.ucConsultaUsuarios.VisivelOcultarDetalhes = true;
            // 
            // frmConsultaGrupoSistema
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(834, 536);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmconsultaUsuario";
            this.tbcDetalhe.ResumeLayout(false);
            this.TabInicial.ResumeLayout(false);
            this.pnlFotter.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
