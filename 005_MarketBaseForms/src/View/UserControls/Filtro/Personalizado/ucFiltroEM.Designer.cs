namespace Market.Base.Forms.View.UserControls.Filtro.Personalizado
{
    partial class ucFiltroEM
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
            this.cmbDepto = new Market.Base.Forms.Componentes.SELRANEXCombo.MComboBox();
            this.lblTitDepto = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbSecao = new Market.Base.Forms.Componentes.SELRANEXCombo.MComboBox();
            this.cmbGrupo = new Market.Base.Forms.Componentes.SELRANEXCombo.MComboBox();
            this.cmbSubGrupo = new Market.Base.Forms.Componentes.SELRANEXCombo.MComboBox();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.None;
            this.panel1.Location = new System.Drawing.Point(18, 9);
            this.panel1.Size = new System.Drawing.Size(158, 47);
            // 
            // cmbDepto
            // 
            this.cmbDepto.Location = new System.Drawing.Point(110, 6);
            this.cmbDepto.Name = "cmbDepto";
            this.cmbDepto.Size = new System.Drawing.Size(268, 20);
            this.cmbDepto.TabIndex = 12;
            this.cmbDepto.Click += new System.EventHandler(this.cmbDepto_Click);
            this.cmbDepto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbDepto_KeyDown);
            // 
            // lblTitDepto
            // 
            this.lblTitDepto.AutoSize = true;
            this.lblTitDepto.Location = new System.Drawing.Point(30, 10);
            this.lblTitDepto.Name = "lblTitDepto";
            this.lblTitDepto.Size = new System.Drawing.Size(74, 13);
            this.lblTitDepto.TabIndex = 13;
            this.lblTitDepto.Text = "Departamento";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(66, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Seção";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(457, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "Grupo";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(438, 36);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 13);
            this.label4.TabIndex = 16;
            this.label4.Text = "SubGrupo";
            // 
            // cmbSecao
            // 
            this.cmbSecao.Location = new System.Drawing.Point(110, 32);
            this.cmbSecao.Name = "cmbSecao";
            this.cmbSecao.Size = new System.Drawing.Size(268, 20);
            this.cmbSecao.TabIndex = 17;
            this.cmbSecao.Click += new System.EventHandler(this.cmbSecao_Click);
            // 
            // cmbGrupo
            // 
            this.cmbGrupo.Location = new System.Drawing.Point(499, 6);
            this.cmbGrupo.Name = "cmbGrupo";
            this.cmbGrupo.Size = new System.Drawing.Size(268, 20);
            this.cmbGrupo.TabIndex = 18;
            this.cmbGrupo.Click += new System.EventHandler(this.cmbGrupo_Click);
            // 
            // cmbSubGrupo
            // 
            this.cmbSubGrupo.Location = new System.Drawing.Point(499, 32);
            this.cmbSubGrupo.Name = "cmbSubGrupo";
            this.cmbSubGrupo.Size = new System.Drawing.Size(268, 20);
            this.cmbSubGrupo.TabIndex = 19;
            this.cmbSubGrupo.Click += new System.EventHandler(this.cmbSubGrupo_Click);
            // 
            // ucFiltroEM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbSubGrupo);
            this.Controls.Add(this.cmbGrupo);
            this.Controls.Add(this.cmbSecao);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblTitDepto);
            this.Controls.Add(this.cmbDepto);
            this.Name = "ucFiltroEM";
            this.Size = new System.Drawing.Size(770, 59);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.cmbDepto, 0);
            this.Controls.SetChildIndex(this.lblTitDepto, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.cmbSecao, 0);
            this.Controls.SetChildIndex(this.cmbGrupo, 0);
            this.Controls.SetChildIndex(this.cmbSubGrupo, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Market.Base.Forms.Componentes.SELRANEXCombo.MComboBox cmbDepto;
        private System.Windows.Forms.Label lblTitDepto;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private Market.Base.Forms.Componentes.SELRANEXCombo.MComboBox cmbSecao;
        private Market.Base.Forms.Componentes.SELRANEXCombo.MComboBox cmbGrupo;
        private Market.Base.Forms.Componentes.SELRANEXCombo.MComboBox cmbSubGrupo;
    }
}
