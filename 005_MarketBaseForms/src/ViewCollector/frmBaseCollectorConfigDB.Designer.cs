namespace Market.Base.Forms.ViewCollector
{
    partial class frmBaseCollectorConfigDB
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBaseCollectorConfigDB));
            this.btnCancelar = new Market.Base.Forms.Componentes.Button.MButton();
            this.btnGravar = new Market.Base.Forms.Componentes.Button.MButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblServidor = new System.Windows.Forms.Label();
            this.txtPorta = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.txtBase = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.txtServidor = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.SuspendLayout();
            // 
            // btnCancelar
            // 
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelar.Location = new System.Drawing.Point(131, 246);
            this.btnCancelar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnCancelar.SELRANEXButton.ModoReduzido = false;
            this.btnCancelar.SELRANEXButton.Selecionado = false;
            this.btnCancelar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Cancelar;
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnCancelar.Size = new System.Drawing.Size(98, 27);
            this.btnCancelar.TabIndex = 4;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnGravar
            // 
            this.btnGravar.Image = ((System.Drawing.Image)(resources.GetObject("btnGravar.Image")));
            this.btnGravar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGravar.Location = new System.Drawing.Point(27, 246);
            this.btnGravar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnGravar.SELRANEXButton.ModoReduzido = false;
            this.btnGravar.SELRANEXButton.Selecionado = false;
            this.btnGravar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Gravar;
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnGravar.Size = new System.Drawing.Size(98, 27);
            this.btnGravar.TabIndex = 3;
            this.btnGravar.Text = "Gravar";
            this.btnGravar.UseVisualStyleBackColor = true;
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(34, 125);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Porta";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(35, 99);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Base";
            // 
            // lblServidor
            // 
            this.lblServidor.AutoSize = true;
            this.lblServidor.Location = new System.Drawing.Point(20, 73);
            this.lblServidor.Name = "lblServidor";
            this.lblServidor.Size = new System.Drawing.Size(46, 13);
            this.lblServidor.TabIndex = 10;
            this.lblServidor.Text = "Servidor";
            // 
            // txtPorta
            // 
            this.txtPorta.BackColor = System.Drawing.Color.White;
            this.txtPorta.LabelTitulo = null;
            this.txtPorta.Location = new System.Drawing.Point(72, 121);
            this.txtPorta.SELRANEX.AtributoSomenteLeitura = false;
            this.txtPorta.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPorta.SELRANEX.DesabilitarFocoAutomatico = false;
            this.txtPorta.SELRANEX.DisplayFormat = "###,##0.00";
            this.txtPorta.SELRANEX.Hint = "";
            this.txtPorta.SELRANEX.LabelTitulo = null;
            this.txtPorta.SELRANEX.MaxTextLength = 0;
            this.txtPorta.SELRANEX.Obrigatorio = false;
            this.txtPorta.SELRANEX.PKey = false;
            this.txtPorta.SELRANEX.ProximoControleFocoAutomatico = null;
            this.txtPorta.SELRANEX.SomenteLeitura = false;
            this.txtPorta.SELRANEX.SomenteNumeros = true;
            this.txtPorta.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.txtPorta.SELRANEX.Titulo = "";
            this.txtPorta.SELRANEX.ValorMaximo = 0M;
            this.txtPorta.SELRANEX.ValorMinimo = 0M;
            this.txtPorta.Name = "txtPorta";
            this.txtPorta.Size = new System.Drawing.Size(56, 20);
            this.txtPorta.TabIndex = 2;
            // 
            // txtBase
            // 
            this.txtBase.BackColor = System.Drawing.Color.White;
            this.txtBase.LabelTitulo = null;
            this.txtBase.Location = new System.Drawing.Point(72, 95);
            this.txtBase.SELRANEX.AtributoSomenteLeitura = false;
            this.txtBase.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtBase.SELRANEX.DesabilitarFocoAutomatico = false;
            this.txtBase.SELRANEX.DisplayFormat = "###,##0.00";
            this.txtBase.SELRANEX.Hint = "";
            this.txtBase.SELRANEX.LabelTitulo = null;
            this.txtBase.SELRANEX.MaxTextLength = 0;
            this.txtBase.SELRANEX.Obrigatorio = false;
            this.txtBase.SELRANEX.PKey = false;
            this.txtBase.SELRANEX.ProximoControleFocoAutomatico = null;
            this.txtBase.SELRANEX.SomenteLeitura = false;
            this.txtBase.SELRANEX.SomenteNumeros = false;
            this.txtBase.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.txtBase.SELRANEX.Titulo = "";
            this.txtBase.SELRANEX.ValorMaximo = 0M;
            this.txtBase.SELRANEX.ValorMinimo = 0M;
            this.txtBase.Name = "txtBase";
            this.txtBase.Size = new System.Drawing.Size(139, 20);
            this.txtBase.TabIndex = 1;
            // 
            // txtServidor
            // 
            this.txtServidor.BackColor = System.Drawing.Color.White;
            this.txtServidor.LabelTitulo = null;
            this.txtServidor.Location = new System.Drawing.Point(72, 69);
            this.txtServidor.SELRANEX.AtributoSomenteLeitura = false;
            this.txtServidor.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtServidor.SELRANEX.DesabilitarFocoAutomatico = false;
            this.txtServidor.SELRANEX.DisplayFormat = "###,##0.00";
            this.txtServidor.SELRANEX.Hint = "";
            this.txtServidor.SELRANEX.LabelTitulo = null;
            this.txtServidor.SELRANEX.MaxTextLength = 0;
            this.txtServidor.SELRANEX.Obrigatorio = false;
            this.txtServidor.SELRANEX.PKey = false;
            this.txtServidor.SELRANEX.ProximoControleFocoAutomatico = null;
            this.txtServidor.SELRANEX.SomenteLeitura = false;
            this.txtServidor.SELRANEX.SomenteNumeros = false;
            this.txtServidor.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.txtServidor.SELRANEX.Titulo = "";
            this.txtServidor.SELRANEX.ValorMaximo = 0M;
            this.txtServidor.SELRANEX.ValorMinimo = 0M;
            this.txtServidor.Name = "txtServidor";
            this.txtServidor.Size = new System.Drawing.Size(139, 20);
            this.txtServidor.TabIndex = 0;
            // 
            // frmBaseCollectorConfigDB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnGravar);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblServidor);
            this.Controls.Add(this.txtPorta);
            this.Controls.Add(this.txtBase);
            this.Controls.Add(this.txtServidor);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmBaseCollectorConfigDB";
            this.Text = "Configurações DB";
            this.Load += new System.EventHandler(this.frmBaseCollectorConfigDB_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Componentes.Button.MButton btnCancelar;
        private Componentes.Button.MButton btnGravar;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblServidor;
        private Componentes.SELRANEX.MTextBox txtPorta;
        private Componentes.SELRANEX.MTextBox txtBase;
        private Componentes.SELRANEX.MTextBox txtServidor;
    }
}
