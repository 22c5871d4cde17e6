namespace PelneVex.View.Manutencao.Inventario
{
    partial class frmInventarioCelula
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInventarioCelula));
            this.btnMontarCaixa = new Market.Base.Forms.Componentes.Button.MButton();
            this.lblPL = new System.Windows.Forms.Label();
            this.lblDsPL = new System.Windows.Forms.Label();
            this.pnlPalete = new System.Windows.Forms.Panel();
            this.btnEncerrar = new Market.Base.Forms.Componentes.Button.MButton();
            this.pnlNivel2.SuspendLayout();
            this.pnlTopoConf.SuspendLayout();
            this.pnlRodape.SuspendLayout();
            this.pnlPalete.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTituloInferior
            // 
            this.lblTituloInferior.Location = new System.Drawing.Point(8, 99);
            this.lblTituloInferior.Size = new System.Drawing.Size(91, 19);
            this.lblTituloInferior.Text = "PRODUTO";
            // 
            // txtCodBarra
            // 
            this.txtCodBarra.Location = new System.Drawing.Point(8, 123);
            this.txtCodBarra.SELRANEX.AtributoSomenteLeitura = false;
            this.txtCodBarra.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCodBarra.SELRANEX.DesabilitarFocoAutomatico = false;
            this.txtCodBarra.SELRANEX.DisplayFormat = "###,##0.00";
            this.txtCodBarra.SELRANEX.Hint = "";
            this.txtCodBarra.SELRANEX.LabelTitulo = null;
            this.txtCodBarra.SELRANEX.MaxTextLength = 0;
            this.txtCodBarra.SELRANEX.Obrigatorio = false;
            this.txtCodBarra.SELRANEX.PKey = false;
            this.txtCodBarra.SELRANEX.ProximoControleFocoAutomatico = null;
            this.txtCodBarra.SELRANEX.SomenteLeitura = false;
            this.txtCodBarra.SELRANEX.SomenteNumeros = true;
            this.txtCodBarra.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.txtCodBarra.SELRANEX.Titulo = "";
            this.txtCodBarra.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCodBarra.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // btnConfirma
            // 
            this.btnConfirma.Location = new System.Drawing.Point(196, 122);
            this.btnConfirma.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnConfirma.SELRANEXButton.ModoReduzido = true;
            this.btnConfirma.SELRANEXButton.Selecionado = false;
            this.btnConfirma.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            // 
            // lblTituloSuperior
            // 
            this.lblTituloSuperior.Location = new System.Drawing.Point(8, 78);
            // 
            // btnVoltar
            // 
            this.btnVoltar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnVoltar.SELRANEXButton.ModoReduzido = true;
            this.btnVoltar.SELRANEXButton.Selecionado = false;
            this.btnVoltar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Voltar;
            // 
            // pnlRodape
            // 
            this.pnlRodape.Controls.Add(this.btnEncerrar);
            this.pnlRodape.Controls.SetChildIndex(this.btnVoltar, 0);
            this.pnlRodape.Controls.SetChildIndex(this.btnEncerrar, 0);
            // 
            // btnMontarCaixa
            // 
            this.btnMontarCaixa.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnMontarCaixa.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMontarCaixa.Image = ((System.Drawing.Image)(resources.GetObject("btnMontarCaixa.Image")));
            this.btnMontarCaixa.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMontarCaixa.Location = new System.Drawing.Point(8, 175);
            this.btnMontarCaixa.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnMontarCaixa.SELRANEXButton.ModoReduzido = false;
            this.btnMontarCaixa.SELRANEXButton.Selecionado = false;
            this.btnMontarCaixa.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Nenhum;
            this.btnMontarCaixa.Name = "btnMontarCaixa";
            this.btnMontarCaixa.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnMontarCaixa.Size = new System.Drawing.Size(211, 45);
            this.btnMontarCaixa.TabIndex = 7;
            this.btnMontarCaixa.Text = "MONTAR CAIXA";
            this.btnMontarCaixa.UseVisualStyleBackColor = false;
            this.btnMontarCaixa.Click += new System.EventHandler(this.btnMontarCaixa_Click);
            // 
            // lblPL
            // 
            this.lblPL.AutoSize = true;
            this.lblPL.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPL.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPL.ForeColor = System.Drawing.Color.Blue;
            this.lblPL.Location = new System.Drawing.Point(33, 4);
            this.lblPL.Name = "lblPL";
            this.lblPL.Size = new System.Drawing.Size(55, 14);
            this.lblPL.TabIndex = 1;
            this.lblPL.Text = "XXXXXX";
            this.lblPL.Visible = false;
            // 
            // lblDsPL
            // 
            this.lblDsPL.AutoSize = true;
            this.lblDsPL.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDsPL.Location = new System.Drawing.Point(5, 4);
            this.lblDsPL.Name = "lblDsPL";
            this.lblDsPL.Size = new System.Drawing.Size(26, 14);
            this.lblDsPL.TabIndex = 0;
            this.lblDsPL.Text = "PL:";
            this.lblDsPL.Visible = false;
            // 
            // pnlPalete
            // 
            this.pnlPalete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlPalete.Controls.Add(this.lblPL);
            this.pnlPalete.Controls.Add(this.lblDsPL);
            this.pnlPalete.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPalete.Location = new System.Drawing.Point(0, 44);
            this.pnlPalete.Name = "pnlPalete";
            this.pnlPalete.Size = new System.Drawing.Size(239, 22);
            this.pnlPalete.TabIndex = 8;
            this.pnlPalete.Visible = false;
            // 
            // btnEncerrar
            // 
            this.btnEncerrar.Image = ((System.Drawing.Image)(resources.GetObject("btnEncerrar.Image")));
            this.btnEncerrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEncerrar.Location = new System.Drawing.Point(112, 1);
            this.btnEncerrar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnEncerrar.SELRANEXButton.ModoReduzido = false;
            this.btnEncerrar.SELRANEXButton.Selecionado = false;
            this.btnEncerrar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            this.btnEncerrar.Name = "btnEncerrar";
            this.btnEncerrar.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnEncerrar.Size = new System.Drawing.Size(115, 27);
            this.btnEncerrar.TabIndex = 7;
            this.btnEncerrar.Text = "Encerrar IV";
            this.btnEncerrar.UseVisualStyleBackColor = true;
            this.btnEncerrar.Click += new System.EventHandler(this.btnEncerrar_Click);
            // 
            // frmInventarioCelula
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Controls.Add(this.pnlPalete);
            this.Controls.Add(this.btnMontarCaixa);
            this.Name = "frmInventarioCelula";
            this.Text = "Inventário WMS";
            this.Controls.SetChildIndex(this.pnlRodape, 0);
            this.Controls.SetChildIndex(this.lblTituloSuperior, 0);
            this.Controls.SetChildIndex(this.lblTituloInferior, 0);
            this.Controls.SetChildIndex(this.txtCodBarra, 0);
            this.Controls.SetChildIndex(this.btnConfirma, 0);
            this.Controls.SetChildIndex(this.pnlTopoConf, 0);
            this.Controls.SetChildIndex(this.pnlNivel2, 0);
            this.Controls.SetChildIndex(this.btnMontarCaixa, 0);
            this.Controls.SetChildIndex(this.pnlPalete, 0);
            this.pnlNivel2.ResumeLayout(false);
            this.pnlNivel2.PerformLayout();
            this.pnlTopoConf.ResumeLayout(false);
            this.pnlTopoConf.PerformLayout();
            this.pnlRodape.ResumeLayout(false);
            this.pnlPalete.ResumeLayout(false);
            this.pnlPalete.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Market.Base.Forms.Componentes.Button.MButton btnMontarCaixa;
        public System.Windows.Forms.Label lblPL;
        public System.Windows.Forms.Label lblDsPL;
        public System.Windows.Forms.Panel pnlPalete;
        private Market.Base.Forms.Componentes.Button.MButton btnEncerrar;
    }
}
