namespace PelneVex.View.Armazenamento
{
    partial class frmArmazenarPaleteMisto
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmArmazenarPaleteMisto));
            this.ucEnderecoCelula = new PelneVex.View.UserControls.ucEnderecoCelula();
            this.label1 = new System.Windows.Forms.Label();
            this.btnAlterarEndereco = new Market.Base.Forms.Componentes.Button.MButton();
            this.pnlNivel2.SuspendLayout();
            this.pnlTopoConf.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTituloInferior
            // 
            this.lblTituloInferior.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloInferior.Location = new System.Drawing.Point(7, 47);
            this.lblTituloInferior.Size = new System.Drawing.Size(127, 14);
            this.lblTituloInferior.Text = "Dirija-se até o local:";
            // 
            // txtCodBarra
            // 
            this.txtCodBarra.Location = new System.Drawing.Point(7, 205);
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
            this.btnConfirma.Location = new System.Drawing.Point(199, 204);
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
            this.lblTituloSuperior.Location = new System.Drawing.Point(7, 161);
            // 
            // ucEnderecoCelula
            // 
            this.ucEnderecoCelula.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ucEnderecoCelula.Location = new System.Drawing.Point(7, 64);
            this.ucEnderecoCelula.Name = "ucEnderecoCelula";
            this.ucEnderecoCelula.Size = new System.Drawing.Size(211, 57);
            this.ucEnderecoCelula.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(7, 183);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 19);
            this.label1.TabIndex = 7;
            this.label1.Text = "ENDEREÇO";
            // 
            // btnAlterarEndereco
            // 
            this.btnAlterarEndereco.Image = ((System.Drawing.Image)(resources.GetObject("btnAlterarEndereco.Image")));
            this.btnAlterarEndereco.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAlterarEndereco.Location = new System.Drawing.Point(96, 124);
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
            this.btnAlterarEndereco.TabIndex = 8;
            this.btnAlterarEndereco.Text = "Alterar endereço";
            this.btnAlterarEndereco.UseVisualStyleBackColor = true;
            this.btnAlterarEndereco.Click += new System.EventHandler(this.btnAlterarEndereco_Click);
            // 
            // frmArmazenarPaleteMisto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Controls.Add(this.btnAlterarEndereco);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ucEnderecoCelula);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmArmazenarPaleteMisto";
            this.Text = "Local de armazenagem";
            this.Controls.SetChildIndex(this.lblTituloSuperior, 0);
            this.Controls.SetChildIndex(this.lblTituloInferior, 0);
            this.Controls.SetChildIndex(this.txtCodBarra, 0);
            this.Controls.SetChildIndex(this.btnConfirma, 0);
            this.Controls.SetChildIndex(this.pnlTopoConf, 0);
            this.Controls.SetChildIndex(this.pnlNivel2, 0);
            this.Controls.SetChildIndex(this.ucEnderecoCelula, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.btnAlterarEndereco, 0);
            this.pnlNivel2.ResumeLayout(false);
            this.pnlNivel2.PerformLayout();
            this.pnlTopoConf.ResumeLayout(false);
            this.pnlTopoConf.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private UserControls.ucEnderecoCelula ucEnderecoCelula;
        private System.Windows.Forms.Label label1;
        private Market.Base.Forms.Componentes.Button.MButton btnAlterarEndereco;
    }
}
