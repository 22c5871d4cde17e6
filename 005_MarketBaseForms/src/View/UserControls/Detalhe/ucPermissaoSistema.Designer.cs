namespace Market.Base.Forms.View.UserControls.Detalhe
{
    partial class ucPermissaoSistema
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucPermissaoSistema));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Bem");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("FichaCIAP");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Inicial", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});
            this.pnlOpcoes = new System.Windows.Forms.Panel();
            this.btnDesabilitar = new Market.Base.Forms.Componentes.Button.MButton();
            this.btnHabilitar = new Market.Base.Forms.Componentes.Button.MButton();
            this.mTreeView = new Market.Base.Forms.Componentes.SELRANEXTreeView.MTreeView();
            this.imlMenu = new System.Windows.Forms.ImageList();
            this.pnlOpcoes.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlOpcoes
            // 
            this.pnlOpcoes.Controls.Add(this.btnDesabilitar);
            this.pnlOpcoes.Controls.Add(this.btnHabilitar);
            this.pnlOpcoes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlOpcoes.Location = new System.Drawing.Point(0, 511);
            this.pnlOpcoes.Name = "pnlOpcoes";
            this.pnlOpcoes.Size = new System.Drawing.Size(500, 34);
            this.pnlOpcoes.TabIndex = 2;
            // 
            // btnDesabilitar
            // 
            this.btnDesabilitar.Image = ((System.Drawing.Image)(resources.GetObject("btnDesabilitar.Image")));
            this.btnDesabilitar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDesabilitar.Location = new System.Drawing.Point(141, 3);
            this.btnDesabilitar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnDesabilitar.SELRANEXButton.ModoReduzido = false;
            this.btnDesabilitar.SELRANEXButton.Selecionado = false;
            this.btnDesabilitar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.UnCheck;
            this.btnDesabilitar.Name = "btnDesabilitar";
            this.btnDesabilitar.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnDesabilitar.Size = new System.Drawing.Size(140, 27);
            this.btnDesabilitar.TabIndex = 2;
            this.btnDesabilitar.Text = "Desabilitar todos";
            this.btnDesabilitar.UseVisualStyleBackColor = true;
            this.btnDesabilitar.Click += new System.EventHandler(this.btnDesabilitar_Click);
            // 
            // btnHabilitar
            // 
            this.btnHabilitar.Image = ((System.Drawing.Image)(resources.GetObject("btnHabilitar.Image")));
            this.btnHabilitar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHabilitar.Location = new System.Drawing.Point(9, 3);
            this.btnHabilitar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnHabilitar.SELRANEXButton.ModoReduzido = false;
            this.btnHabilitar.SELRANEXButton.Selecionado = false;
            this.btnHabilitar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Check;
            this.btnHabilitar.Name = "btnHabilitar";
            this.btnHabilitar.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnHabilitar.Size = new System.Drawing.Size(127, 27);
            this.btnHabilitar.TabIndex = 1;
            this.btnHabilitar.Text = "Habilitar todos";
            this.btnHabilitar.UseVisualStyleBackColor = true;
            this.btnHabilitar.Click += new System.EventHandler(this.btnHabilitar_Click);
            // 
            // mTreeView
            // 
            this.mTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mTreeView.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mTreeView.ImageKey = "16_ponto.png";
            this.mTreeView.ImageList = this.imlMenu;
            this.mTreeView.Location = new System.Drawing.Point(0, 0);
            this.mTreeView.Name = "mTreeView";
            treeNode1.Name = "NodeBem";
            treeNode1.SelectedImageIndex = 1;
            treeNode1.StateImageIndex = 0;
            treeNode1.Text = "Bem";
            treeNode2.Name = "NodeFicha";
            treeNode2.StateImageIndex = 0;
            treeNode2.Text = "FichaCIAP";
            treeNode3.Name = "NodePatrimonial";
            treeNode3.SelectedImageIndex = 4;
            treeNode3.StateImageIndex = 0;
            treeNode3.Text = "Inicial";
            this.mTreeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode3});
            this.mTreeView.SelectedImageIndex = 0;
            this.mTreeView.Size = new System.Drawing.Size(500, 511);
            this.mTreeView.SomenteLeitura = false;
            this.mTreeView.TabIndex = 3;
            this.mTreeView.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.mTreeView_BeforeCheck);
            this.mTreeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.mTreeView_AfterCheck);
            // 
            // imlMenu
            // 
            this.imlMenu.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlMenu.ImageStream")));
            this.imlMenu.TransparentColor = System.Drawing.Color.Transparent;
            this.imlMenu.Images.SetKeyName(0, "16_ponto.png");
            this.imlMenu.Images.SetKeyName(1, "manu24.png");
            this.imlMenu.Images.SetKeyName(2, "Cons24.png");
            this.imlMenu.Images.SetKeyName(3, "print24.png");
            this.imlMenu.Images.SetKeyName(4, "contabilidade24.png");
            this.imlMenu.Images.SetKeyName(5, "fiscal.png");
            this.imlMenu.Images.SetKeyName(6, "bens24.png");
            this.imlMenu.Images.SetKeyName(7, "pizza24.png");
            this.imlMenu.Images.SetKeyName(8, "gra24.png");
            this.imlMenu.Images.SetKeyName(9, "config24.png");
            this.imlMenu.Images.SetKeyName(10, "processar_24.png");
            this.imlMenu.Images.SetKeyName(11, "Recebimento24.png");
            this.imlMenu.Images.SetKeyName(12, "Armazenameno24.png");
            this.imlMenu.Images.SetKeyName(13, "Separacao24.png");
            this.imlMenu.Images.SetKeyName(14, "Expedicao24.png");
            this.imlMenu.Images.SetKeyName(15, "Deposito24.png");
            this.imlMenu.Images.SetKeyName(16, "Celula24.png");
            this.imlMenu.Images.SetKeyName(17, "Palete24.png");
            this.imlMenu.Images.SetKeyName(18, "Caixa24.png");
            this.imlMenu.Images.SetKeyName(19, "Carga24.png");
            this.imlMenu.Images.SetKeyName(20, "Checklist24.png");
            this.imlMenu.Images.SetKeyName(21, "CdBarra24.png");
            // 
            // ucPermissaoSistema
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mTreeView);
            this.Controls.Add(this.pnlOpcoes);
            this.Name = "ucPermissaoSistema";
            this.Size = new System.Drawing.Size(500, 545);
            this.pnlOpcoes.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlOpcoes;
        private Market.Base.Forms.Componentes.Button.MButton btnDesabilitar;
        private Market.Base.Forms.Componentes.Button.MButton btnHabilitar;
        private Market.Base.Forms.Componentes.SELRANEXTreeView.MTreeView mTreeView;
        private System.Windows.Forms.ImageList imlMenu;
    }
}
