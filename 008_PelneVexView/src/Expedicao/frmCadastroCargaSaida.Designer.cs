namespace PelneVex.View.Expedicao
{
    partial class frmCadastroCargaSaida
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

        private void InitializeComponent()
        {
            System.Windows.Forms.Label dsVeiculoLabel;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCadastroCargaSaida));
            this.dsVeiculoMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.btnConsultaVeiculo = new Market.Base.Forms.Componentes.Button.MButton();
            this.gpbDestinos = new System.Windows.Forms.GroupBox();
            this.ucDetalheDestinos = new Market.Base.Forms.ViewCollector.UserControls.ucCollectorDetalheCadastro();
            this.btnLimparVeiculo = new Market.Base.Forms.Componentes.Button.MButton();
            dsVeiculoLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPrincipal)).BeginInit();
            this.pnlRodape.SuspendLayout();
            this.pnlTopo.SuspendLayout();
            this.pnlCabecalho.SuspendLayout();
            this.tabControlCentral.SuspendLayout();
            this.tabPagePrincipal.SuspendLayout();
            this.gpbDestinos.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnGravar
            // 
            this.btnGravar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnGravar.SELRANEXButton.ModoReduzido = false;
            this.btnGravar.SELRANEXButton.Selecionado = false;
            this.btnGravar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Gravar;
            // 
            // btnCancelar
            // 
            this.btnCancelar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnCancelar.SELRANEXButton.ModoReduzido = false;
            this.btnCancelar.SELRANEXButton.Selecionado = false;
            this.btnCancelar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Cancelar;
            // 
            // tabPagePrincipal
            // 
            this.tabPagePrincipal.AutoScroll = true;
            this.tabPagePrincipal.Controls.Add(this.btnLimparVeiculo);
            this.tabPagePrincipal.Controls.Add(this.gpbDestinos);
            this.tabPagePrincipal.Controls.Add(this.btnConsultaVeiculo);
            this.tabPagePrincipal.Controls.Add(dsVeiculoLabel);
            this.tabPagePrincipal.Controls.Add(this.dsVeiculoMTextBox);
            // 
            // dsVeiculoLabel
            // 
            dsVeiculoLabel.AutoSize = true;
            dsVeiculoLabel.Location = new System.Drawing.Point(3, 13);
            dsVeiculoLabel.Name = "dsVeiculoLabel";
            dsVeiculoLabel.Size = new System.Drawing.Size(44, 13);
            dsVeiculoLabel.TabIndex = 3;
            dsVeiculoLabel.Tag = this.dsVeiculoMTextBox;
            dsVeiculoLabel.Text = "Veículo";
            dsVeiculoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dsVeiculoMTextBox
            // 
            this.dsVeiculoMTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.dsVeiculoMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "DsVeiculo", true));
            this.dsVeiculoMTextBox.LabelTitulo = dsVeiculoLabel;
            this.dsVeiculoMTextBox.Location = new System.Drawing.Point(50, 10);
            this.dsVeiculoMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.dsVeiculoMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dsVeiculoMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.dsVeiculoMTextBox.SELRANEX.DisplayFormat = "###,##0.00";
            this.dsVeiculoMTextBox.SELRANEX.Hint = "";
            this.dsVeiculoMTextBox.SELRANEX.LabelTitulo = dsVeiculoLabel;
            this.dsVeiculoMTextBox.SELRANEX.MaxTextLength = 0;
            this.dsVeiculoMTextBox.SELRANEX.Obrigatorio = false;
            this.dsVeiculoMTextBox.SELRANEX.PKey = false;
            this.dsVeiculoMTextBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.dsVeiculoMTextBox.SELRANEX.SomenteLeitura = true;
            this.dsVeiculoMTextBox.SELRANEX.SomenteNumeros = false;
            this.dsVeiculoMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.dsVeiculoMTextBox.SELRANEX.Titulo = "Veículo";
            this.dsVeiculoMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] { 0, 0, 0, 0 });
            this.dsVeiculoMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] { 0, 0, 0, 0 });
            this.dsVeiculoMTextBox.Name = "dsVeiculoMTextBox";
            this.dsVeiculoMTextBox.ReadOnly = true;
            this.dsVeiculoMTextBox.Size = new System.Drawing.Size(82, 20);
            this.dsVeiculoMTextBox.TabIndex = 4;
            this.dsVeiculoMTextBox.TabStop = false;
            // 
            // btnConsultaVeiculo
            // 
            this.btnConsultaVeiculo.Image = ((System.Drawing.Image)(resources.GetObject("btnConsultaVeiculo.Image")));
            this.btnConsultaVeiculo.Location = new System.Drawing.Point(136, 7);
            this.btnConsultaVeiculo.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnConsultaVeiculo.SELRANEXButton.ModoReduzido = true;
            this.btnConsultaVeiculo.SELRANEXButton.Selecionado = false;
            this.btnConsultaVeiculo.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Consultar;
            this.btnConsultaVeiculo.Name = "btnConsultaVeiculo";
            this.btnConsultaVeiculo.Size = new System.Drawing.Size(32, 27);
            this.btnConsultaVeiculo.TabIndex = 5;
            this.btnConsultaVeiculo.UseVisualStyleBackColor = true;
            this.btnConsultaVeiculo.Click += new System.EventHandler(this.btnConsultaVeiculo_Click);
            // 
            // gpbDestinos
            // 
            this.gpbDestinos.Controls.Add(this.ucDetalheDestinos);
            this.gpbDestinos.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gpbDestinos.Location = new System.Drawing.Point(3, 50);
            this.gpbDestinos.Name = "gpbDestinos";
            this.gpbDestinos.Size = new System.Drawing.Size(206, 166);
            this.gpbDestinos.TabIndex = 6;
            this.gpbDestinos.TabStop = false;
            this.gpbDestinos.Text = "DESTINOS";
            // 
            // ucDetalheDestinos
            // 
            this.ucDetalheDestinos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDetalheDestinos.Location = new System.Drawing.Point(3, 16);
            this.ucDetalheDestinos.Name = "ucDetalheDestinos";
            this.ucDetalheDestinos.Size = new System.Drawing.Size(200, 147);
            this.ucDetalheDestinos.TabIndex = 4;
            this.ucDetalheDestinos.SELRANEX_InserindoDetalhe += new Market.Base.Forms.ViewCollector.UserControls.Base.SELRANEX_InserindoDetalheEvent(this.ucDetalheDestinos_SELRANEX_InserindoDetalhe);
            this.ucDetalheDestinos.SELRANEX_AlterandoDetalhe += new Market.Base.Forms.ViewCollector.UserControls.Base.SELRANEX_AlterandoDetalheEvent(this.ucDetalheDestinos_SELRANEX_AlterandoDetalhe);
            this.ucDetalheDestinos.SELRANEX_ExcluindoDetalhe += new Market.Base.Forms.ViewCollector.UserControls.Base.SELRANEX_ExcluindoDetalheEvent(this.ucDetalheDestinos_SELRANEX_ExcluindoDetalhe);
            // 
            // btnLimparVeiculo
            // 
            this.btnLimparVeiculo.Image = ((System.Drawing.Image)(resources.GetObject("btnLimparVeiculo.Image")));
            this.btnLimparVeiculo.Location = new System.Drawing.Point(171, 7);
            this.btnLimparVeiculo.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnLimparVeiculo.SELRANEXButton.ModoReduzido = true;
            this.btnLimparVeiculo.SELRANEXButton.Selecionado = false;
            this.btnLimparVeiculo.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.X;
            this.btnLimparVeiculo.Name = "btnLimparVeiculo";
            this.btnLimparVeiculo.Size = new System.Drawing.Size(32, 27);
            this.btnLimparVeiculo.TabIndex = 7;
            this.btnLimparVeiculo.UseVisualStyleBackColor = true;
            this.btnLimparVeiculo.Click += new System.EventHandler(this.btnLimparVeiculo_Click);
            // 
            // frmCadastroCargaSaida
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCadastroCargaSaida";
            this.Text = "Carga";
            ((System.ComponentModel.ISupportInitialize)(this.bdsPrincipal)).EndInit();
            this.pnlRodape.ResumeLayout(false);
            this.pnlTopo.ResumeLayout(false);
            this.pnlCabecalho.ResumeLayout(false);
            this.pnlCabecalho.PerformLayout();
            this.tabControlCentral.ResumeLayout(false);
            this.tabPagePrincipal.ResumeLayout(false);
            this.tabPagePrincipal.PerformLayout();
            this.gpbDestinos.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gpbDestinos;
        private Market.Base.Forms.ViewCollector.UserControls.ucCollectorDetalheCadastro ucDetalheDestinos;
        private Market.Base.Forms.Componentes.Button.MButton btnConsultaVeiculo;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox dsVeiculoMTextBox;
        private Market.Base.Forms.Componentes.Button.MButton btnLimparVeiculo;
    }
}
