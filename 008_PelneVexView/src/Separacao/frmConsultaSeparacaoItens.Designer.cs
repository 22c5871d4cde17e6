namespace PelneVex.View.Separacao
{
    partial class frmConsultaSeparacaoItens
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConsultaSeparacaoItens));
            this.chkSomentePendente = new Market.Base.Forms.Componentes.SELRANEXCheck.MCheckBox();
            this.pnlRodape.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsConsulta)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlRodape
            // 
            this.pnlRodape.Controls.Add(this.chkSomentePendente);
            this.pnlRodape.Controls.SetChildIndex(this.btnSelecionar, 0);
            this.pnlRodape.Controls.SetChildIndex(this.btnSair, 0);
            this.pnlRodape.Controls.SetChildIndex(this.btnExcluir, 0);
            this.pnlRodape.Controls.SetChildIndex(this.chkSomentePendente, 0);
            // 
            // btnSelecionar
            // 
            this.btnSelecionar.Location = new System.Drawing.Point(8, 49);
            this.btnSelecionar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnSelecionar.SELRANEXButton.ModoReduzido = false;
            this.btnSelecionar.SELRANEXButton.Selecionado = false;
            this.btnSelecionar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            this.btnSelecionar.Visible = false;
            // 
            // btnSair
            // 
            this.btnSair.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnSair.SELRANEXButton.ModoReduzido = true;
            this.btnSair.SELRANEXButton.Selecionado = false;
            this.btnSair.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Voltar;
            // 
            // btnExcluir
            // 
            this.btnExcluir.Location = new System.Drawing.Point(149, 49);
            this.btnExcluir.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnExcluir.SELRANEXButton.ModoReduzido = true;
            this.btnExcluir.SELRANEXButton.Selecionado = false;
            this.btnExcluir.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Excluir;
            this.btnExcluir.Visible = false;
            // 
            // chkSomentePendente
            // 
            this.chkSomentePendente.AutoSize = true;
            this.chkSomentePendente.Checked = true;
            this.chkSomentePendente.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSomentePendente.Location = new System.Drawing.Point(56, 7);
            this.chkSomentePendente.SELRANEX.AtributoSomenteLeitura = false;
            this.chkSomentePendente.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.chkSomentePendente.SELRANEX.Date = null;
            this.chkSomentePendente.SELRANEX.DesabilitarFocoAutomatico = false;
            this.chkSomentePendente.SELRANEX.DisplayFormat = "";
            this.chkSomentePendente.SELRANEX.Hint = "";
            this.chkSomentePendente.SELRANEX.LabelTitulo = null;
            this.chkSomentePendente.SELRANEX.MaxTextLength = 0;
            this.chkSomentePendente.SELRANEX.Obrigatorio = false;
            this.chkSomentePendente.SELRANEX.PKey = false;
            this.chkSomentePendente.SELRANEX.ProximoControleFocoAutomatico = null;
            this.chkSomentePendente.SELRANEX.SomenteLeitura = false;
            this.chkSomentePendente.SELRANEX.SomenteNumeros = false;
            this.chkSomentePendente.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.chkSomentePendente.SELRANEX.Titulo = "Qtd. pendente p/ separação";
            this.chkSomentePendente.SELRANEX.Valor = 0M;
            this.chkSomentePendente.SELRANEX.ValorMaximo = 0M;
            this.chkSomentePendente.SELRANEX.ValorMinimo = 0M;
            this.chkSomentePendente.Name = "chkSomentePendente";
            this.chkSomentePendente.Size = new System.Drawing.Size(161, 17);
            this.chkSomentePendente.TabIndex = 4;
            this.chkSomentePendente.Text = "Qtd. pendente p/ separação";
            this.chkSomentePendente.UseVisualStyleBackColor = true;
            this.chkSomentePendente.CheckedChanged += new System.EventHandler(this.chkSomentePendente_CheckedChanged);
            // 
            // frmConsultaSeparacaoItens
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmConsultaSeparacaoItens";
            this.Text = "Itens separação";
            this.pnlRodape.ResumeLayout(false);
            this.pnlRodape.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsConsulta)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Market.Base.Forms.Componentes.SELRANEXCheck.MCheckBox chkSomentePendente;
    }
}
