namespace PelneVex.View.Separacao
{
    partial class frmSelecionaPaleteMisto
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Label lblUltimoPalete;
        public System.Windows.Forms.Label lblTituloUltimoPalete;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelecionaPaleteMisto));
            this.lblUltimoPalete = new System.Windows.Forms.Label();
            this.lblTituloUltimoPalete = new System.Windows.Forms.Label();
            this.pnlTopoConf.SuspendLayout();
            this.pnlRodape.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTituloInferior
            // 
            this.lblTituloInferior.Location = new System.Drawing.Point(6, 109);
            this.lblTituloInferior.Size = new System.Drawing.Size(206, 19);
            this.lblTituloInferior.Text = "PALETE DE SEPARAÇÃO";
            // 
            // txtCodBarra
            // 
            this.txtCodBarra.Location = new System.Drawing.Point(6, 135);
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
            this.btnConfirma.Location = new System.Drawing.Point(189, 134);
            this.btnConfirma.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnConfirma.SELRANEXButton.ModoReduzido = true;
            this.btnConfirma.SELRANEXButton.Selecionado = false;
            this.btnConfirma.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            // 
            // lblTituloSuperior
            // 
            this.lblTituloSuperior.Location = new System.Drawing.Point(6, 87);
            // 
            // btnVoltar
            // 
            this.btnVoltar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnVoltar.SELRANEXButton.ModoReduzido = true;
            this.btnVoltar.SELRANEXButton.Selecionado = false;
            this.btnVoltar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Cancelar;
            // 
            // lblUltimoPalete
            // 
            this.lblUltimoPalete.AutoSize = true;
            this.lblUltimoPalete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblUltimoPalete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUltimoPalete.Font = new System.Drawing.Font("Tahoma", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.lblUltimoPalete.ForeColor = System.Drawing.Color.Blue;
            this.lblUltimoPalete.Location = new System.Drawing.Point(167, 208);
            this.lblUltimoPalete.Name = "lblUltimoPalete";
            this.lblUltimoPalete.Size = new System.Drawing.Size(55, 14);
            this.lblUltimoPalete.TabIndex = 5;
            this.lblUltimoPalete.Text = "XXXXXX";
            this.lblUltimoPalete.Visible = false;
            this.lblUltimoPalete.Click += new System.EventHandler(this.lblUltimoPalete_Click);
            // 
            // lblTituloUltimoPalete
            // 
            this.lblTituloUltimoPalete.AutoSize = true;
            this.lblTituloUltimoPalete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblTituloUltimoPalete.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblTituloUltimoPalete.Location = new System.Drawing.Point(96, 208);
            this.lblTituloUltimoPalete.Name = "lblTituloUltimoPalete";
            this.lblTituloUltimoPalete.Size = new System.Drawing.Size(69, 14);
            this.lblTituloUltimoPalete.TabIndex = 4;
            this.lblTituloUltimoPalete.Text = "Último PL:";
            this.lblTituloUltimoPalete.Visible = false;
            // 
            // frmSelecionaPaleteMisto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Controls.Add(this.lblUltimoPalete);
            this.Controls.Add(this.lblTituloUltimoPalete);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSelecionaPaleteMisto";
            this.Text = "Informe o palete";
            this.Controls.SetChildIndex(this.pnlRodape, 0);
            this.Controls.SetChildIndex(this.lblTituloSuperior, 0);
            this.Controls.SetChildIndex(this.lblTituloInferior, 0);
            this.Controls.SetChildIndex(this.txtCodBarra, 0);
            this.Controls.SetChildIndex(this.btnConfirma, 0);
            this.Controls.SetChildIndex(this.pnlTopoConf, 0);
            this.Controls.SetChildIndex(this.lblTituloUltimoPalete, 0);
            this.Controls.SetChildIndex(this.lblUltimoPalete, 0);
            this.pnlTopoConf.ResumeLayout(false);
            this.pnlTopoConf.PerformLayout();
            this.pnlRodape.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
