using Market.Base.Forms.Componentes.Button;
using Market.Base.Forms.Componentes.SELRANEX.Repository;

namespace Market.Base.Forms.View.Menu {
    partial class frmBaseCadastroFavorito {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.grupoMComboBox = new Market.Base.Forms.Componentes.SELRANEXCombo.MComboBox();
            this.tipoCorMComboBox = new Market.Base.Forms.Componentes.SELRANEXCombo.MComboBox();
            System.Windows.Forms.Label grupoLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label tipoCorLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPrincipal)).BeginInit();
            this.pnlOpcoes.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(276, 6);
            this.btnCancelar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnCancelar.SELRANEXButton.ModoReduzido = false;
            this.btnCancelar.SELRANEXButton.Selecionado = false;
            this.btnCancelar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Cancelar;
            this.btnCancelar.TabIndex = 1;
            // 
            // btnGravar
            // 
            this.btnGravar.Location = new System.Drawing.Point(172, 6);
            this.btnGravar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnGravar.SELRANEXButton.ModoReduzido = false;
            this.btnGravar.SELRANEXButton.Selecionado = false;
            this.btnGravar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Gravar;
            this.btnGravar.TabIndex = 0;
            // 
            // btnExcluir
            // 
            this.btnExcluir.Location = new System.Drawing.Point(54, 102);
            this.btnExcluir.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnExcluir.SELRANEXButton.ModoReduzido = false;
            this.btnExcluir.SELRANEXButton.Selecionado = false;
            this.btnExcluir.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Excluir;
            // 
            // pnlOpcoes
            // 
            this.pnlOpcoes.Location = new System.Drawing.Point(0, 71);
            this.pnlOpcoes.Size = new System.Drawing.Size(387, 41);
            // 
            // btnAjuda
            // 
            this.btnAjuda.SELRANEXButton.DesabilitaAutomatico = false;
            this.btnAjuda.SELRANEXButton.ModoReduzido = true;
            this.btnAjuda.SELRANEXButton.Selecionado = false;
            this.btnAjuda.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Ajuda;
            this.btnAjuda.TabIndex = 2;
            // 
            // grupoLabel
            // 
            grupoLabel.AutoSize = true;
            grupoLabel.Location = new System.Drawing.Point(36, 15);
            grupoLabel.Name = "grupoLabel";
            grupoLabel.Size = new System.Drawing.Size(36, 13);
            grupoLabel.TabIndex = 2;
            grupoLabel.Tag = this.grupoMComboBox;
            grupoLabel.Text = "Grupo";
            grupoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grupoMComboBox
            // 
            this.grupoMComboBox.BackColor = System.Drawing.Color.White;
            this.grupoMComboBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "Grupo", true));
            this.grupoMComboBox.FieldBindingSource = null;
            this.grupoMComboBox.FormattingEnabled = true;
            this.grupoMComboBox.LabelTitulo = grupoLabel;
            this.grupoMComboBox.Location = new System.Drawing.Point(75, 12);
            this.grupoMComboBox.SELRANEX.AtributoSomenteLeitura = false;
            this.grupoMComboBox.SELRANEX.Date = null;
            this.grupoMComboBox.SELRANEX.DisplayFormat = "";
            this.grupoMComboBox.SELRANEX.LabelTitulo = grupoLabel;
            this.grupoMComboBox.SELRANEX.MaxTextLength = 0;
            this.grupoMComboBox.SELRANEX.Obrigatorio = false;
            this.grupoMComboBox.SELRANEX.PKey = false;
            this.grupoMComboBox.SELRANEX.SomenteLeitura = false;
            this.grupoMComboBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.grupoMComboBox.SELRANEX.Valor = 0;
            this.grupoMComboBox.Name = "grupoMComboBox";
            this.grupoMComboBox.Size = new System.Drawing.Size(254, 21);
            this.grupoMComboBox.TabIndex = 0;
            // 
            // tipoCorLabel
            // 
            tipoCorLabel.AutoSize = true;
            tipoCorLabel.Location = new System.Drawing.Point(49, 42);
            tipoCorLabel.Name = "tipoCorLabel";
            tipoCorLabel.Size = new System.Drawing.Size(23, 13);
            tipoCorLabel.TabIndex = 4;
            tipoCorLabel.Tag = this.tipoCorMComboBox;
            tipoCorLabel.Text = "Cor";
            tipoCorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tipoCorMComboBox
            // 
            this.tipoCorMComboBox.BackColor = System.Drawing.Color.White;
            this.tipoCorMComboBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "TipoCor", true));
            this.tipoCorMComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.tipoCorMComboBox.FieldBindingSource = null;
            this.tipoCorMComboBox.FormattingEnabled = true;
            this.tipoCorMComboBox.LabelTitulo = tipoCorLabel;
            this.tipoCorMComboBox.Location = new System.Drawing.Point(75, 39);
            this.tipoCorMComboBox.SELRANEX.AtributoSomenteLeitura = false;
            this.tipoCorMComboBox.SELRANEX.Date = null;
            this.tipoCorMComboBox.SELRANEX.DisplayFormat = "";
            this.tipoCorMComboBox.SELRANEX.LabelTitulo = tipoCorLabel;
            this.tipoCorMComboBox.SELRANEX.MaxTextLength = 0;
            this.tipoCorMComboBox.SELRANEX.Obrigatorio = false;
            this.tipoCorMComboBox.SELRANEX.PKey = false;
            this.tipoCorMComboBox.SELRANEX.SomenteLeitura = false;
            this.tipoCorMComboBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.tipoCorMComboBox.SELRANEX.Valor = 0;
            this.tipoCorMComboBox.Name = "tipoCorMComboBox";
            this.tipoCorMComboBox.Size = new System.Drawing.Size(254, 21);
            this.tipoCorMComboBox.TabIndex = 1;
            this.tipoCorMComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tipoCorMComboBox_DrawItem);
            // 
            // frmBaseCadastroFavorito
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(387, 134);
            this.Controls.Add(tipoCorLabel);
            this.Controls.Add(this.tipoCorMComboBox);
            this.Controls.Add(grupoLabel);
            this.Controls.Add(this.grupoMComboBox);
            this.Name = "frmBaseCadastroFavorito";
            this.Text = "frmBaseCadastroFavorito";
            this.Load += new System.EventHandler(this.frmBaseCadastroFavorito_Load);
            this.Controls.SetChildIndex(this.pnlOpcoes, 0);
            this.Controls.SetChildIndex(this.grupoMComboBox, 0);
            this.Controls.SetChildIndex(grupoLabel, 0);
            this.Controls.SetChildIndex(this.tipoCorMComboBox, 0);
            this.Controls.SetChildIndex(tipoCorLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bdsPrincipal)).EndInit();
            this.pnlOpcoes.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Market.Base.Forms.Componentes.SELRANEXCombo.MComboBox grupoMComboBox;
        private Market.Base.Forms.Componentes.SELRANEXCombo.MComboBox tipoCorMComboBox;



    }
}
