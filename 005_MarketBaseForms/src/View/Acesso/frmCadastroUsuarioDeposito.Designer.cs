namespace Market.Base.Forms.View.Acesso
{
    partial class frmCadastroUsuarioDeposito
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region CAMPOS

        private Componentes.SELRANEXLookup.MTextBoxLookup depositoMTextBoxLookup;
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
            System.Windows.Forms.Label depositoLabel;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCadastroUsuarioDeposito));
            this.depositoMTextBoxLookup = new Componentes.SELRANEXLookup.MTextBoxLookup();
            depositoLabel = new System.Windows.Forms.Label();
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
            this.btnCancelar.Location = new System.Drawing.Point(384, 7);
            this.btnCancelar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnCancelar.SELRANEXButton.ModoReduzido = false;
            this.btnCancelar.SELRANEXButton.Selecionado = false;
            this.btnCancelar.SELRANEXButton.Tipo = Componentes.Button.Repository.RepositoryMButton.TipoBtn.Cancelar;
            // 
            // btnGravar
            // 
            this.btnGravar.Location = new System.Drawing.Point(280, 7);
            this.btnGravar.SELRANEXButton.DesabilitaAutomatico = false;
            this.btnGravar.SELRANEXButton.ModoReduzido = false;
            this.btnGravar.SELRANEXButton.Selecionado = false;
            this.btnGravar.SELRANEXButton.Tipo = Componentes.Button.Repository.RepositoryMButton.TipoBtn.Gravar;
            // 
            // pnlOpcoes
            // 
            this.pnlOpcoes.Location = new System.Drawing.Point(0, 46);
            this.pnlOpcoes.Size = new System.Drawing.Size(492, 41);
            // 
            // btnClonar
            // 
            this.btnClonar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnClonar.SELRANEXButton.ModoReduzido = false;
            this.btnClonar.SELRANEXButton.Selecionado = false;
            this.btnClonar.SELRANEXButton.Tipo = Componentes.Button.Repository.RepositoryMButton.TipoBtn.Copiar;
            // 
            // depositoLabel
            // 
            depositoLabel.AutoSize = true;
            depositoLabel.Location = new System.Drawing.Point(30, 17);
            depositoLabel.Name = "depositoLabel";
            depositoLabel.Size = new System.Drawing.Size(49, 13);
            depositoLabel.TabIndex = 6;
            depositoLabel.Tag = this.depositoMTextBoxLookup;
            depositoLabel.Text = "Depósito";
            depositoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // depositoMTextBoxLookup
            // 
            this.depositoMTextBoxLookup.BackColor = System.Drawing.Color.White;
            this.depositoMTextBoxLookup.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "Deposito", true));
            this.depositoMTextBoxLookup.LabelTitulo = depositoLabel;
            this.depositoMTextBoxLookup.Location = new System.Drawing.Point(82, 14);
            this.depositoMTextBoxLookup.SELRANEX.AtributoSomenteLeitura = false;
            this.depositoMTextBoxLookup.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.depositoMTextBoxLookup.SELRANEX.DesabilitarFocoAutomatico = false;
            this.depositoMTextBoxLookup.SELRANEX.DisplayFormat = "###,##0.00";
            this.depositoMTextBoxLookup.SELRANEX.Hint = "";
            this.depositoMTextBoxLookup.SELRANEX.LabelTitulo = depositoLabel;
            this.depositoMTextBoxLookup.SELRANEX.MaxTextLength = 0;
            this.depositoMTextBoxLookup.SELRANEX.Obrigatorio = false;
            this.depositoMTextBoxLookup.SELRANEX.PKey = false;
            this.depositoMTextBoxLookup.SELRANEX.ProximoControleFocoAutomatico = null;
            this.depositoMTextBoxLookup.SELRANEX.SomenteLeitura = false;
            this.depositoMTextBoxLookup.SELRANEX.SomenteNumeros = false;
            this.depositoMTextBoxLookup.SELRANEX.Tipo = Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.depositoMTextBoxLookup.SELRANEX.Titulo = "Depósito";
            this.depositoMTextBoxLookup.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.depositoMTextBoxLookup.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.depositoMTextBoxLookup.SELRANEXCons.CampoRetorno = "";
            this.depositoMTextBoxLookup.SELRANEXCons.ConsultarAutomaticamente = false;
            this.depositoMTextBoxLookup.SELRANEXCons.TypeFrmConsulta = null;
            this.depositoMTextBoxLookup.SELRANEXLookup.LookupTexto = "";
            this.depositoMTextBoxLookup.SELRANEXLookup.WidthLookup = 300;
            this.depositoMTextBoxLookup.Name = "depositoMTextBoxLookup";
            this.depositoMTextBoxLookup.Size = new System.Drawing.Size(400, 20);
            this.depositoMTextBoxLookup.TabIndex = 7;
            // 
            // frmCadastroUsuarioDeposito
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(492, 109);
            this.Controls.Add(depositoLabel);
            this.Controls.Add(this.depositoMTextBoxLookup);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCadastroUsuarioDeposito";
            this.Text = "frmCadastroUsuarioDeposito";
            this.Controls.SetChildIndex(this.pnlOpcoes, 0);
            this.Controls.SetChildIndex(this.depositoMTextBoxLookup, 0);
            this.Controls.SetChildIndex(depositoLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bdsPrincipal)).EndInit();
            this.pnlOpcoes.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
