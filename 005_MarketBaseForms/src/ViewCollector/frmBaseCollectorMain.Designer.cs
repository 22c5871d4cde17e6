namespace Market.Base.Forms.ViewCollector
{
    partial class frmBaseCollectorMain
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBaseCollectorMain));
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cadastroMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.obterScriptDosMenusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnMenu5 = new System.Windows.Forms.Button();
            this.btnMenu4 = new System.Windows.Forms.Button();
            this.btnMenu3 = new System.Windows.Forms.Button();
            this.btnMenu2 = new System.Windows.Forms.Button();
            this.btnMenu1 = new System.Windows.Forms.Button();
            this.pnlTopo = new System.Windows.Forms.Panel();
            this.lblIndice = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblDeposito = new System.Windows.Forms.Label();
            this.lblOp = new System.Windows.Forms.Label();
            this.btnVoltar = new Market.Base.Forms.Componentes.Button.MButton();
            this.contextMenuStrip.SuspendLayout();
            this.pnlTopo.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cadastroMenuToolStripMenuItem,
            this.obterScriptDosMenusToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(198, 48);
            // 
            // cadastroMenuToolStripMenuItem
            // 
            this.cadastroMenuToolStripMenuItem.Name = "cadastroMenuToolStripMenuItem";
            this.cadastroMenuToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.cadastroMenuToolStripMenuItem.Text = "Cadastro menu";
            this.cadastroMenuToolStripMenuItem.Click += new System.EventHandler(this.cadastroMenuToolStripMenuItem_Click);
            // 
            // obterScriptDosMenusToolStripMenuItem
            // 
            this.obterScriptDosMenusToolStripMenuItem.Name = "obterScriptDosMenusToolStripMenuItem";
            this.obterScriptDosMenusToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.obterScriptDosMenusToolStripMenuItem.Text = "Obter script dos menus";
            this.obterScriptDosMenusToolStripMenuItem.Click += new System.EventHandler(this.obterScriptDosMenusToolStripMenuItem_Click);
            // 
            // btnMenu5
            // 
            this.btnMenu5.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMenu5.Location = new System.Drawing.Point(4, 205);
            this.btnMenu5.Name = "btnMenu5";
            this.btnMenu5.Size = new System.Drawing.Size(230, 35);
            this.btnMenu5.TabIndex = 4;
            this.btnMenu5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMenu5.UseVisualStyleBackColor = true;
            this.btnMenu5.Click += new System.EventHandler(this.btnMenu1_Click);
            // 
            // btnMenu4
            // 
            this.btnMenu4.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMenu4.Location = new System.Drawing.Point(4, 166);
            this.btnMenu4.Name = "btnMenu4";
            this.btnMenu4.Size = new System.Drawing.Size(230, 35);
            this.btnMenu4.TabIndex = 3;
            this.btnMenu4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMenu4.UseVisualStyleBackColor = true;
            this.btnMenu4.Click += new System.EventHandler(this.btnMenu1_Click);
            // 
            // btnMenu3
            // 
            this.btnMenu3.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMenu3.Location = new System.Drawing.Point(4, 127);
            this.btnMenu3.Name = "btnMenu3";
            this.btnMenu3.Size = new System.Drawing.Size(230, 35);
            this.btnMenu3.TabIndex = 2;
            this.btnMenu3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMenu3.UseVisualStyleBackColor = true;
            this.btnMenu3.Click += new System.EventHandler(this.btnMenu1_Click);
            // 
            // btnMenu2
            // 
            this.btnMenu2.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMenu2.Location = new System.Drawing.Point(4, 88);
            this.btnMenu2.Name = "btnMenu2";
            this.btnMenu2.Size = new System.Drawing.Size(230, 35);
            this.btnMenu2.TabIndex = 1;
            this.btnMenu2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMenu2.UseVisualStyleBackColor = true;
            this.btnMenu2.Click += new System.EventHandler(this.btnMenu1_Click);
            // 
            // btnMenu1
            // 
            this.btnMenu1.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMenu1.Location = new System.Drawing.Point(4, 49);
            this.btnMenu1.Name = "btnMenu1";
            this.btnMenu1.Size = new System.Drawing.Size(230, 35);
            this.btnMenu1.TabIndex = 0;
            this.btnMenu1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMenu1.UseVisualStyleBackColor = true;
            this.btnMenu1.Click += new System.EventHandler(this.btnMenu1_Click);
            // 
            // pnlTopo
            // 
            this.pnlTopo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.pnlTopo.ContextMenuStrip = this.contextMenuStrip;
            this.pnlTopo.Controls.Add(this.lblIndice);
            this.pnlTopo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopo.Location = new System.Drawing.Point(0, 0);
            this.pnlTopo.Name = "pnlTopo";
            this.pnlTopo.Size = new System.Drawing.Size(239, 44);
            this.pnlTopo.TabIndex = 6;
            // 
            // lblIndice
            // 
            this.lblIndice.AutoSize = true;
            this.lblIndice.ContextMenuStrip = this.contextMenuStrip;
            this.lblIndice.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIndice.Location = new System.Drawing.Point(5, 20);
            this.lblIndice.Name = "lblIndice";
            this.lblIndice.Size = new System.Drawing.Size(119, 18);
            this.lblIndice.TabIndex = 0;
            this.lblIndice.Text = "Menu Principal";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblDeposito);
            this.panel1.Controls.Add(this.lblOp);
            this.panel1.Controls.Add(this.btnVoltar);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 250);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(239, 30);
            this.panel1.TabIndex = 5;
            // 
            // lblDeposito
            // 
            this.lblDeposito.ContextMenuStrip = this.contextMenuStrip;
            this.lblDeposito.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDeposito.Font = new System.Drawing.Font("Tahoma", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeposito.ForeColor = System.Drawing.Color.Blue;
            this.lblDeposito.Location = new System.Drawing.Point(45, 5);
            this.lblDeposito.Name = "lblDeposito";
            this.lblDeposito.Size = new System.Drawing.Size(76, 18);
            this.lblDeposito.TabIndex = 3;
            this.lblDeposito.Text = "Dep.: 01";
            this.lblDeposito.Click += new System.EventHandler(this.lblDeposito_Click);
            // 
            // lblOp
            // 
            this.lblOp.ContextMenuStrip = this.contextMenuStrip;
            this.lblOp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOp.Font = new System.Drawing.Font("Tahoma", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOp.ForeColor = System.Drawing.Color.Blue;
            this.lblOp.Location = new System.Drawing.Point(126, 7);
            this.lblOp.Name = "lblOp";
            this.lblOp.Size = new System.Drawing.Size(113, 14);
            this.lblOp.TabIndex = 2;
            this.lblOp.Text = "Op.: XXX";
            this.lblOp.Click += new System.EventHandler(this.lblOp_Click);
            // 
            // btnVoltar
            // 
            this.btnVoltar.Image = ((System.Drawing.Image)(resources.GetObject("btnVoltar.Image")));
            this.btnVoltar.Location = new System.Drawing.Point(7, 1);
            this.btnVoltar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnVoltar.SELRANEXButton.ModoReduzido = true;
            this.btnVoltar.SELRANEXButton.Selecionado = false;
            this.btnVoltar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Voltar;
            this.btnVoltar.Name = "btnVoltar";
            this.btnVoltar.Size = new System.Drawing.Size(32, 27);
            this.btnVoltar.TabIndex = 0;
            this.btnVoltar.UseVisualStyleBackColor = true;
            this.btnVoltar.Click += new System.EventHandler(this.btnVoltar_Click);
            // 
            // frmBaseCollectorMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Controls.Add(this.btnMenu5);
            this.Controls.Add(this.btnMenu4);
            this.Controls.Add(this.btnMenu3);
            this.Controls.Add(this.btnMenu2);
            this.Controls.Add(this.btnMenu1);
            this.Controls.Add(this.pnlTopo);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmBaseCollectorMain";
            this.Text = "frmBaseCollectorMain";
            this.Activated += new System.EventHandler(this.frmBaseCollectorMain_Activated);
            this.Load += new System.EventHandler(this.frmBaseCollectorMain_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBaseCollectorMain_KeyDown);
            this.contextMenuStrip.ResumeLayout(false);
            this.pnlTopo.ResumeLayout(false);
            this.pnlTopo.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private Componentes.Button.MButton btnVoltar;
        private System.Windows.Forms.Panel pnlTopo;
        private System.Windows.Forms.Label lblIndice;
        private System.Windows.Forms.Button btnMenu1;
        private System.Windows.Forms.Button btnMenu2;
        private System.Windows.Forms.Button btnMenu4;
        private System.Windows.Forms.Button btnMenu3;
        private System.Windows.Forms.Button btnMenu5;
        public System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem cadastroMenuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem obterScriptDosMenusToolStripMenuItem;
        private System.Windows.Forms.Label lblOp;
        private System.Windows.Forms.Label lblDeposito;
    }
}
