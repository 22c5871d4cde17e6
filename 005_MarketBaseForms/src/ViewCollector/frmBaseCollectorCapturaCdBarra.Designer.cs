using System.Windows.Forms;

namespace Market.Base.Forms.ViewCollector
{
    partial class frmBaseCollectorCapturaCdBarra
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

        #region InitializeComponent

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBaseCollectorCapturaCdBarra));
            this.lblTituloInferior = new System.Windows.Forms.Label();
            this.txtCodBarra = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.btnConfirma = new Market.Base.Forms.Componentes.Button.MButton();
            this.lblTituloSuperior = new System.Windows.Forms.Label();
            this.tmrAposIniciar = new System.Windows.Forms.Timer(this.components);
            this.pnlRodape = new System.Windows.Forms.Panel();
            this.btnVoltar = new Market.Base.Forms.Componentes.Button.MButton();
            this.pnlRodape.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTituloInferior
            // 
            this.lblTituloInferior.AutoSize = true;
            this.lblTituloInferior.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloInferior.Location = new System.Drawing.Point(8, 107);
            this.lblTituloInferior.Name = "lblTituloInferior";
            this.lblTituloInferior.Size = new System.Drawing.Size(28, 17);
            this.lblTituloInferior.TabIndex = 0;
            this.lblTituloInferior.Text = "XX";
            // 
            // txtCodBarra
            // 
            this.txtCodBarra.BackColor = System.Drawing.Color.White;
            this.txtCodBarra.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodBarra.LabelTitulo = null;
            this.txtCodBarra.Location = new System.Drawing.Point(8, 131);
            this.txtCodBarra.SELRANEX.AtributoSomenteLeitura = false;
            this.txtCodBarra.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCodBarra.SELRANEX.DesabilitarFocoAutomatico = true;
            this.txtCodBarra.SELRANEX.DisplayFormat = "###,##0.00";
            this.txtCodBarra.SELRANEX.Hint = "";
            this.txtCodBarra.SELRANEX.LabelTitulo = null;
            this.txtCodBarra.SELRANEX.MaxTextLength = 14;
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
            this.txtCodBarra.Name = "txtCodBarra";
            this.txtCodBarra.Size = new System.Drawing.Size(179, 26);
            this.txtCodBarra.TabIndex = 0;
            this.txtCodBarra.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCodBarra.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodBarra_KeyDown);
            // 
            // btnConfirma
            // 
            this.btnConfirma.Image = ((System.Drawing.Image)(resources.GetObject("btnConfirma.Image")));
            this.btnConfirma.Location = new System.Drawing.Point(193, 130);
            this.btnConfirma.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnConfirma.SELRANEXButton.ModoReduzido = true;
            this.btnConfirma.SELRANEXButton.Selecionado = false;
            this.btnConfirma.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            this.btnConfirma.Name = "btnConfirma";
            this.btnConfirma.Size = new System.Drawing.Size(32, 27);
            this.btnConfirma.TabIndex = 1;
            this.btnConfirma.UseVisualStyleBackColor = true;
            this.btnConfirma.Click += new System.EventHandler(this.btnConfirma_Click);
            // 
            // lblTituloSuperior
            // 
            this.lblTituloSuperior.AutoSize = true;
            this.lblTituloSuperior.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloSuperior.Location = new System.Drawing.Point(8, 85);
            this.lblTituloSuperior.Name = "lblTituloSuperior";
            this.lblTituloSuperior.Size = new System.Drawing.Size(172, 19);
            this.lblTituloSuperior.TabIndex = 3;
            this.lblTituloSuperior.Text = "Capture o código do";
            // 
            // tmrAposIniciar
            // 
            this.tmrAposIniciar.Interval = 50;
            this.tmrAposIniciar.Tick += new System.EventHandler(this.tmrAposIniciar_Tick);
            // 
            // pnlRodape
            // 
            this.pnlRodape.Controls.Add(this.btnVoltar);
            this.pnlRodape.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlRodape.Location = new System.Drawing.Point(0, 250);
            this.pnlRodape.Name = "pnlRodape";
            this.pnlRodape.Size = new System.Drawing.Size(239, 30);
            this.pnlRodape.TabIndex = 4;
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
            this.btnVoltar.TabIndex = 3;
            this.btnVoltar.UseVisualStyleBackColor = true;
            this.btnVoltar.Click += new System.EventHandler(this.btnVoltar_Click);
            // 
            // frmBaseCollectorCapturaCdBarra
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Controls.Add(this.pnlRodape);
            this.Controls.Add(this.lblTituloSuperior);
            this.Controls.Add(this.btnConfirma);
            this.Controls.Add(this.txtCodBarra);
            this.Controls.Add(this.lblTituloInferior);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmBaseCollectorCapturaCdBarra";
            this.Text = "frmBaseCollectorCapturaCdBarra";
            this.Activated += new System.EventHandler(this.frmBaseCollectorCapturaCdBarra_Activated);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBaseCollectorCapturaCdBarra_KeyDown);
            this.pnlRodape.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Label lblTituloInferior;
        public Componentes.SELRANEX.MTextBox txtCodBarra;
        public Componentes.Button.MButton btnConfirma;
        public System.Windows.Forms.Label lblTituloSuperior;
        private System.Windows.Forms.Timer tmrAposIniciar;
        public Componentes.Button.MButton btnVoltar;
        public System.Windows.Forms.Panel pnlRodape;
        #endregion
    }
}
