namespace Market.Base.Forms.View.Acesso
{
    partial class frmCadastroUsuarioGrupoSistema
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Componentes.SELRANEXLookup.MTextBoxLookup grupoMTextBoxLookup;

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
            this.grupoMTextBoxLookup = new Componentes.SELRANEXLookup.MTextBoxLookup();
            System.Windows.Forms.Label grupoLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPrincipal)).BeginInit();
            this.pnlOpcoes.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnExcluir
            // 
            this.btnExcluir.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnExcluir.SELRANEXButton.ModoReduzido = false;
            this.btnExcluir.SELRANEXButton.Selecionado = false;
            this.btnExcluir.SELRANEXButton.Tipo = Componentes.Button.Repository.RepositoryMButton.TipoBtn.Excluir;
            // 
            // btnAjuda
            // 
            this.btnAjuda.SELRANEXButton.DesabilitaAutomatico = false;
            this.btnAjuda.SELRANEXButton.ModoReduzido = true;
            this.btnAjuda.SELRANEXButton.Selecionado = false;
            this.btnAjuda.SELRANEXButton.Tipo = Componentes.Button.Repository.RepositoryMButton.TipoBtn.Ajuda;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(389, 7);
            this.btnCancelar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnCancelar.SELRANEXButton.ModoReduzido = false;
            this.btnCancelar.SELRANEXButton.Selecionado = false;
            this.btnCancelar.SELRANEXButton.Tipo = Componentes.Button.Repository.RepositoryMButton.TipoBtn.Cancelar;
            // 
            // btnGravar
            // 
            this.btnGravar.Location = new System.Drawing.Point(285, 7);
            this.btnGravar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnGravar.SELRANEXButton.ModoReduzido = false;
            this.btnGravar.SELRANEXButton.Selecionado = false;
            this.btnGravar.SELRANEXButton.Tipo = Componentes.Button.Repository.RepositoryMButton.TipoBtn.Gravar;
            // 
            // pnlOpcoes
            // 
            this.pnlOpcoes.Location = new System.Drawing.Point(0, 53);
            this.pnlOpcoes.Size = new System.Drawing.Size(497, 41);
            // 
            // grupoLabel
            // 
            grupoLabel.AutoSize = true;
            grupoLabel.Location = new System.Drawing.Point(25, 15);
            grupoLabel.Name = "grupoLabel";
            grupoLabel.Size = new System.Drawing.Size(36, 13);
            grupoLabel.TabIndex = 2;
            grupoLabel.Tag = this.grupoMTextBoxLookup;
            grupoLabel.Text = "Grupo";
            grupoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grupoMTextBoxLookup
            // 
            this.grupoMTextBoxLookup.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "Grupo", true));
            this.grupoMTextBoxLookup.LabelTitulo = grupoLabel;
            this.grupoMTextBoxLookup.Location = new System.Drawing.Point(64, 12);
            this.grupoMTextBoxLookup.SELRANEX.AtributoSomenteLeitura = false;
            this.grupoMTextBoxLookup.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.grupoMTextBoxLookup.SELRANEX.DisplayFormat = "###,##0.00";
            this.grupoMTextBoxLookup.SELRANEX.LabelTitulo = grupoLabel;
            this.grupoMTextBoxLookup.SELRANEX.MaxTextLength = 32767;
            this.grupoMTextBoxLookup.SELRANEX.Obrigatorio = false;
            this.grupoMTextBoxLookup.SELRANEX.PKey = false;
            this.grupoMTextBoxLookup.SELRANEX.SomenteLeitura = false;
            this.grupoMTextBoxLookup.SELRANEX.Tipo = Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.grupoMTextBoxLookup.SELRANEX.Titulo = "Grupo";
            this.grupoMTextBoxLookup.SELRANEXCons.CampoRetorno = "";
            this.grupoMTextBoxLookup.SELRANEXCons.ConsultarAutomaticamente = false;
            this.grupoMTextBoxLookup.SELRANEXCons.TypeFrmConsulta = null;
            this.grupoMTextBoxLookup.SELRANEXLookup.LookupTexto = "";
            this.grupoMTextBoxLookup.SELRANEXLookup.WidthLookup = 300;
            this.grupoMTextBoxLookup.Name = "grupoMTextBoxLookup";
            this.grupoMTextBoxLookup.Size = new System.Drawing.Size(400, 20);
            this.grupoMTextBoxLookup.TabIndex = 3;
            // 
            // frmCadastroUsuarioGrupoSistema
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(497, 116);
            this.Controls.Add(grupoLabel);
            this.Controls.Add(this.grupoMTextBoxLookup);
            this.Name = "frmCadastroUsuarioGrupoSistema";
            this.Controls.SetChildIndex(this.pnlOpcoes, 0);
            this.Controls.SetChildIndex(this.grupoMTextBoxLookup, 0);
            this.Controls.SetChildIndex(grupoLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bdsPrincipal)).EndInit();
            this.pnlOpcoes.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
