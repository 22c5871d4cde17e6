using Market.Base.Forms.Properties;
using System;
using System.Windows.Forms;


namespace Market.Base.Forms.View.UserControls.Grid
{
    partial class ucConsulta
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
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bdsConsultaThread = new System.Windows.Forms.BindingSource(this.components);
            this.bdsConsulta = new System.Windows.Forms.BindingSource(this.components);
            this.toolTipMsg = new System.Windows.Forms.ToolTip(this.components);
            this.tmrItemSelecionado = new System.Windows.Forms.Timer(this.components);
            this.pnlGridCentral = new System.Windows.Forms.Panel();
            this.tspOpcoesConsulta = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonUnCheck = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCheck = new System.Windows.Forms.ToolStripButton();
            this.tspPadroes = new System.Windows.Forms.ToolStripDropDownButton();
            this.tspFooter = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tspListaColunas = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.ajustarTamanhoPeloConteúdoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemAplicarLinhasZebradas = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tspExportar = new System.Windows.Forms.ToolStripDropDownButton();
            this.tspExportarPDF = new System.Windows.Forms.ToolStripMenuItem();
            this.tspExportarCSV = new System.Windows.Forms.ToolStripMenuItem();
            this.tspImprimir = new System.Windows.Forms.ToolStripSplitButton();
            this.tsmRetrato = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPaisagem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmEconomico = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorLimite = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelLimite = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxLimite = new System.Windows.Forms.ToolStripComboBox();
            this.pnlCarregarMaisRegistros = new System.Windows.Forms.Panel();
            this.btnMaisRegistros = new Market.Base.Forms.Componentes.Button.MButton();
            this.pnlSelecColunas = new System.Windows.Forms.Panel();
            this.lbxSelecColunas = new Market.Base.Forms.Componentes.SELRANEXCheckedListBox.MCheckedListBox(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblColunasDisponiveis = new System.Windows.Forms.Label();
            this.btnFecharSelecColunas = new System.Windows.Forms.Button();
            this.ucAguardeProcesso = new Market.Base.Forms.View.UserControls.Pesquisa.ucAguardeProcesso();
            this.gridConsulta = new Market.Base.Forms.Componentes.SELRANEXGrid.MGrid(this.components);
            this.chkOcultarDetalhe = new Market.Base.Forms.Componentes.SELRANEXCheck.MCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bdsConsultaThread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsConsulta)).BeginInit();
            this.pnlGridCentral.SuspendLayout();
            this.pnlCarregarMaisRegistros.SuspendLayout();
            this.pnlSelecColunas.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tspOpcoesConsulta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridConsulta)).BeginInit();
            this.SuspendLayout();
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
            // tmrItemSelecionado
            // 
            this.tmrItemSelecionado.Interval = 300;
            this.tmrItemSelecionado.Tick += new System.EventHandler(this.tmrItemSelecionado_Tick);
            // 
            // pnlGridCentral
            // 
            this.pnlGridCentral.Controls.Add(this.ucAguardeProcesso);
            this.pnlGridCentral.Controls.Add(this.gridConsulta);
            this.pnlGridCentral.Controls.Add(this.pnlCarregarMaisRegistros);
            this.pnlGridCentral.Controls.Add(this.pnlSelecColunas);
            this.pnlGridCentral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGridCentral.Location = new System.Drawing.Point(0, 25);
            this.pnlGridCentral.Name = "pnlGridCentral";
            this.pnlGridCentral.Size = new System.Drawing.Size(789, 414);
            this.pnlGridCentral.TabIndex = 11;
            // 
            // tspOpcoesConsulta
            // 
            this.tspOpcoesConsulta.AutoSize = false;
            this.tspOpcoesConsulta.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonUnCheck,
            this.toolStripButtonCheck,
            this.tspPadroes,
            this.tspFooter,
            this.toolStripSeparator4,
            this.tspListaColunas,
            this.toolStripDropDownButton1,
            this.toolStripSeparator1,
            this.tspExportar,
            this.tspImprimir,
            this.toolStripSeparatorLimite,
            this.toolStripLabelLimite,
            this.toolStripComboBoxLimite});
            this.tspOpcoesConsulta.Location = new System.Drawing.Point(0, 0);
            this.tspOpcoesConsulta.Name = "tspOpcoesConsulta";
            this.tspOpcoesConsulta.Size = new System.Drawing.Size(789, 25);
            this.tspOpcoesConsulta.TabIndex = 12;
            this.tspOpcoesConsulta.Text = "toolStrip1";
            // 
            // toolStripButtonUnCheck
            // 
            this.toolStripButtonUnCheck.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripButtonUnCheck.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUnCheck.Image = global::Market.Base.Forms.Properties.Resources._16_uncheck;
            this.toolStripButtonUnCheck.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUnCheck.Name = "toolStripButtonUnCheck";
            this.toolStripButtonUnCheck.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonUnCheck.Text = "Desselecionar todos";
            this.toolStripButtonUnCheck.Click += new System.EventHandler(this.toolStripButtonUnCheck_Click);
            // 
            // toolStripButtonCheck
            // 
            this.toolStripButtonCheck.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripButtonCheck.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCheck.Image = global::Market.Base.Forms.Properties.Resources._16_check;
            this.toolStripButtonCheck.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCheck.Name = "toolStripButtonCheck";
            this.toolStripButtonCheck.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonCheck.Text = "Selecionar todos";
            this.toolStripButtonCheck.Click += new System.EventHandler(this.toolStripButtonCheck_Click);
            // 
            // tspPadroes
            // 
            this.tspPadroes.AutoSize = false;
            this.tspPadroes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tspPadroes.Image = global::Market.Base.Forms.Properties.Resources.Home_33;
            this.tspPadroes.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspPadroes.Name = "tspPadroes";
            this.tspPadroes.Size = new System.Drawing.Size(40, 22);
            this.tspPadroes.Text = "Padrões";
            // 
            // tspFooter
            // 
            this.tspFooter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tspFooter.Image = global::Market.Base.Forms.Properties.Resources.sum;
            this.tspFooter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspFooter.Name = "tspFooter";
            this.tspFooter.Size = new System.Drawing.Size(23, 22);
            this.tspFooter.Text = "Mostrar rodapé";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tspListaColunas
            // 
            this.tspListaColunas.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tspListaColunas.Image = global::Market.Base.Forms.Properties.Resources.addList;
            this.tspListaColunas.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspListaColunas.Name = "tspListaColunas";
            this.tspListaColunas.Size = new System.Drawing.Size(23, 22);
            this.tspListaColunas.Text = "Lista de colunas inativas";
            this.tspListaColunas.Click += new System.EventHandler(this.tspListaColunas_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ajustarTamanhoPeloConteúdoToolStripMenuItem,
            this.toolStripSeparator2,
            this.toolStripMenuItemAplicarLinhasZebradas});
            this.toolStripDropDownButton1.Image = global::Market.Base.Forms.Properties.Resources._16_processar;
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(29, 22);
            this.toolStripDropDownButton1.Text = "Configurações";
            // 
            // ajustarTamanhoPeloConteúdoToolStripMenuItem
            // 
            this.ajustarTamanhoPeloConteúdoToolStripMenuItem.Name = "ajustarTamanhoPeloConteúdoToolStripMenuItem";
            this.ajustarTamanhoPeloConteúdoToolStripMenuItem.Size = new System.Drawing.Size(242, 22);
            this.ajustarTamanhoPeloConteúdoToolStripMenuItem.Text = "Ajustar tamanho pelo conteúdo";
            this.ajustarTamanhoPeloConteúdoToolStripMenuItem.Click += new System.EventHandler(this.ajustarTamanhoPeloConteúdoToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(239, 6);
            // 
            // toolStripMenuItemAplicarLinhasZebradas
            // 
            this.toolStripMenuItemAplicarLinhasZebradas.Name = "toolStripMenuItemAplicarLinhasZebradas";
            this.toolStripMenuItemAplicarLinhasZebradas.Size = new System.Drawing.Size(242, 22);
            this.toolStripMenuItemAplicarLinhasZebradas.Text = "Aplicar linhas zebradas";
            this.toolStripMenuItemAplicarLinhasZebradas.Click += new System.EventHandler(this.toolStripMenuItemAplicarLinhasZebradas_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tspExportar
            // 
            this.tspExportar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tspExportar.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspExportarPDF,
            this.tspExportarCSV});
            this.tspExportar.Image = global::Market.Base.Forms.Properties.Resources._16_exportar;
            this.tspExportar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspExportar.Name = "tspExportar";
            this.tspExportar.Size = new System.Drawing.Size(29, 22);
            this.tspExportar.Text = "Exportar consulta";
            // 
            // tspExportarPDF
            // 
            this.tspExportarPDF.Image = global::Market.Base.Forms.Properties.Resources.File_PDF;
            this.tspExportarPDF.Name = "tspExportarPDF";
            this.tspExportarPDF.Size = new System.Drawing.Size(167, 22);
            this.tspExportarPDF.Text = "Exportar para PDF";
            this.tspExportarPDF.Click += new System.EventHandler(this.tspExportarPDF_Click);
            // 
            // tspExportarCSV
            // 
            this.tspExportarCSV.Image = global::Market.Base.Forms.Properties.Resources.File_XLS;
            this.tspExportarCSV.Name = "tspExportarCSV";
            this.tspExportarCSV.Size = new System.Drawing.Size(167, 22);
            this.tspExportarCSV.Text = "Exportar para CSV";
            this.tspExportarCSV.Click += new System.EventHandler(this.tspExportarCSV_Click);
            // 
            // tspImprimir
            // 
            this.tspImprimir.AutoSize = false;
            this.tspImprimir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tspImprimir.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmRetrato,
            this.tsmPaisagem,
            this.toolStripSeparator5,
            this.tsmEconomico});
            this.tspImprimir.Image = global::Market.Base.Forms.Properties.Resources._16_imprimir;
            this.tspImprimir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspImprimir.Name = "tspImprimir";
            this.tspImprimir.Size = new System.Drawing.Size(40, 22);
            this.tspImprimir.Text = "Imprimir";
            this.tspImprimir.ButtonClick += new System.EventHandler(this.tspImprimir_ButtonClick);
            // 
            // tsmRetrato
            // 
            this.tsmRetrato.Name = "tsmRetrato";
            this.tsmRetrato.Size = new System.Drawing.Size(134, 22);
            this.tsmRetrato.Text = "Retrato";
            this.tsmRetrato.Click += new System.EventHandler(this.tsmRetrato_Click);
            // 
            // tsmPaisagem
            // 
            this.tsmPaisagem.Name = "tsmPaisagem";
            this.tsmPaisagem.Size = new System.Drawing.Size(134, 22);
            this.tsmPaisagem.Text = "Paisagem";
            this.tsmPaisagem.Click += new System.EventHandler(this.tsmPaisagem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(131, 6);
            // 
            // tsmEconomico
            // 
            this.tsmEconomico.Name = "tsmEconomico";
            this.tsmEconomico.Size = new System.Drawing.Size(134, 22);
            this.tsmEconomico.Text = "Econômico";
            this.tsmEconomico.Click += new System.EventHandler(this.tsmEconomico_Click);
            // 
            // toolStripSeparatorLimite
            // 
            this.toolStripSeparatorLimite.Name = "toolStripSeparatorLimite";
            this.toolStripSeparatorLimite.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabelLimite
            // 
            this.toolStripLabelLimite.Name = "toolStripLabelLimite";
            this.toolStripLabelLimite.Size = new System.Drawing.Size(86, 22);
            this.toolStripLabelLimite.Text = "Linhas retorno:";
            this.toolStripLabelLimite.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toolStripComboBoxLimite
            // 
            this.toolStripComboBoxLimite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxLimite.DropDownWidth = 75;
            this.toolStripComboBoxLimite.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.toolStripComboBoxLimite.Items.AddRange(new object[] {
            "10",
            "25",
            "50",
            "100",
            "Todos"});
            this.toolStripComboBoxLimite.Name = "toolStripComboBoxLimite";
            this.toolStripComboBoxLimite.Size = new System.Drawing.Size(75, 25);
            this.toolStripComboBoxLimite.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxLimite_SelectedIndexChanged);
            this.toolStripComboBoxLimite.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.toolStripComboBoxLimite_KeyPress);
            // 
            // pnlCarregarMaisRegistros
            // 
            this.pnlCarregarMaisRegistros.Controls.Add(this.btnMaisRegistros);
            this.pnlCarregarMaisRegistros.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlCarregarMaisRegistros.Location = new System.Drawing.Point(180, 380);
            this.pnlCarregarMaisRegistros.Name = "pnlCarregarMaisRegistros";
            this.pnlCarregarMaisRegistros.Size = new System.Drawing.Size(609, 34);
            this.pnlCarregarMaisRegistros.TabIndex = 0;
            this.pnlCarregarMaisRegistros.Visible = false;
            // 
            // btnMaisRegistros
            // 
            this.btnMaisRegistros.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnMaisRegistros.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMaisRegistros.Image = global::Market.Base.Forms.Properties.Resources.Rodape_16;
            this.btnMaisRegistros.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMaisRegistros.Location = new System.Drawing.Point(6, 3);
            this.btnMaisRegistros.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnMaisRegistros.SELRANEXButton.ModoReduzido = false;
            this.btnMaisRegistros.SELRANEXButton.Selecionado = false;
            this.btnMaisRegistros.SELRANEXButton.Tipo = Componentes.Button.Repository.RepositoryMButton.TipoBtn.Nenhum;
            this.btnMaisRegistros.Name = "btnMaisRegistros";
            this.btnMaisRegistros.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnMaisRegistros.Size = new System.Drawing.Size(172, 29);
            this.btnMaisRegistros.TabIndex = 12;
            this.btnMaisRegistros.Text = "Carregar mais registros";
            this.btnMaisRegistros.UseVisualStyleBackColor = false;
            this.btnMaisRegistros.Click += new System.EventHandler(this.btnMaisRegistros_Click);
            // 
            // pnlSelecColunas
            // 
            this.pnlSelecColunas.Controls.Add(this.lbxSelecColunas);
            this.pnlSelecColunas.Controls.Add(this.panel1);
            this.pnlSelecColunas.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSelecColunas.Location = new System.Drawing.Point(0, 0);
            this.pnlSelecColunas.Name = "pnlSelecColunas";
            this.pnlSelecColunas.Size = new System.Drawing.Size(180, 414);
            this.pnlSelecColunas.TabIndex = 1;
            this.pnlSelecColunas.Visible = false;
            // 
            // lbxSelecColunas
            // 
            this.lbxSelecColunas.CheckOnClick = true;
            this.lbxSelecColunas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbxSelecColunas.FormattingEnabled = true;
            this.lbxSelecColunas.Items.AddRange(new object[] {
            "Coluna 1",
            "Coluna 2"});
            this.lbxSelecColunas.Location = new System.Drawing.Point(0, 22);
            this.lbxSelecColunas.Name = "lbxSelecColunas";
            this.lbxSelecColunas.Size = new System.Drawing.Size(180, 392);
            this.lbxSelecColunas.TabIndex = 2;
            this.lbxSelecColunas.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lbxSelecColunas_ItemCheck);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblColunasDisponiveis);
            this.panel1.Controls.Add(this.btnFecharSelecColunas);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(180, 22);
            this.panel1.TabIndex = 1;
            // 
            // lblColunasDisponiveis
            // 
            this.lblColunasDisponiveis.AutoSize = true;
            this.lblColunasDisponiveis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblColunasDisponiveis.Location = new System.Drawing.Point(3, 5);
            this.lblColunasDisponiveis.Name = "lblColunasDisponiveis";
            this.lblColunasDisponiveis.Size = new System.Drawing.Size(105, 13);
            this.lblColunasDisponiveis.TabIndex = 1;
            this.lblColunasDisponiveis.Text = "Colunas disponíveis:";
            // 
            // btnFecharSelecColunas
            // 
            this.btnFecharSelecColunas.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnFecharSelecColunas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFecharSelecColunas.Location = new System.Drawing.Point(157, 0);
            this.btnFecharSelecColunas.Name = "btnFecharSelecColunas";
            this.btnFecharSelecColunas.Size = new System.Drawing.Size(23, 22);
            this.btnFecharSelecColunas.TabIndex = 0;
            this.btnFecharSelecColunas.Text = "x";
            this.btnFecharSelecColunas.UseVisualStyleBackColor = true;
            this.btnFecharSelecColunas.Click += new System.EventHandler(this.btnFecharSelecColunas_Click);
            // 
            // ucAguardeProcesso
            // 
            this.ucAguardeProcesso.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucAguardeProcesso.HabilitaCancelar = true;
            this.ucAguardeProcesso.Location = new System.Drawing.Point(241, 164);
            this.ucAguardeProcesso.MaximumSize = new System.Drawing.Size(355, 84);
            this.ucAguardeProcesso.MinimumSize = new System.Drawing.Size(355, 84);
            this.ucAguardeProcesso.Name = "ucAguardeProcesso";
            this.ucAguardeProcesso.Size = new System.Drawing.Size(355, 84);
            this.ucAguardeProcesso.TabIndex = 13;
            this.ucAguardeProcesso.Visible = false;
            this.ucAguardeProcesso.CancelProcessClick += new Market.Base.Forms.View.UserControls.Pesquisa.ucAguardeProcesso.CancelProcessClickEvent(this.ucAguardeProcesso_CancelProcessClick);
            // 
            // gridConsulta
            // 
            this.gridConsulta.AllowUserToAddRows = false;
            this.gridConsulta.AllowUserToDeleteRows = false;
            this.gridConsulta.AllowUserToOrderColumns = true;
            this.gridConsulta.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gridConsulta.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridConsulta.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridConsulta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridConsulta.LinhasZebradas = false;
            this.gridConsulta.Location = new System.Drawing.Point(180, 0);
            this.gridConsulta.MultiSelect = false;
            this.gridConsulta.Name = "gridConsulta";
            this.gridConsulta.RowHeadersWidth = 25;
            this.gridConsulta.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridConsulta.Size = new System.Drawing.Size(609, 380);
            this.gridConsulta.TabIndex = 17;
            this.gridConsulta.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gridConsulta_CellFormatting);
            this.gridConsulta.Scroll += new System.Windows.Forms.ScrollEventHandler(this.GridConsulta_Scroll);
            this.gridConsulta.SelectionChanged += new System.EventHandler(this.gridConsulta_SelectionChanged);
            this.gridConsulta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridConsulta_KeyDown);
            // 
            // chkOcultarDetalhe
            // 
            this.chkOcultarDetalhe.AutoSize = true;
            this.chkOcultarDetalhe.Location = new System.Drawing.Point(445, 3);
            this.chkOcultarDetalhe.SELRANEX.AtributoSomenteLeitura = false;
            this.chkOcultarDetalhe.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.chkOcultarDetalhe.SELRANEX.Date = null;
            this.chkOcultarDetalhe.SELRANEX.DesabilitarFocoAutomatico = false;
            this.chkOcultarDetalhe.SELRANEX.DisplayFormat = "";
            this.chkOcultarDetalhe.SELRANEX.Hint = "";
            this.chkOcultarDetalhe.SELRANEX.LabelTitulo = null;
            this.chkOcultarDetalhe.SELRANEX.MaxTextLength = 0;
            this.chkOcultarDetalhe.SELRANEX.Obrigatorio = false;
            this.chkOcultarDetalhe.SELRANEX.PKey = false;
            this.chkOcultarDetalhe.SELRANEX.ProximoControleFocoAutomatico = null;
            this.chkOcultarDetalhe.SELRANEX.SomenteLeitura = false;
            this.chkOcultarDetalhe.SELRANEX.SomenteNumeros = false;
            this.chkOcultarDetalhe.SELRANEX.Tipo = Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.chkOcultarDetalhe.SELRANEX.Titulo = "Ocultar detalhes";
            this.chkOcultarDetalhe.SELRANEX.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.chkOcultarDetalhe.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.chkOcultarDetalhe.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.chkOcultarDetalhe.Name = "chkOcultarDetalhe";
            this.chkOcultarDetalhe.Size = new System.Drawing.Size(103, 17);
            this.chkOcultarDetalhe.TabIndex = 13;
            this.chkOcultarDetalhe.Text = "Ocultar detalhes";
            this.chkOcultarDetalhe.UseVisualStyleBackColor = true;
            this.chkOcultarDetalhe.CheckedChanged += new System.EventHandler(this.chkOcultarDetalhe_CheckedChanged);
            // 
            // ucConsulta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlGridCentral);
            this.Controls.Add(this.chkOcultarDetalhe);
            this.Controls.Add(this.tspOpcoesConsulta);
            this.Name = "ucConsulta";
            this.Size = new System.Drawing.Size(789, 439);
            ((System.ComponentModel.ISupportInitialize)(this.bdsConsultaThread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsConsulta)).EndInit();
            this.pnlGridCentral.ResumeLayout(false);
            this.pnlCarregarMaisRegistros.ResumeLayout(false);
            this.pnlSelecColunas.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tspOpcoesConsulta.ResumeLayout(false);
            this.tspOpcoesConsulta.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridConsulta)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTipMsg;
        protected System.Windows.Forms.Timer tmrItemSelecionado;

        protected BindingSource bdsConsultaThread;
        protected BindingSource bdsConsulta;

        Panel pnlGridCentral;
        private View.UserControls.Pesquisa.ucAguardeProcesso ucAguardeProcesso;
        private Panel pnlSelecColunas;
        private Panel panel1;
        private Button btnFecharSelecColunas;
        private Market.Base.Forms.Componentes.SELRANEXCheckedListBox.MCheckedListBox lbxSelecColunas;
        private Label lblColunasDisponiveis;
        private ToolStrip tspOpcoesConsulta;
        private ToolStripButton toolStripButtonUnCheck;
        private ToolStripButton toolStripButtonCheck;
        private ToolStripDropDownButton tspPadroes;
        private ToolStripButton tspFooter;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton tspListaColunas;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem ajustarTamanhoPeloConteúdoToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripDropDownButton tspExportar;
        private ToolStripMenuItem tspExportarPDF;
        private ToolStripSplitButton tspImprimir;
        private ToolStripMenuItem tsmRetrato;
        private ToolStripMenuItem tsmPaisagem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem tsmEconomico;
        private ToolStripSeparator toolStripSeparatorLimite;
        private ToolStripLabel toolStripLabelLimite;
        private ToolStripComboBox toolStripComboBoxLimite;
        private Panel pnlCarregarMaisRegistros;
        private Componentes.Button.MButton btnMaisRegistros;
        private Componentes.SELRANEXCheck.MCheckBox chkOcultarDetalhe;
        private ToolStripMenuItem tspExportarCSV;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripMenuItemAplicarLinhasZebradas;
        private Componentes.SELRANEXGrid.MGrid gridConsulta;
    }
}
