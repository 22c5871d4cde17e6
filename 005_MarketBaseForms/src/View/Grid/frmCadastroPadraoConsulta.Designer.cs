namespace Market.Base.Forms.View.Grid
{
    partial class frmCadastroPadraoConsulta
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label nomeLabel;
            System.Windows.Forms.Label orientacaoLabel;
            this.nomeMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.orientacaoMComboBox = new Market.Base.Forms.Componentes.SELRANEXCombo.MComboBox();
            this.chkSelranexPadrao = new Market.Base.Forms.Componentes.SELRANEXCheck.MCheckBox();
            nomeLabel = new System.Windows.Forms.Label();
            orientacaoLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPrincipal)).BeginInit();
            this.pnlOpcoes.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(304, 10);
            this.btnCancelar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnCancelar.SELRANEXButton.ModoReduzido = false;
            this.btnCancelar.SELRANEXButton.Selecionado = false;
            this.btnCancelar.SELRANEXButton.Tipo = global::Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Cancelar;
            this.btnCancelar.TabIndex = 1;
            // 
            // btnGravar
            // 
            this.btnGravar.Location = new System.Drawing.Point(200, 10);
            this.btnGravar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnGravar.SELRANEXButton.ModoReduzido = false;
            this.btnGravar.SELRANEXButton.Selecionado = false;
            this.btnGravar.SELRANEXButton.Tipo = global::Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Gravar;
            this.btnGravar.TabIndex = 0;
            // 
            // btnExcluir
            // 
            this.btnExcluir.Location = new System.Drawing.Point(54, 70);
            this.btnExcluir.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnExcluir.SELRANEXButton.ModoReduzido = false;
            this.btnExcluir.SELRANEXButton.Selecionado = false;
            this.btnExcluir.SELRANEXButton.Tipo = global::Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Excluir;
            // 
            // pnlOpcoes
            // 
            this.pnlOpcoes.Controls.Add(this.chkSelranexPadrao);
            this.pnlOpcoes.Location = new System.Drawing.Point(0, 73);
            this.pnlOpcoes.Size = new System.Drawing.Size(429, 46);
            this.pnlOpcoes.Controls.SetChildIndex(this.btnExcluir, 0);
            this.pnlOpcoes.Controls.SetChildIndex(this.btnGravar, 0);
            this.pnlOpcoes.Controls.SetChildIndex(this.btnCancelar, 0);
            this.pnlOpcoes.Controls.SetChildIndex(this.btnAjuda, 0);
            this.pnlOpcoes.Controls.SetChildIndex(this.chkSelranexPadrao, 0);
            // 
            // btnAjuda
            // 
            this.btnAjuda.SELRANEXButton.DesabilitaAutomatico = false;
            this.btnAjuda.SELRANEXButton.ModoReduzido = true;
            this.btnAjuda.SELRANEXButton.Selecionado = false;
            this.btnAjuda.SELRANEXButton.Tipo = global::Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Ajuda;
            this.btnAjuda.TabIndex = 2;
            // 
            // nomeLabel
            // 
            nomeLabel.AutoSize = true;
            nomeLabel.Location = new System.Drawing.Point(29, 19);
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
            this.nomeMTextBox.Location = new System.Drawing.Point(67, 16);
            this.nomeMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.nomeMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.nomeMTextBox.SELRANEX.DisplayFormat = "###,##0.00";
            this.nomeMTextBox.SELRANEX.LabelTitulo = nomeLabel;
            this.nomeMTextBox.SELRANEX.MaxTextLength = 32767;
            this.nomeMTextBox.SELRANEX.Obrigatorio = false;
            this.nomeMTextBox.SELRANEX.PKey = false;
            this.nomeMTextBox.SELRANEX.SomenteLeitura = false;
            this.nomeMTextBox.SELRANEX.Tipo = global::Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.nomeMTextBox.Name = "nomeMTextBox";
            this.nomeMTextBox.Size = new System.Drawing.Size(346, 20);
            this.nomeMTextBox.TabIndex = 0;
            // 
            // orientacaoLabel
            // 
            orientacaoLabel.AutoSize = true;
            orientacaoLabel.Location = new System.Drawing.Point(5, 45);
            orientacaoLabel.Name = "orientacaoLabel";
            orientacaoLabel.Size = new System.Drawing.Size(59, 13);
            orientacaoLabel.TabIndex = 5;
            orientacaoLabel.Tag = this.orientacaoMComboBox;
            orientacaoLabel.Text = "Orientação";
            orientacaoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // orientacaoMComboBox
            // 
            this.orientacaoMComboBox.BackColor = System.Drawing.Color.White;
            this.orientacaoMComboBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "Orientacao", true));
            this.orientacaoMComboBox.FieldBindingSource = null;
            this.orientacaoMComboBox.FormattingEnabled = true;
            this.orientacaoMComboBox.LabelTitulo = orientacaoLabel;
            this.orientacaoMComboBox.Location = new System.Drawing.Point(67, 42);
            this.orientacaoMComboBox.SELRANEX.AtributoSomenteLeitura = false;
            this.orientacaoMComboBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.orientacaoMComboBox.SELRANEX.Date = null;
            this.orientacaoMComboBox.SELRANEX.DisplayFormat = "";
            this.orientacaoMComboBox.SELRANEX.LabelTitulo = orientacaoLabel;
            this.orientacaoMComboBox.SELRANEX.MaxTextLength = 0;
            this.orientacaoMComboBox.SELRANEX.Obrigatorio = false;
            this.orientacaoMComboBox.SELRANEX.PKey = false;
            this.orientacaoMComboBox.SELRANEX.SomenteLeitura = false;
            this.orientacaoMComboBox.SELRANEX.Tipo = global::Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.orientacaoMComboBox.SELRANEX.Valor = 0M;
            this.orientacaoMComboBox.Name = "orientacaoMComboBox";
            this.orientacaoMComboBox.Size = new System.Drawing.Size(113, 21);
            this.orientacaoMComboBox.TabIndex = 1;
            // 
            // chkSelranexPadrao
            // 
            this.chkSelranexPadrao.AutoSize = true;
            this.chkSelranexPadrao.Location = new System.Drawing.Point(67, 13);
            this.chkSelranexPadrao.SELRANEX.AtributoSomenteLeitura = false;
            this.chkSelranexPadrao.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.chkSelranexPadrao.SELRANEX.Date = null;
            this.chkSelranexPadrao.SELRANEX.DisplayFormat = "";
            this.chkSelranexPadrao.SELRANEX.LabelTitulo = null;
            this.chkSelranexPadrao.SELRANEX.MaxTextLength = 0;
            this.chkSelranexPadrao.SELRANEX.Obrigatorio = false;
            this.chkSelranexPadrao.SELRANEX.PKey = false;
            this.chkSelranexPadrao.SELRANEX.SomenteLeitura = false;
            this.chkSelranexPadrao.SELRANEX.Tipo = global::Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.chkSelranexPadrao.SELRANEX.Valor = 0M;
            this.chkSelranexPadrao.Name = "chkSelranexPadrao";
            this.chkSelranexPadrao.Size = new System.Drawing.Size(95, 17);
            this.chkSelranexPadrao.TabIndex = 3;
            this.chkSelranexPadrao.Text = "Padrão market";
            this.chkSelranexPadrao.UseVisualStyleBackColor = true;
            // 
            // frmCadastroPadraoConsulta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(429, 141);
            this.Controls.Add(orientacaoLabel);
            this.Controls.Add(this.orientacaoMComboBox);
            this.Controls.Add(nomeLabel);
            this.Controls.Add(this.nomeMTextBox);
            this.Name = "frmCadastroPadraoConsulta";
            this.Text = "frmBaseCadastroPadraoConsulta";
            this.Load += new System.EventHandler(this.frmCadastroPadraoConsulta_Load);
            this.Controls.SetChildIndex(this.pnlOpcoes, 0);
            this.Controls.SetChildIndex(this.nomeMTextBox, 0);
            this.Controls.SetChildIndex(nomeLabel, 0);
            this.Controls.SetChildIndex(this.orientacaoMComboBox, 0);
            this.Controls.SetChildIndex(orientacaoLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bdsPrincipal)).EndInit();
            this.pnlOpcoes.ResumeLayout(false);
            this.pnlOpcoes.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Componentes.SELRANEX.MTextBox nomeMTextBox;
        private Componentes.SELRANEXCombo.MComboBox orientacaoMComboBox;
        private Market.Base.Forms.Componentes.SELRANEXCheck.MCheckBox chkSelranexPadrao;
    }
}
