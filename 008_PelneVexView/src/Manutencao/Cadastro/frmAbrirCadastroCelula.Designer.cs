namespace PelneVex.View.Manutencao.Cadastro
{
    partial class frmAbrirCadastroCelula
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbrirCadastroCelula));
            this.label1 = new System.Windows.Forms.Label();
            this.txtRua = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.labelR = new System.Windows.Forms.Label();
            this.rdbEsquerda = new System.Windows.Forms.RadioButton();
            this.rdbDireita = new System.Windows.Forms.RadioButton();
            this.labelCo = new System.Windows.Forms.Label();
            this.txtColuna = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.labelL = new System.Windows.Forms.Label();
            this.labelNi = new System.Windows.Forms.Label();
            this.txtNivel = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.btnNovo = new Market.Base.Forms.Componentes.Button.MButton();
            this.SuspendLayout();
            // 
            // lblTituloInferior
            // 
            this.lblTituloInferior.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblTituloInferior.Location = new System.Drawing.Point(6, 15);
            this.lblTituloInferior.Size = new System.Drawing.Size(114, 19);
            this.lblTituloInferior.Text = "Para alterar:";
            // 
            // txtCodBarra
            // 
            this.txtCodBarra.Location = new System.Drawing.Point(6, 62);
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
            // 
            // btnConfirma
            // 
            this.btnConfirma.Location = new System.Drawing.Point(194, 61);
            this.btnConfirma.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnConfirma.SELRANEXButton.ModoReduzido = true;
            this.btnConfirma.SELRANEXButton.Selecionado = false;
            this.btnConfirma.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            // 
            // lblTituloSuperior
            // 
            this.lblTituloSuperior.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloSuperior.Location = new System.Drawing.Point(6, 40);
            this.lblTituloSuperior.Size = new System.Drawing.Size(182, 14);
            this.lblTituloSuperior.Text = "Capture o código da CÉLULA";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label1.Location = new System.Drawing.Point(6, 96);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 18);
            this.label1.TabIndex = 4;
            this.label1.Text = "Para incluir:";
            // 
            // txtRua
            // 
            this.txtRua.BackColor = System.Drawing.Color.White;
            this.txtRua.LabelTitulo = null;
            this.txtRua.Location = new System.Drawing.Point(59, 119);
            this.txtRua.SELRANEX.AtributoSomenteLeitura = false;
            this.txtRua.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtRua.SELRANEX.DesabilitarFocoAutomatico = false;
            this.txtRua.SELRANEX.DisplayFormat = "###,##0.00";
            this.txtRua.SELRANEX.Hint = "";
            this.txtRua.SELRANEX.LabelTitulo = null;
            this.txtRua.SELRANEX.MaxTextLength = 5;
            this.txtRua.SELRANEX.Obrigatorio = false;
            this.txtRua.SELRANEX.PKey = false;
            this.txtRua.SELRANEX.ProximoControleFocoAutomatico = null;
            this.txtRua.SELRANEX.SomenteLeitura = false;
            this.txtRua.SELRANEX.SomenteNumeros = true;
            this.txtRua.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Numerico;
            this.txtRua.SELRANEX.Titulo = "";
            this.txtRua.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtRua.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtRua.Name = "txtRua";
            this.txtRua.Size = new System.Drawing.Size(65, 20);
            this.txtRua.TabIndex = 2;
            this.txtRua.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelR
            // 
            this.labelR.AutoSize = true;
            this.labelR.Location = new System.Drawing.Point(29, 122);
            this.labelR.Name = "labelR";
            this.labelR.Size = new System.Drawing.Size(27, 13);
            this.labelR.TabIndex = 8;
            this.labelR.Text = "Rua";
            this.labelR.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rdbEsquerda
            // 
            this.rdbEsquerda.AutoSize = true;
            this.rdbEsquerda.Checked = true;
            this.rdbEsquerda.Location = new System.Drawing.Point(59, 145);
            this.rdbEsquerda.Name = "rdbEsquerda";
            this.rdbEsquerda.Size = new System.Drawing.Size(70, 17);
            this.rdbEsquerda.TabIndex = 3;
            this.rdbEsquerda.TabStop = true;
            this.rdbEsquerda.Text = "Esquerda";
            this.rdbEsquerda.UseVisualStyleBackColor = true;
            // 
            // rdbDireita
            // 
            this.rdbDireita.AutoSize = true;
            this.rdbDireita.Location = new System.Drawing.Point(135, 145);
            this.rdbDireita.Name = "rdbDireita";
            this.rdbDireita.Size = new System.Drawing.Size(55, 17);
            this.rdbDireita.TabIndex = 4;
            this.rdbDireita.Text = "Direita";
            this.rdbDireita.UseVisualStyleBackColor = true;
            // 
            // labelCo
            // 
            this.labelCo.AutoSize = true;
            this.labelCo.Location = new System.Drawing.Point(16, 171);
            this.labelCo.Name = "labelCo";
            this.labelCo.Size = new System.Drawing.Size(40, 13);
            this.labelCo.TabIndex = 10;
            this.labelCo.Text = "Coluna";
            this.labelCo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtColuna
            // 
            this.txtColuna.BackColor = System.Drawing.Color.White;
            this.txtColuna.LabelTitulo = null;
            this.txtColuna.Location = new System.Drawing.Point(59, 168);
            this.txtColuna.SELRANEX.AtributoSomenteLeitura = false;
            this.txtColuna.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtColuna.SELRANEX.DesabilitarFocoAutomatico = false;
            this.txtColuna.SELRANEX.DisplayFormat = "###,##0.00";
            this.txtColuna.SELRANEX.Hint = "";
            this.txtColuna.SELRANEX.LabelTitulo = null;
            this.txtColuna.SELRANEX.MaxTextLength = 5;
            this.txtColuna.SELRANEX.Obrigatorio = false;
            this.txtColuna.SELRANEX.PKey = false;
            this.txtColuna.SELRANEX.ProximoControleFocoAutomatico = null;
            this.txtColuna.SELRANEX.SomenteLeitura = false;
            this.txtColuna.SELRANEX.SomenteNumeros = true;
            this.txtColuna.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Numerico;
            this.txtColuna.SELRANEX.Titulo = "";
            this.txtColuna.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtColuna.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtColuna.Name = "txtColuna";
            this.txtColuna.Size = new System.Drawing.Size(65, 20);
            this.txtColuna.TabIndex = 5;
            this.txtColuna.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelL
            // 
            this.labelL.AutoSize = true;
            this.labelL.Location = new System.Drawing.Point(26, 147);
            this.labelL.Name = "labelL";
            this.labelL.Size = new System.Drawing.Size(31, 13);
            this.labelL.TabIndex = 11;
            this.labelL.Text = "Lado";
            // 
            // labelNi
            // 
            this.labelNi.AutoSize = true;
            this.labelNi.Location = new System.Drawing.Point(23, 197);
            this.labelNi.Name = "labelNi";
            this.labelNi.Size = new System.Drawing.Size(33, 13);
            this.labelNi.TabIndex = 13;
            this.labelNi.Text = "Nível";
            this.labelNi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNivel
            // 
            this.txtNivel.BackColor = System.Drawing.Color.White;
            this.txtNivel.LabelTitulo = null;
            this.txtNivel.Location = new System.Drawing.Point(59, 194);
            this.txtNivel.SELRANEX.AtributoSomenteLeitura = false;
            this.txtNivel.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNivel.SELRANEX.DesabilitarFocoAutomatico = false;
            this.txtNivel.SELRANEX.DisplayFormat = "###,##0.00";
            this.txtNivel.SELRANEX.Hint = "";
            this.txtNivel.SELRANEX.LabelTitulo = null;
            this.txtNivel.SELRANEX.MaxTextLength = 5;
            this.txtNivel.SELRANEX.Obrigatorio = false;
            this.txtNivel.SELRANEX.PKey = false;
            this.txtNivel.SELRANEX.ProximoControleFocoAutomatico = null;
            this.txtNivel.SELRANEX.SomenteLeitura = false;
            this.txtNivel.SELRANEX.SomenteNumeros = true;
            this.txtNivel.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Numerico;
            this.txtNivel.SELRANEX.Titulo = "";
            this.txtNivel.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtNivel.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtNivel.Name = "txtNivel";
            this.txtNivel.Size = new System.Drawing.Size(65, 20);
            this.txtNivel.TabIndex = 6;
            this.txtNivel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnNovo
            // 
            this.btnNovo.Image = ((System.Drawing.Image)(resources.GetObject("btnNovo.Image")));
            this.btnNovo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNovo.Location = new System.Drawing.Point(135, 220);
            this.btnNovo.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnNovo.SELRANEXButton.ModoReduzido = false;
            this.btnNovo.SELRANEXButton.Selecionado = false;
            this.btnNovo.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Gravar;
            this.btnNovo.Name = "btnNovo";
            this.btnNovo.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnNovo.Size = new System.Drawing.Size(88, 27);
            this.btnNovo.TabIndex = 7;
            this.btnNovo.Text = "Gravar";
            this.btnNovo.UseVisualStyleBackColor = true;
            this.btnNovo.Click += new System.EventHandler(this.btnNovo_Click);
            // 
            // frmAbrirCadastroCelula
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Controls.Add(this.btnNovo);
            this.Controls.Add(this.labelNi);
            this.Controls.Add(this.txtNivel);
            this.Controls.Add(this.labelL);
            this.Controls.Add(this.labelCo);
            this.Controls.Add(this.txtColuna);
            this.Controls.Add(this.labelR);
            this.Controls.Add(this.rdbDireita);
            this.Controls.Add(this.rdbEsquerda);
            this.Controls.Add(this.txtRua);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAbrirCadastroCelula";
            this.Text = "Cadastro célula";
            this.Controls.SetChildIndex(this.lblTituloInferior, 0);
            this.Controls.SetChildIndex(this.txtCodBarra, 0);
            this.Controls.SetChildIndex(this.btnConfirma, 0);
            this.Controls.SetChildIndex(this.lblTituloSuperior, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.txtRua, 0);
            this.Controls.SetChildIndex(this.rdbEsquerda, 0);
            this.Controls.SetChildIndex(this.rdbDireita, 0);
            this.Controls.SetChildIndex(this.labelR, 0);
            this.Controls.SetChildIndex(this.txtColuna, 0);
            this.Controls.SetChildIndex(this.labelCo, 0);
            this.Controls.SetChildIndex(this.labelL, 0);
            this.Controls.SetChildIndex(this.txtNivel, 0);
            this.Controls.SetChildIndex(this.labelNi, 0);
            this.Controls.SetChildIndex(this.btnNovo, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox txtRua;
        private System.Windows.Forms.Label labelR;
        private System.Windows.Forms.RadioButton rdbEsquerda;
        private System.Windows.Forms.RadioButton rdbDireita;
        private System.Windows.Forms.Label labelCo;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox txtColuna;
        private System.Windows.Forms.Label labelL;
        private System.Windows.Forms.Label labelNi;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox txtNivel;
        private Market.Base.Forms.Componentes.Button.MButton btnNovo;
    }
}
