namespace PelneVex.View.Manutencao.Cadastro
{
    partial class frmAlterarRotaCelula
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAlterarRotaCelula));
            this.gpbEndereco = new System.Windows.Forms.GroupBox();
            this.ucEnderecoCelula = new PelneVex.View.UserControls.ucEnderecoCelula();
            this.labelAlterados = new System.Windows.Forms.Label();
            this.pnlTopoConf.SuspendLayout();
            this.gpbEndereco.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTituloInferior
            // 
            this.lblTituloInferior.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblTituloInferior.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloInferior.Location = new System.Drawing.Point(8, 68);
            this.lblTituloInferior.Size = new System.Drawing.Size(216, 14);
            this.lblTituloInferior.Text = "ENDEREÇO DE PONTO DE PARTIDA";
            // 
            // txtCodBarra
            // 
            this.txtCodBarra.Location = new System.Drawing.Point(8, 90);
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
            this.btnConfirma.Location = new System.Drawing.Point(191, 89);
            this.btnConfirma.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnConfirma.SELRANEXButton.ModoReduzido = true;
            this.btnConfirma.SELRANEXButton.Selecionado = false;
            this.btnConfirma.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            // 
            // lblTituloSuperior
            // 
            this.lblTituloSuperior.Location = new System.Drawing.Point(8, 44);
            // 
            // gpbEndereco
            // 
            this.gpbEndereco.Controls.Add(this.ucEnderecoCelula);
            this.gpbEndereco.Location = new System.Drawing.Point(8, 144);
            this.gpbEndereco.Name = "gpbEndereco";
            this.gpbEndereco.Size = new System.Drawing.Size(223, 82);
            this.gpbEndereco.TabIndex = 4;
            this.gpbEndereco.TabStop = false;
            this.gpbEndereco.Text = "ENDEREÇO ANTERIOR:";
            this.gpbEndereco.Visible = false;
            // 
            // ucEnderecoCelula
            // 
            this.ucEnderecoCelula.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ucEnderecoCelula.Location = new System.Drawing.Point(6, 19);
            this.ucEnderecoCelula.Name = "ucEnderecoCelula";
            this.ucEnderecoCelula.Size = new System.Drawing.Size(211, 57);
            this.ucEnderecoCelula.TabIndex = 0;
            // 
            // labelAlterados
            // 
            this.labelAlterados.AutoSize = true;
            this.labelAlterados.Location = new System.Drawing.Point(8, 121);
            this.labelAlterados.Name = "labelAlterados";
            this.labelAlterados.Size = new System.Drawing.Size(10, 13);
            this.labelAlterados.TabIndex = 5;
            this.labelAlterados.Text = ".";
            this.labelAlterados.Visible = false;
            // 
            // frmAlterarRotaCelula
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Controls.Add(this.labelAlterados);
            this.Controls.Add(this.gpbEndereco);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAlterarRotaCelula";
            this.Text = "Alterar Rota";
            this.Controls.SetChildIndex(this.lblTituloSuperior, 0);
            this.Controls.SetChildIndex(this.lblTituloInferior, 0);
            this.Controls.SetChildIndex(this.txtCodBarra, 0);
            this.Controls.SetChildIndex(this.btnConfirma, 0);
            this.Controls.SetChildIndex(this.pnlTopoConf, 0);
            this.Controls.SetChildIndex(this.gpbEndereco, 0);
            this.Controls.SetChildIndex(this.labelAlterados, 0);
            this.pnlTopoConf.ResumeLayout(false);
            this.pnlTopoConf.PerformLayout();
            this.gpbEndereco.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gpbEndereco;
        private PelneVex.View.UserControls.ucEnderecoCelula ucEnderecoCelula;
        private System.Windows.Forms.Label labelAlterados;
    }
}
