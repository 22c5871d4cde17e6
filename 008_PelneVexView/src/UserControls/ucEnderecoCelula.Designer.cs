namespace PelneVex.View.UserControls
{
    partial class ucEnderecoCelula
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer de Componentes

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitRua = new System.Windows.Forms.Label();
            this.lblRua = new System.Windows.Forms.Label();
            this.lblTitLado = new System.Windows.Forms.Label();
            this.lblLado = new System.Windows.Forms.Label();
            this.lblNivel = new System.Windows.Forms.Label();
            this.lblTitNivel = new System.Windows.Forms.Label();
            this.lblColuna = new System.Windows.Forms.Label();
            this.lbltitColuna = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitRua
            // 
            this.lblTitRua.AutoSize = true;
            this.lblTitRua.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitRua.Location = new System.Drawing.Point(5, 4);
            this.lblTitRua.Name = "lblTitRua";
            this.lblTitRua.Size = new System.Drawing.Size(68, 29);
            this.lblTitRua.TabIndex = 0;
            this.lblTitRua.Text = "Rua:";
            // 
            // lblRua
            // 
            this.lblRua.AutoSize = true;
            this.lblRua.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRua.Location = new System.Drawing.Point(67, 4);
            this.lblRua.Name = "lblRua";
            this.lblRua.Size = new System.Drawing.Size(43, 29);
            this.lblRua.TabIndex = 1;
            this.lblRua.Text = "00";
            // 
            // lblTitLado
            // 
            this.lblTitLado.AutoSize = true;
            this.lblTitLado.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitLado.Location = new System.Drawing.Point(1, 36);
            this.lblTitLado.Name = "lblTitLado";
            this.lblTitLado.Size = new System.Drawing.Size(49, 18);
            this.lblTitLado.TabIndex = 2;
            this.lblTitLado.Text = "Lado:";
            // 
            // lblLado
            // 
            this.lblLado.AutoSize = true;
            this.lblLado.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.lblLado.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLado.ForeColor = System.Drawing.Color.Black;
            this.lblLado.Location = new System.Drawing.Point(47, 31);
            this.lblLado.Name = "lblLado";
            this.lblLado.Size = new System.Drawing.Size(24, 23);
            this.lblLado.TabIndex = 3;
            this.lblLado.Text = "D";
            // 
            // lblNivel
            // 
            this.lblNivel.AutoSize = true;
            this.lblNivel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNivel.Location = new System.Drawing.Point(189, 35);
            this.lblNivel.Name = "lblNivel";
            this.lblNivel.Size = new System.Drawing.Size(19, 19);
            this.lblNivel.TabIndex = 5;
            this.lblNivel.Text = "0";
            // 
            // lblTitNivel
            // 
            this.lblTitNivel.AutoSize = true;
            this.lblTitNivel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitNivel.Location = new System.Drawing.Point(138, 36);
            this.lblTitNivel.Name = "lblTitNivel";
            this.lblTitNivel.Size = new System.Drawing.Size(53, 18);
            this.lblTitNivel.TabIndex = 4;
            this.lblTitNivel.Text = "Nível:";
            // 
            // lblColuna
            // 
            this.lblColuna.AutoSize = true;
            this.lblColuna.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblColuna.Location = new System.Drawing.Point(111, 35);
            this.lblColuna.Name = "lblColuna";
            this.lblColuna.Size = new System.Drawing.Size(29, 19);
            this.lblColuna.TabIndex = 7;
            this.lblColuna.Text = "00";
            // 
            // lbltitColuna
            // 
            this.lbltitColuna.AutoSize = true;
            this.lbltitColuna.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbltitColuna.Location = new System.Drawing.Point(73, 36);
            this.lbltitColuna.Name = "lbltitColuna";
            this.lbltitColuna.Size = new System.Drawing.Size(42, 18);
            this.lbltitColuna.TabIndex = 6;
            this.lbltitColuna.Text = "Col.:";
            // 
            // ucEnderecoCelula
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.Controls.Add(this.lblColuna);
            this.Controls.Add(this.lblNivel);
            this.Controls.Add(this.lblLado);
            this.Controls.Add(this.lbltitColuna);
            this.Controls.Add(this.lblTitNivel);
            this.Controls.Add(this.lblTitLado);
            this.Controls.Add(this.lblRua);
            this.Controls.Add(this.lblTitRua);
            this.Name = "ucEnderecoCelula";
            this.Size = new System.Drawing.Size(211, 57);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitRua;
        private System.Windows.Forms.Label lblRua;
        private System.Windows.Forms.Label lblTitLado;
        private System.Windows.Forms.Label lblLado;
        private System.Windows.Forms.Label lblNivel;
        private System.Windows.Forms.Label lblTitNivel;
        private System.Windows.Forms.Label lblColuna;
        private System.Windows.Forms.Label lbltitColuna;
    }
}
