namespace Market.Lib.Forms.View.Mensagem
{
    partial class DetailsMessageBox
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
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.btn1 = new System.Windows.Forms.Button();
            this.btn2 = new System.Windows.Forms.Button();
            this.btn3 = new System.Windows.Forms.Button();
            this.btnDetalhes = new System.Windows.Forms.Button();
            this.pnlDetalhes = new System.Windows.Forms.Panel();
            this.txtDetalhe = new System.Windows.Forms.RichTextBox();
            this.btnOcultar = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.flowLayoutPanel.SuspendLayout();
            this.pnlDetalhes.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.Controls.Add(this.btnDetalhes);
            this.flowLayoutPanel.Controls.Add(this.btn3);
            this.flowLayoutPanel.Controls.Add(this.btn2);
            this.flowLayoutPanel.Controls.Add(this.btn1);
            this.flowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel.Location = new System.Drawing.Point(103, 110);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Padding = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.flowLayoutPanel.Size = new System.Drawing.Size(456, 38);
            this.flowLayoutPanel.TabIndex = 0;
            // 
            // btn1
            // 
            this.btn1.Location = new System.Drawing.Point(125, 6);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(75, 23);
            this.btn1.TabIndex = 0;
            this.btn1.Text = "Sim";
            this.btn1.UseVisualStyleBackColor = true;
            // 
            // btn2
            // 
            this.btn2.Location = new System.Drawing.Point(206, 6);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(75, 23);
            this.btn2.TabIndex = 1;
            this.btn2.Text = "Não";
            this.btn2.UseVisualStyleBackColor = true;
            // 
            // btn3
            // 
            this.btn3.Location = new System.Drawing.Point(287, 6);
            this.btn3.Name = "btn3";
            this.btn3.Size = new System.Drawing.Size(75, 23);
            this.btn3.TabIndex = 2;
            this.btn3.Text = "Cancelar";
            this.btn3.UseVisualStyleBackColor = true;
            // 
            // btnDetalhes
            // 
            this.btnDetalhes.Location = new System.Drawing.Point(368, 6);
            this.btnDetalhes.Name = "btnDetalhes";
            this.btnDetalhes.Size = new System.Drawing.Size(75, 23);
            this.btnDetalhes.TabIndex = 3;
            this.btnDetalhes.Text = "Detalhes";
            this.btnDetalhes.UseVisualStyleBackColor = true;
            // 
            // pnlDetalhes
            // 
            this.pnlDetalhes.Controls.Add(this.label1);
            this.pnlDetalhes.Controls.Add(this.btnOcultar);
            this.pnlDetalhes.Controls.Add(this.txtDetalhe);
            this.pnlDetalhes.Location = new System.Drawing.Point(39, 174);
            this.pnlDetalhes.Name = "pnlDetalhes";
            this.pnlDetalhes.Size = new System.Drawing.Size(468, 219);
            this.pnlDetalhes.TabIndex = 1;
            // 
            // txtDetalhe
            // 
            this.txtDetalhe.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDetalhe.Location = new System.Drawing.Point(3, 23);
            this.txtDetalhe.Name = "txtDetalhe";
            this.txtDetalhe.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.txtDetalhe.Size = new System.Drawing.Size(462, 166);
            this.txtDetalhe.TabIndex = 0;
            this.txtDetalhe.Text = "";
            // 
            // btnOcultar
            // 
            this.btnOcultar.Location = new System.Drawing.Point(351, 193);
            this.btnOcultar.Name = "btnOcultar";
            this.btnOcultar.Size = new System.Drawing.Size(114, 23);
            this.btnOcultar.TabIndex = 4;
            this.btnOcultar.Text = "Ocultar detalhes";
            this.btnOcultar.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Mais detalhes";
            // 
            // DetailsMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(617, 405);
            this.Controls.Add(this.pnlDetalhes);
            this.Controls.Add(this.flowLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DetailsMessageBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DetailsMessageBox";
            this.flowLayoutPanel.ResumeLayout(false);
            this.pnlDetalhes.ResumeLayout(false);
            this.pnlDetalhes.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private System.Windows.Forms.Button btn3;
        private System.Windows.Forms.Button btn2;
        private System.Windows.Forms.Button btn1;
        private System.Windows.Forms.Button btnDetalhes;
        private System.Windows.Forms.Panel pnlDetalhes;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOcultar;
        private System.Windows.Forms.RichTextBox txtDetalhe;
    }
}
