namespace Market.Base.Forms.View
{
    partial class frmBaseRelatorio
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBaseRelatorio));
            this.flwFiltros = new System.Windows.Forms.FlowLayoutPanel();
            this.panelAddFiltros = new System.Windows.Forms.Panel();
            this.chbFiltros = new Market.Base.Forms.Componentes.SELRANEXCombo.MComboBox();
            this.btnProcessar = new Market.Base.Forms.Componentes.Button.MButton();
            this.pnlCentral = new System.Windows.Forms.Panel();
            this.ucAguardeProcesso = new Market.Base.Forms.View.UserControls.Pesquisa.ucAguardeProcesso();
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.toolTipMsg = new System.Windows.Forms.ToolTip(this.components);
            this.panelAddFiltros.SuspendLayout();
            this.pnlCentral.SuspendLayout();
            this.SuspendLayout();
            // 
            // flwFiltros
            // 
            this.flwFiltros.Dock = System.Windows.Forms.DockStyle.Top;
            this.flwFiltros.Location = new System.Drawing.Point(0, 0);
            this.flwFiltros.Margin = new System.Windows.Forms.Padding(0);
            this.flwFiltros.Name = "flwFiltros";
            this.flwFiltros.Size = new System.Drawing.Size(742, 73);
            this.flwFiltros.TabIndex = 1;
            // 
            // panelAddFiltros
            // 
            this.panelAddFiltros.Controls.Add(this.chbFiltros);
            this.panelAddFiltros.Controls.Add(this.btnProcessar);
            this.panelAddFiltros.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAddFiltros.Location = new System.Drawing.Point(0, 73);
            this.panelAddFiltros.Name = "panelAddFiltros";
            this.panelAddFiltros.Size = new System.Drawing.Size(742, 30);
            this.panelAddFiltros.TabIndex = 2;
            // 
            // chbFiltros
            // 
            this.chbFiltros.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chbFiltros.Location = new System.Drawing.Point(6, 5);
            this.chbFiltros.Name = "chbFiltros";
            this.chbFiltros.Size = new System.Drawing.Size(625, 20);
            this.chbFiltros.TabIndex = 1;
            // 
            // btnProcessar
            // 
            this.btnProcessar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnProcessar.Image = ((System.Drawing.Image)(resources.GetObject("btnProcessar.Image")));
            this.btnProcessar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProcessar.Location = new System.Drawing.Point(637, 3);
            this.btnProcessar.SELRANEXButton.DesabilitaAutomatico = false;
            this.btnProcessar.SELRANEXButton.ModoReduzido = false;
            this.btnProcessar.SELRANEXButton.Selecionado = false;
            this.btnProcessar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Processar;
            this.btnProcessar.Name = "btnProcessar";
            this.btnProcessar.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnProcessar.Size = new System.Drawing.Size(98, 24);
            this.btnProcessar.TabIndex = 0;
            this.btnProcessar.Text = "&Processar";
            this.btnProcessar.UseVisualStyleBackColor = true;
            this.btnProcessar.Click += new System.EventHandler(this.btnProcessar_Click);
            // 
            // pnlCentral
            // 
            this.pnlCentral.Controls.Add(this.ucAguardeProcesso);
            this.pnlCentral.Controls.Add(this.reportViewer);
            this.pnlCentral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCentral.Location = new System.Drawing.Point(0, 103);
            this.pnlCentral.Name = "pnlCentral";
            this.pnlCentral.Size = new System.Drawing.Size(742, 536);
            this.pnlCentral.TabIndex = 9;
            // 
            // ucAguardeProcesso
            // 
            this.ucAguardeProcesso.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucAguardeProcesso.HabilitaCancelar = true;
            this.ucAguardeProcesso.Location = new System.Drawing.Point(-101, 300);
            this.ucAguardeProcesso.MaximumSize = new System.Drawing.Size(355, 84);
            this.ucAguardeProcesso.MinimumSize = new System.Drawing.Size(355, 84);
            this.ucAguardeProcesso.Name = "ucAguardeProcesso";
            this.ucAguardeProcesso.Size = new System.Drawing.Size(355, 84);
            this.ucAguardeProcesso.TabIndex = 10;
            this.ucAguardeProcesso.Visible = false;
            this.ucAguardeProcesso.CancelProcessClick += new Market.Base.Forms.View.UserControls.Pesquisa.ucAguardeProcesso.CancelProcessClickEvent(this.ucAguardeProcesso_CancelProcessClick);
            // 
            // reportViewer
            // 
            this.reportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer.Location = new System.Drawing.Point(0, 0);
            this.reportViewer.Margin = new System.Windows.Forms.Padding(0);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Size = new System.Drawing.Size(742, 536);
            this.reportViewer.TabIndex = 9;
            // 
            // toolTipMsg
            // 
            this.toolTipMsg.AutomaticDelay = 50000;
            this.toolTipMsg.AutoPopDelay = 5000000;
            this.toolTipMsg.InitialDelay = 500;
            this.toolTipMsg.ReshowDelay = 500;
            this.toolTipMsg.ShowAlways = true;
            this.toolTipMsg.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // frmBaseRelatorio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(742, 639);
            this.Controls.Add(this.pnlCentral);
            this.Controls.Add(this.panelAddFiltros);
            this.Controls.Add(this.flwFiltros);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmBaseRelatorio";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBaseRelatorio_FormClosing);
            this.Load += new System.EventHandler(this.frmBaseRelatorio_Load);
            this.panelAddFiltros.ResumeLayout(false);
            this.pnlCentral.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        protected System.Windows.Forms.FlowLayoutPanel flwFiltros;
        protected System.Windows.Forms.Panel panelAddFiltros;
        private Componentes.SELRANEXCombo.MComboBox chbFiltros;
        public Componentes.Button.MButton btnProcessar;
        private System.Windows.Forms.Panel pnlCentral;
        private UserControls.Pesquisa.ucAguardeProcesso ucAguardeProcesso;
        public Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        private System.Windows.Forms.ToolTip toolTipMsg;


    }
}
