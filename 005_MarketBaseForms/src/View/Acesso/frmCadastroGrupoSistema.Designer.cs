namespace Market.Base.Forms.View.Acesso
{
    partial class frmCadastroGrupoSistema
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.Label codigoLabel;
            System.Windows.Forms.Label nomeLabel;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCadastroGrupoSistema));
            this.codigoMTextBoxSearch = new Market.Base.Forms.Componentes.SELRANEXSearch.MTextBoxSearch();
            this.nomeMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.ucPermissaoSistema = new Market.Base.Forms.View.UserControls.Detalhe.ucPermissaoSistema();
            this.tabPageUser = new System.Windows.Forms.TabPage();
            this.ucDetalheCadastroUsuarios = new Market.Base.Forms.View.UserControls.Detalhe.ucDetalheCadastro();
            codigoLabel = new System.Windows.Forms.Label();
            nomeLabel = new System.Windows.Forms.Label();
            this.tbcDetalhe.SuspendLayout();
            this.tbpDetalheInicial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPrincipal)).BeginInit();
            this.pnlOpcoes.SuspendLayout();
            this.tabPageUser.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbcDetalhe
            // 
            this.tbcDetalhe.Controls.Add(this.tabPageUser);
            this.tbcDetalhe.Location = new System.Drawing.Point(0, 64);
            this.tbcDetalhe.Size = new System.Drawing.Size(588, 267);
            this.tbcDetalhe.Controls.SetChildIndex(this.tabPageUser, 0);
            this.tbcDetalhe.Controls.SetChildIndex(this.tbpDetalheInicial, 0);
            // 
            // tbpDetalheInicial
            // 
            this.tbpDetalheInicial.Controls.Add(this.ucPermissaoSistema);
            this.tbpDetalheInicial.Size = new System.Drawing.Size(580, 241);
            this.tbpDetalheInicial.Text = "Permissões";
            // 
            // btnExcluir
            // 
            this.btnExcluir.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnExcluir.SELRANEXButton.ModoReduzido = false;
            this.btnExcluir.SELRANEXButton.Selecionado = false;
            this.btnExcluir.SELRANEXButton.Tipo = global::Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Excluir;
            // 
            // btnAjuda
            // 
            this.btnAjuda.SELRANEXButton.DesabilitaAutomatico = false;
            this.btnAjuda.SELRANEXButton.ModoReduzido = true;
            this.btnAjuda.SELRANEXButton.Selecionado = false;
            this.btnAjuda.SELRANEXButton.Tipo = global::Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Ajuda;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(480, 7);
            this.btnCancelar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnCancelar.SELRANEXButton.ModoReduzido = false;
            this.btnCancelar.SELRANEXButton.Selecionado = false;
            this.btnCancelar.SELRANEXButton.Tipo = global::Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Cancelar;
            // 
            // btnGravar
            // 
            this.btnGravar.Location = new System.Drawing.Point(376, 7);
            this.btnGravar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnGravar.SELRANEXButton.ModoReduzido = false;
            this.btnGravar.SELRANEXButton.Selecionado = false;
            this.btnGravar.SELRANEXButton.Tipo = global::Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Gravar;
            // 
            // pnlOpcoes
            // 
            this.pnlOpcoes.Location = new System.Drawing.Point(0, 334);
            this.pnlOpcoes.Size = new System.Drawing.Size(588, 41);
            // 
            // btnClonar
            // 
            this.btnClonar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnClonar.SELRANEXButton.ModoReduzido = false;
            this.btnClonar.SELRANEXButton.Selecionado = false;
            this.btnClonar.SELRANEXButton.Tipo = global::Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Copiar;
            // 
            // codigoLabel
            // 
            codigoLabel.AutoSize = true;
            codigoLabel.Location = new System.Drawing.Point(34, 15);
            codigoLabel.Name = "codigoLabel";
            codigoLabel.Size = new System.Drawing.Size(40, 13);
            codigoLabel.TabIndex = 3;
            codigoLabel.Tag = this.codigoMTextBoxSearch;
            codigoLabel.Text = "Código";
            codigoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // codigoMTextBoxSearch
            // 
            this.codigoMTextBoxSearch.BackColor = System.Drawing.Color.White;
            this.codigoMTextBoxSearch.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "Codigo", true));
            this.codigoMTextBoxSearch.LabelTitulo = codigoLabel;
            this.codigoMTextBoxSearch.Location = new System.Drawing.Point(77, 12);
            this.codigoMTextBoxSearch.SELRANEX.AtributoSomenteLeitura = false;
            this.codigoMTextBoxSearch.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.codigoMTextBoxSearch.SELRANEX.DesabilitarFocoAutomatico = false;
            this.codigoMTextBoxSearch.SELRANEX.DisplayFormat = "###,##0.00";
            this.codigoMTextBoxSearch.SELRANEX.Hint = "";
            this.codigoMTextBoxSearch.SELRANEX.LabelTitulo = codigoLabel;
            this.codigoMTextBoxSearch.SELRANEX.MaxTextLength = 32767;
            this.codigoMTextBoxSearch.SELRANEX.Obrigatorio = false;
            this.codigoMTextBoxSearch.SELRANEX.PKey = false;
            this.codigoMTextBoxSearch.SELRANEX.ProximoControleFocoAutomatico = null;
            this.codigoMTextBoxSearch.SELRANEX.SomenteLeitura = false;
            this.codigoMTextBoxSearch.SELRANEX.SomenteNumeros = false;
            this.codigoMTextBoxSearch.SELRANEX.Tipo = global::Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.codigoMTextBoxSearch.SELRANEX.Titulo = "Código";
            this.codigoMTextBoxSearch.SELRANEX.ValorMaximo = 0M;
            this.codigoMTextBoxSearch.SELRANEX.ValorMinimo = 0M;
            this.codigoMTextBoxSearch.SELRANEXCons.CampoRetorno = "";
            this.codigoMTextBoxSearch.SELRANEXCons.ConsultarAutomaticamente = false;
            this.codigoMTextBoxSearch.SELRANEXCons.TypeFrmConsulta = null;
            this.codigoMTextBoxSearch.Name = "codigoMTextBoxSearch";
            this.codigoMTextBoxSearch.Size = new System.Drawing.Size(100, 20);
            this.codigoMTextBoxSearch.TabIndex = 4;
            // 
            // nomeLabel
            // 
            nomeLabel.AutoSize = true;
            nomeLabel.Location = new System.Drawing.Point(39, 41);
            nomeLabel.Name = "nomeLabel";
            nomeLabel.Size = new System.Drawing.Size(35, 13);
            nomeLabel.TabIndex = 5;
            nomeLabel.Tag = this.nomeMTextBox;
            nomeLabel.Text = "Nome";
            nomeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nomeMTextBox
            // 
            this.nomeMTextBox.BackColor = System.Drawing.Color.White;
            this.nomeMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "Nome", true));
            this.nomeMTextBox.LabelTitulo = nomeLabel;
            this.nomeMTextBox.Location = new System.Drawing.Point(77, 38);
            this.nomeMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.nomeMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.nomeMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.nomeMTextBox.SELRANEX.DisplayFormat = "###,##0.00";
            this.nomeMTextBox.SELRANEX.Hint = "";
            this.nomeMTextBox.SELRANEX.LabelTitulo = nomeLabel;
            this.nomeMTextBox.SELRANEX.MaxTextLength = 32767;
            this.nomeMTextBox.SELRANEX.Obrigatorio = false;
            this.nomeMTextBox.SELRANEX.PKey = false;
            this.nomeMTextBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.nomeMTextBox.SELRANEX.SomenteLeitura = false;
            this.nomeMTextBox.SELRANEX.SomenteNumeros = false;
            this.nomeMTextBox.SELRANEX.Tipo = global::Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.nomeMTextBox.SELRANEX.Titulo = "Nome";
            this.nomeMTextBox.SELRANEX.ValorMaximo = 0M;
            this.nomeMTextBox.SELRANEX.ValorMinimo = 0M;
            this.nomeMTextBox.Name = "nomeMTextBox";
            this.nomeMTextBox.Size = new System.Drawing.Size(314, 20);
            this.nomeMTextBox.TabIndex = 6;
            // 
            // ucPermissaoSistema
            // 
            this.ucPermissaoSistema.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPermissaoSistema.Location = new System.Drawing.Point(0, 0);
            this.ucPermissaoSistema.Name = "ucPermissaoSistema";
            this.ucPermissaoSistema.Size = new System.Drawing.Size(580, 241);
            this.ucPermissaoSistema.TabIndex = 0;
            this.ucPermissaoSistema.AfterInsertDetail += new Market.Base.Forms.View.UserControls.Detalhe.AfterInsertDetailEvent(this.ucPermissaoSistema_AfterInsertDetail);
            this.ucPermissaoSistema.AfterUpdateDetail += new Market.Base.Forms.View.UserControls.Detalhe.AfterUpdateDetailEvent(this.ucPermissaoSistema_AfterUpdateDetail);
            this.ucPermissaoSistema.AfterDeleteDetail += new Market.Base.Forms.View.UserControls.Detalhe.AfterDeleteDetailEvent(this.ucPermissaoSistema_AfterDeleteDetail);
            // 
            // tabPageUser
            // 
            this.tabPageUser.Controls.Add(this.ucDetalheCadastroUsuarios);
            this.tabPageUser.Location = new System.Drawing.Point(4, 22);
            this.tabPageUser.Name = "tabPageUser";
            this.tabPageUser.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageUser.Size = new System.Drawing.Size(580, 241);
            this.tabPageUser.TabIndex = 1;
            this.tabPageUser.Text = "Usuários";
            this.tabPageUser.UseVisualStyleBackColor = true;
            // 
            // ucDetalheCadastroUsuarios
            // 
            this.ucDetalheCadastroUsuarios.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDetalheCadastroUsuarios.HabilitarAlterar = true;
            this.ucDetalheCadastroUsuarios.HabilitarExcluir = true;
            this.ucDetalheCadastroUsuarios.HabilitarInserir = true;
            this.ucDetalheCadastroUsuarios.Location = new System.Drawing.Point(3, 3);
            this.ucDetalheCadastroUsuarios.Name = "ucDetalheCadastroUsuarios";
            this.ucDetalheCadastroUsuarios.Size = new System.Drawing.Size(574, 235);
            this.ucDetalheCadastroUsuarios.SomenteLeitura = false;
            this.ucDetalheCadastroUsuarios.TabIndex = 0;
            this.ucDetalheCadastroUsuarios.TypeFrmCadastroDetalhe = null;
            // 
            // frmCadastroGrupoSistema
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(588, 397);
            this.Controls.Add(nomeLabel);
            this.Controls.Add(this.nomeMTextBox);
            this.Controls.Add(codigoLabel);
            this.Controls.Add(this.codigoMTextBoxSearch);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCadastroGrupoSistema";
            this.Text = "frmCadastroGrupoSistema";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCadastroGrupoSistema_FormClosing);
            this.Controls.SetChildIndex(this.tbcDetalhe, 0);
            this.Controls.SetChildIndex(this.pnlOpcoes, 0);
            this.Controls.SetChildIndex(this.codigoMTextBoxSearch, 0);
            this.Controls.SetChildIndex(codigoLabel, 0);
            this.Controls.SetChildIndex(this.nomeMTextBox, 0);
            this.Controls.SetChildIndex(nomeLabel, 0);
            this.tbcDetalhe.ResumeLayout(false);
            this.tbpDetalheInicial.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bdsPrincipal)).EndInit();
            this.pnlOpcoes.ResumeLayout(false);
            this.tabPageUser.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Componentes.SELRANEXSearch.MTextBoxSearch codigoMTextBoxSearch;
        private Componentes.SELRANEX.MTextBox nomeMTextBox;
        private UserControls.Detalhe.ucPermissaoSistema ucPermissaoSistema;
        private System.Windows.Forms.TabPage tabPageUser;
        private UserControls.Detalhe.ucDetalheCadastro ucDetalheCadastroUsuarios;

    }
}
