namespace PelneVex.View.Saldo
{
    partial class frmInformacaoCaixa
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
            this.lblTitCodigo = new System.Windows.Forms.Label();
            this.lblCodigo = new System.Windows.Forms.Label();
            this.lblTitSituacao = new System.Windows.Forms.Label();
            this.lblSituacao = new System.Windows.Forms.Label();
            this.lblTitDeposito = new System.Windows.Forms.Label();
            this.lblDeposito = new System.Windows.Forms.Label();
            this.lblTitLocal = new System.Windows.Forms.Label();
            this.lblLocal = new System.Windows.Forms.Label();
            this.btnItens = new Market.Base.Forms.Componentes.Button.MButton();
            this.btnVoltar = new Market.Base.Forms.Componentes.Button.MButton();
            this.SuspendLayout();
            // 
            // lblTitCodigo
            // 
            this.lblTitCodigo.AutoSize = true;
            this.lblTitCodigo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitCodigo.Location = new System.Drawing.Point(8, 14);
            this.lblTitCodigo.Name = "lblTitCodigo";
            this.lblTitCodigo.Size = new System.Drawing.Size(70, 16);
            this.lblTitCodigo.TabIndex = 0;
            this.lblTitCodigo.Text = "Caixa:";
            // 
            // lblCodigo
            // 
            this.lblCodigo.AutoSize = true;
            this.lblCodigo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblCodigo.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCodigo.Location = new System.Drawing.Point(85, 12);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Size = new System.Drawing.Size(28, 18);
            this.lblCodigo.TabIndex = 1;
            this.lblCodigo.Text = "XX";
            // 
            // lblTitSituacao
            // 
            this.lblTitSituacao.AutoSize = true;
            this.lblTitSituacao.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitSituacao.Location = new System.Drawing.Point(8, 44);
            this.lblTitSituacao.Name = "lblTitSituacao";
            this.lblTitSituacao.Size = new System.Drawing.Size(70, 16);
            this.lblTitSituacao.TabIndex = 2;
            this.lblTitSituacao.Text = "Situação:";
            // 
            // lblSituacao
            // 
            this.lblSituacao.AutoSize = true;
            this.lblSituacao.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblSituacao.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSituacao.Location = new System.Drawing.Point(85, 42);
            this.lblSituacao.Name = "lblSituacao";
            this.lblSituacao.Size = new System.Drawing.Size(28, 18);
            this.lblSituacao.TabIndex = 3;
            this.lblSituacao.Text = "XX";
            // 
            // lblTitDeposito
            // 
            this.lblTitDeposito.AutoSize = true;
            this.lblTitDeposito.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitDeposito.Location = new System.Drawing.Point(8, 74);
            this.lblTitDeposito.Name = "lblTitDeposito";
            this.lblTitDeposito.Size = new System.Drawing.Size(70, 16);
            this.lblTitDeposito.TabIndex = 4;
            this.lblTitDeposito.Text = "Depósito:";
            // 
            // lblDeposito
            // 
            this.lblDeposito.AutoSize = true;
            this.lblDeposito.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblDeposito.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeposito.Location = new System.Drawing.Point(85, 72);
            this.lblDeposito.Name = "lblDeposito";
            this.lblDeposito.Size = new System.Drawing.Size(28, 18);
            this.lblDeposito.TabIndex = 5;
            this.lblDeposito.Text = "XX";
            // 
            // lblTitLocal
            // 
            this.lblTitLocal.AutoSize = true;
            this.lblTitLocal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitLocal.Location = new System.Drawing.Point(8, 104);
            this.lblTitLocal.Name = "lblTitLocal";
            this.lblTitLocal.Size = new System.Drawing.Size(70, 16);
            this.lblTitLocal.TabIndex = 6;
            this.lblTitLocal.Text = "Local:";
            // 
            // lblLocal
            // 
            this.lblLocal.AutoSize = true;
            this.lblLocal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblLocal.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocal.Location = new System.Drawing.Point(85, 102);
            this.lblLocal.Name = "lblLocal";
            this.lblLocal.Size = new System.Drawing.Size(28, 18);
            this.lblLocal.TabIndex = 7;
            this.lblLocal.Text = "XX";
            // 
            // btnItens
            // 
            this.btnItens.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnItens.Location = new System.Drawing.Point(131, 250);
            this.btnItens.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnItens.SELRANEXButton.ModoReduzido = false;
            this.btnItens.SELRANEXButton.Selecionado = false;
            this.btnItens.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Consultar;
            this.btnItens.Name = "btnItens";
            this.btnItens.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnItens.Size = new System.Drawing.Size(100, 27);
            this.btnItens.TabIndex = 0;
            this.btnItens.Text = "Itens";
            this.btnItens.UseVisualStyleBackColor = true;
            this.btnItens.Click += new System.EventHandler(this.btnItens_Click);
            // 
            // btnVoltar
            // 
            this.btnVoltar.Location = new System.Drawing.Point(7, 250);
            this.btnVoltar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnVoltar.SELRANEXButton.ModoReduzido = true;
            this.btnVoltar.SELRANEXButton.Selecionado = false;
            this.btnVoltar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Voltar;
            this.btnVoltar.Name = "btnVoltar";
            this.btnVoltar.Size = new System.Drawing.Size(32, 27);
            this.btnVoltar.TabIndex = 1;
            this.btnVoltar.UseVisualStyleBackColor = true;
            this.btnVoltar.Click += new System.EventHandler(this.btnVoltar_Click);
            // 
            // frmInformacaoCaixa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Controls.Add(this.btnVoltar);
            this.Controls.Add(this.btnItens);
            this.Controls.Add(this.lblTitCodigo);
            this.Controls.Add(this.lblCodigo);
            this.Controls.Add(this.lblTitSituacao);
            this.Controls.Add(this.lblSituacao);
            this.Controls.Add(this.lblTitDeposito);
            this.Controls.Add(this.lblDeposito);
            this.Controls.Add(this.lblTitLocal);
            this.Controls.Add(this.lblLocal);
            this.KeyPreview = true;
            this.Name = "frmInformacaoCaixa";
            this.Text = "Informação da caixa";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmInformacaoCaixa_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitCodigo;
        private System.Windows.Forms.Label lblCodigo;
        private System.Windows.Forms.Label lblTitSituacao;
        private System.Windows.Forms.Label lblSituacao;
        private System.Windows.Forms.Label lblTitDeposito;
        private System.Windows.Forms.Label lblDeposito;
        private System.Windows.Forms.Label lblTitLocal;
        private System.Windows.Forms.Label lblLocal;
        private Market.Base.Forms.Componentes.Button.MButton btnItens;
        private Market.Base.Forms.Componentes.Button.MButton btnVoltar;
    }
}
