namespace Market.Base.Forms.View.Acesso
{
    partial class frmCadastroUsuarioAreaArmazenamento
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region CAMPOS

        private Componentes.SELRANEXLookup.MTextBoxLookup areaArmazenamentoMTextBoxLookup;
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
            System.Windows.Forms.Label areaArmazenamentoLabel;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCadastroUsuarioAreaArmazenamento));
            this.areaArmazenamentoMTextBoxLookup = new Componentes.SELRANEXLookup.MTextBoxLookup();
            areaArmazenamentoLabel = new System.Windows.Forms.Label();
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
            this.btnCancelar.Location = new System.Drawing.Point(419, 7);
            this.btnCancelar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnCancelar.SELRANEXButton.ModoReduzido = false;
            this.btnCancelar.SELRANEXButton.Selecionado = false;
            this.btnCancelar.SELRANEXButton.Tipo = Componentes.Button.Repository.RepositoryMButton.TipoBtn.Cancelar;
            // 
            // btnGravar
            // 
            this.btnGravar.Location = new System.Drawing.Point(315, 7);
            this.btnGravar.SELRANEXButton.DesabilitaAutomatico = false;
            this.btnGravar.SELRANEXButton.ModoReduzido = false;
            this.btnGravar.SELRANEXButton.Selecionado = false;
            this.btnGravar.SELRANEXButton.Tipo = Componentes.Button.Repository.RepositoryMButton.TipoBtn.Gravar;
            // 
            // pnlOpcoes
            // 
            this.pnlOpcoes.Location = new System.Drawing.Point(0, 43);
            this.pnlOpcoes.Size = new System.Drawing.Size(527, 41);
            // 
            // btnClonar
            // 
            this.btnClonar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnClonar.SELRANEXButton.ModoReduzido = false;
            this.btnClonar.SELRANEXButton.Selecionado = false;
            this.btnClonar.SELRANEXButton.Tipo = Componentes.Button.Repository.RepositoryMButton.TipoBtn.Copiar;
            // 
            // areaArmazenamentoLabel
            // 
            areaArmazenamentoLabel.AutoSize = true;
            areaArmazenamentoLabel.Location = new System.Drawing.Point(8, 15);
            areaArmazenamentoLabel.Name = "areaArmazenamentoLabel";
            areaArmazenamentoLabel.Size = new System.Drawing.Size(107, 13);
            areaArmazenamentoLabel.TabIndex = 6;
            areaArmazenamentoLabel.Tag = this.areaArmazenamentoMTextBoxLookup;
            areaArmazenamentoLabel.Text = "Area armazenamento";
            areaArmazenamentoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // areaArmazenamentoMTextBoxLookup
            // 
            this.areaArmazenamentoMTextBoxLookup.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "AreaArmazenamento", true));
            this.areaArmazenamentoMTextBoxLookup.LabelTitulo = areaArmazenamentoLabel;
            this.areaArmazenamentoMTextBoxLookup.Location = new System.Drawing.Point(118, 12);
            this.areaArmazenamentoMTextBoxLookup.SELRANEX.AtributoSomenteLeitura = false;
            this.areaArmazenamentoMTextBoxLookup.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.areaArmazenamentoMTextBoxLookup.SELRANEX.DesabilitarFocoAutomatico = false;
            this.areaArmazenamentoMTextBoxLookup.SELRANEX.DisplayFormat = "###,##0.00";
            this.areaArmazenamentoMTextBoxLookup.SELRANEX.Hint = "";
            this.areaArmazenamentoMTextBoxLookup.SELRANEX.LabelTitulo = areaArmazenamentoLabel;
            this.areaArmazenamentoMTextBoxLookup.SELRANEX.MaxTextLength = 0;
            this.areaArmazenamentoMTextBoxLookup.SELRANEX.Obrigatorio = false;
            this.areaArmazenamentoMTextBoxLookup.SELRANEX.PKey = false;
            this.areaArmazenamentoMTextBoxLookup.SELRANEX.ProximoControleFocoAutomatico = null;
            this.areaArmazenamentoMTextBoxLookup.SELRANEX.SomenteLeitura = false;
            this.areaArmazenamentoMTextBoxLookup.SELRANEX.SomenteNumeros = false;
            this.areaArmazenamentoMTextBoxLookup.SELRANEX.Tipo = Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.areaArmazenamentoMTextBoxLookup.SELRANEX.Titulo = "Area armazenamento";
            this.areaArmazenamentoMTextBoxLookup.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.areaArmazenamentoMTextBoxLookup.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.areaArmazenamentoMTextBoxLookup.SELRANEXCons.CampoRetorno = "";
            this.areaArmazenamentoMTextBoxLookup.SELRANEXCons.ConsultarAutomaticamente = false;
            this.areaArmazenamentoMTextBoxLookup.SELRANEXCons.TypeFrmConsulta = null;
            this.areaArmazenamentoMTextBoxLookup.SELRANEXLookup.LookupTexto = "";
            this.areaArmazenamentoMTextBoxLookup.SELRANEXLookup.WidthLookup = 300;
            this.areaArmazenamentoMTextBoxLookup.Name = "areaArmazenamentoMTextBoxLookup";
            this.areaArmazenamentoMTextBoxLookup.Size = new System.Drawing.Size(400, 20);
            this.areaArmazenamentoMTextBoxLookup.TabIndex = 7;
            // 
            // frmCadastroUsuarioAreaArmazenamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(527, 106);
            this.Controls.Add(areaArmazenamentoLabel);
            this.Controls.Add(this.areaArmazenamentoMTextBoxLookup);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCadastroUsuarioAreaArmazenamento";
            this.Controls.SetChildIndex(this.pnlOpcoes, 0);
            this.Controls.SetChildIndex(this.areaArmazenamentoMTextBoxLookup, 0);
            this.Controls.SetChildIndex(areaArmazenamentoLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bdsPrincipal)).EndInit();
            this.pnlOpcoes.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
