namespace PelneVex.View.Armazenamento
{
    partial class frmArmazenarPaleteFechado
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmArmazenarPaleteFechado));
            this.ucEnderecoPalete = new PelneVex.View.UserControls.ucEnderecoCelula();
            this.label1 = new System.Windows.Forms.Label();
            this.btnAlterarEndereco = new Market.Base.Forms.Componentes.Button.MButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlTopoConf.SuspendLayout();
            this.pnlRodape.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTituloInferior
            // 
            this.lblTituloInferior.Location = new System.Drawing.Point(7, 160);
            this.lblTituloInferior.Size = new System.Drawing.Size(172, 19);
            this.lblTituloInferior.Text = "Capture o código do";
            // 
            // txtCodBarra
            // 
            this.txtCodBarra.Location = new System.Drawing.Point(7, 208);
            // 
            // 
            // 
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
            this.txtCodBarra.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Numerico;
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
            this.btnConfirma.Location = new System.Drawing.Point(197, 207);
            // 
            // 
            // 
            this.btnConfirma.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnConfirma.SELRANEXButton.ModoReduzido = true;
            this.btnConfirma.SELRANEXButton.Selecionado = false;
            this.btnConfirma.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            // 
            // lblTituloSuperior
            // 
            this.lblTituloSuperior.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloSuperior.Location = new System.Drawing.Point(7, 49);
            this.lblTituloSuperior.Size = new System.Drawing.Size(110, 14);
            this.lblTituloSuperior.Text = "Dirija-se ao local:";
            // 
            // btnVoltar
            // 
            // 
            // 
            // 
            this.btnVoltar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnVoltar.SELRANEXButton.ModoReduzido = true;
            this.btnVoltar.SELRANEXButton.Selecionado = false;
            this.btnVoltar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Voltar;
            // 
            // ucEnderecoPalete
            // 
            this.ucEnderecoPalete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ucEnderecoPalete.Location = new System.Drawing.Point(10, 66);
            this.ucEnderecoPalete.Name = "ucEnderecoPalete";
            this.ucEnderecoPalete.Size = new System.Drawing.Size(219, 57);
            this.ucEnderecoPalete.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(7, 185);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 19);
            this.label1.TabIndex = 5;
            this.label1.Text = "ENDEREÇO";
            // 
            // btnAlterarEndereco
            // 
            this.btnAlterarEndereco.Image = ((System.Drawing.Image)(resources.GetObject("btnAlterarEndereco.Image")));
            this.btnAlterarEndereco.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAlterarEndereco.Location = new System.Drawing.Point(98, 126);
            // 
            // 
            // 
            this.btnAlterarEndereco.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnAlterarEndereco.SELRANEXButton.ModoReduzido = false;
            this.btnAlterarEndereco.SELRANEXButton.Selecionado = false;
            this.btnAlterarEndereco.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Nenhum;
            this.btnAlterarEndereco.Name = "btnAlterarEndereco";
            this.btnAlterarEndereco.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnAlterarEndereco.Size = new System.Drawing.Size(131, 27);
            this.btnAlterarEndereco.TabIndex = 6;
            this.btnAlterarEndereco.Text = "Alterar endereço";
            this.btnAlterarEndereco.UseVisualStyleBackColor = true;
            this.btnAlterarEndereco.Click += new System.EventHandler(this.btnAlterarEndereco_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 22);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(239, 22);
            this.panel1.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(39, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(167, 14);
            this.label3.TabIndex = 0;
            this.label3.Text = "Armazenar palete fechado";
            // 
            // frmArmazenarPaleteFechado
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnAlterarEndereco);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ucEnderecoPalete);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmArmazenarPaleteFechado";
            this.Text = "Armazenar palete";
            this.Controls.SetChildIndex(this.pnlRodape, 0);
            this.Controls.SetChildIndex(this.lblTituloSuperior, 0);
            this.Controls.SetChildIndex(this.lblTituloInferior, 0);
            this.Controls.SetChildIndex(this.txtCodBarra, 0);
            this.Controls.SetChildIndex(this.btnConfirma, 0);
            this.Controls.SetChildIndex(this.pnlTopoConf, 0);
            this.Controls.SetChildIndex(this.ucEnderecoPalete, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.btnAlterarEndereco, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.pnlTopoConf.ResumeLayout(false);
            this.pnlTopoConf.PerformLayout();
            this.pnlRodape.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private UserControls.ucEnderecoCelula ucEnderecoPalete;
        private System.Windows.Forms.Label label1;
        private Market.Base.Forms.Componentes.Button.MButton btnAlterarEndereco;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Label label3;
    }
}
