using System.Drawing;
using System.Windows.Forms;
using Market.Base.Forms.Componentes.SELRANEX.Repository;

namespace Market.Base.Forms.ViewCollector
{
    partial class frmBaseCollectorLogin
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBaseCollectorLogin));
            this.chkLembrar = new Market.Base.Forms.Componentes.SELRANEXCheck.MCheckBox();
            this.txtSenha = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.lblSenha = new System.Windows.Forms.Label();
            this.txtLogin = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.lblLogin = new System.Windows.Forms.Label();
            this.btnEntrar = new Market.Base.Forms.Componentes.Button.MButton();
            this.btnConfiguracao = new Market.Base.Forms.Componentes.Button.MButton();
            this.pnlTopo = new System.Windows.Forms.Panel();
            this.lblBase = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblVersao = new System.Windows.Forms.Label();
            this.pnlRodape = new System.Windows.Forms.Panel();
            this.btnAtualizar = new Market.Base.Forms.Componentes.Button.MButton();
            this.btnSair = new Market.Base.Forms.Componentes.Button.MButton();
            this.pnlTopo.SuspendLayout();
            this.pnlRodape.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkLembrar
            // 
            this.chkLembrar.AutoSize = true;
            this.chkLembrar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkLembrar.Location = new System.Drawing.Point(58, 143);
            this.chkLembrar.SELRANEX.AtributoSomenteLeitura = false;
            this.chkLembrar.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.chkLembrar.SELRANEX.Date = null;
            this.chkLembrar.SELRANEX.DesabilitarFocoAutomatico = false;
            this.chkLembrar.SELRANEX.DisplayFormat = "";
            this.chkLembrar.SELRANEX.Hint = "";
            this.chkLembrar.SELRANEX.LabelTitulo = null;
            this.chkLembrar.SELRANEX.MaxTextLength = 0;
            this.chkLembrar.SELRANEX.Obrigatorio = false;
            this.chkLembrar.SELRANEX.PKey = false;
            this.chkLembrar.SELRANEX.ProximoControleFocoAutomatico = null;
            this.chkLembrar.SELRANEX.SomenteLeitura = false;
            this.chkLembrar.SELRANEX.SomenteNumeros = false;
            this.chkLembrar.SELRANEX.Tipo = MRepository.TipoDado.Texto;
            this.chkLembrar.SELRANEX.Titulo = "Lembrar meu usuário";
            this.chkLembrar.SELRANEX.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.chkLembrar.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.chkLembrar.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.chkLembrar.Name = "chkLembrar";
            this.chkLembrar.Size = new System.Drawing.Size(153, 20);
            this.chkLembrar.TabIndex = 2;
            this.chkLembrar.Text = "Lembrar meu usuário";
            this.chkLembrar.UseVisualStyleBackColor = true;
            // 
            // txtSenha
            // 
            this.txtSenha.BackColor = System.Drawing.Color.White;
            this.txtSenha.LabelTitulo = null;
            this.txtSenha.Location = new System.Drawing.Point(58, 116);
            this.txtSenha.SELRANEX.AtributoSomenteLeitura = false;
            this.txtSenha.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSenha.SELRANEX.DesabilitarFocoAutomatico = false;
            this.txtSenha.SELRANEX.DisplayFormat = "###,##0.00";
            this.txtSenha.SELRANEX.Hint = "";
            this.txtSenha.SELRANEX.LabelTitulo = null;
            this.txtSenha.SELRANEX.MaxTextLength = 32767;
            this.txtSenha.SELRANEX.Obrigatorio = false;
            this.txtSenha.SELRANEX.PKey = false;
            this.txtSenha.SELRANEX.ProximoControleFocoAutomatico = null;
            this.txtSenha.SELRANEX.SomenteLeitura = false;
            this.txtSenha.SELRANEX.SomenteNumeros = false;
            this.txtSenha.SELRANEX.Tipo = MRepository.TipoDado.Texto;
            this.txtSenha.SELRANEX.Titulo = "";
            this.txtSenha.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtSenha.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtSenha.Name = "txtSenha";
            this.txtSenha.PasswordChar = '*';
            this.txtSenha.Size = new System.Drawing.Size(158, 20);
            this.txtSenha.TabIndex = 1;
            // 
            // lblSenha
            // 
            this.lblSenha.AutoSize = true;
            this.lblSenha.Location = new System.Drawing.Point(17, 119);
            this.lblSenha.Name = "lblSenha";
            this.lblSenha.Size = new System.Drawing.Size(38, 13);
            this.lblSenha.TabIndex = 15;
            this.lblSenha.Text = "Senha";
            this.lblSenha.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtLogin
            // 
            this.txtLogin.BackColor = System.Drawing.Color.White;
            this.txtLogin.LabelTitulo = null;
            this.txtLogin.Location = new System.Drawing.Point(58, 89);
            this.txtLogin.SELRANEX.AtributoSomenteLeitura = false;
            this.txtLogin.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLogin.SELRANEX.DesabilitarFocoAutomatico = false;
            this.txtLogin.SELRANEX.DisplayFormat = "###,##0.00";
            this.txtLogin.SELRANEX.Hint = "";
            this.txtLogin.SELRANEX.LabelTitulo = null;
            this.txtLogin.SELRANEX.MaxTextLength = 32767;
            this.txtLogin.SELRANEX.Obrigatorio = false;
            this.txtLogin.SELRANEX.PKey = false;
            this.txtLogin.SELRANEX.ProximoControleFocoAutomatico = null;
            this.txtLogin.SELRANEX.SomenteLeitura = false;
            this.txtLogin.SELRANEX.SomenteNumeros = false;
            this.txtLogin.SELRANEX.Tipo = MRepository.TipoDado.Texto;
            this.txtLogin.SELRANEX.Titulo = "";
            this.txtLogin.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtLogin.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.Size = new System.Drawing.Size(158, 20);
            this.txtLogin.TabIndex = 0;
            // 
            // lblLogin
            // 
            this.lblLogin.AutoSize = true;
            this.lblLogin.Location = new System.Drawing.Point(12, 92);
            this.lblLogin.Name = "lblLogin";
            this.lblLogin.Size = new System.Drawing.Size(43, 13);
            this.lblLogin.TabIndex = 14;
            this.lblLogin.Text = "Usuário";
            this.lblLogin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnEntrar
            // 
            this.btnEntrar.Image = ((System.Drawing.Image)(resources.GetObject("btnEntrar.Image")));
            this.btnEntrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEntrar.Location = new System.Drawing.Point(58, 169);
            this.btnEntrar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnEntrar.SELRANEXButton.ModoReduzido = false;
            this.btnEntrar.SELRANEXButton.Selecionado = false;
            this.btnEntrar.SELRANEXButton.Tipo = Componentes.Button.Repository.RepositoryMButton.TipoBtn.Entrar;
            this.btnEntrar.Name = "btnEntrar";
            this.btnEntrar.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnEntrar.Size = new System.Drawing.Size(158, 27);
            this.btnEntrar.TabIndex = 3;
            this.btnEntrar.Text = "Entrar";
            this.btnEntrar.UseVisualStyleBackColor = true;
            this.btnEntrar.Click += new System.EventHandler(this.btnEntrar_Click);
            // 
            // btnConfiguracao
            // 
            this.btnConfiguracao.Image = ((System.Drawing.Image)(resources.GetObject("btnConfiguracao.Image")));
            this.btnConfiguracao.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfiguracao.Location = new System.Drawing.Point(58, 199);
            this.btnConfiguracao.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnConfiguracao.SELRANEXButton.ModoReduzido = false;
            this.btnConfiguracao.SELRANEXButton.Selecionado = false;
            this.btnConfiguracao.SELRANEXButton.Tipo = Componentes.Button.Repository.RepositoryMButton.TipoBtn.Processar;
            this.btnConfiguracao.Name = "btnConfiguracao";
            this.btnConfiguracao.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnConfiguracao.Size = new System.Drawing.Size(158, 27);
            this.btnConfiguracao.TabIndex = 5;
            this.btnConfiguracao.Text = "Configurações";
            this.btnConfiguracao.UseVisualStyleBackColor = true;
            this.btnConfiguracao.Click += new System.EventHandler(this.btnConfiguracao_Click);
            // 
            // pnlTopo
            // 
            this.pnlTopo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlTopo.Controls.Add(this.lblBase);
            this.pnlTopo.Controls.Add(this.label1);
            this.pnlTopo.Controls.Add(this.lblVersao);
            this.pnlTopo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopo.Location = new System.Drawing.Point(0, 0);
            this.pnlTopo.Name = "pnlTopo";
            this.pnlTopo.Size = new System.Drawing.Size(239, 67);
            this.pnlTopo.TabIndex = 20;
            // 
            // lblBase
            // 
            this.lblBase.AutoSize = true;
            this.lblBase.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblBase.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBase.ForeColor = System.Drawing.Color.Black;
            this.lblBase.Location = new System.Drawing.Point(6, 49);
            this.lblBase.Name = "lblBase";
            this.lblBase.Size = new System.Drawing.Size(165, 13);
            this.lblBase.TabIndex = 22;
            this.lblBase.Text = "Base: 192.168.60.3/base_dados";
            this.lblBase.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(6, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 19);
            this.label1.TabIndex = 21;
            this.label1.Text = "Market WMS-C";
            // 
            // lblVersao
            // 
            this.lblVersao.AutoSize = true;
            this.lblVersao.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblVersao.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersao.ForeColor = System.Drawing.Color.Black;
            this.lblVersao.Location = new System.Drawing.Point(6, 32);
            this.lblVersao.Name = "lblVersao";
            this.lblVersao.Size = new System.Drawing.Size(119, 13);
            this.lblVersao.TabIndex = 20;
            this.lblVersao.Text = "Versão: 15.06.10.3652";
            this.lblVersao.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pnlRodape
            // 
            this.pnlRodape.Controls.Add(this.btnAtualizar);
            this.pnlRodape.Controls.Add(this.btnSair);
            this.pnlRodape.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlRodape.Location = new System.Drawing.Point(0, 250);
            this.pnlRodape.Name = "pnlRodape";
            this.pnlRodape.Size = new System.Drawing.Size(239, 30);
            this.pnlRodape.TabIndex = 21;
            // 
            // btnAtualizar
            // 
            this.btnAtualizar.Image = ((System.Drawing.Image)(resources.GetObject("btnAtualizar.Image")));
            this.btnAtualizar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAtualizar.Location = new System.Drawing.Point(125, 1);
            this.btnAtualizar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnAtualizar.SELRANEXButton.ModoReduzido = false;
            this.btnAtualizar.SELRANEXButton.Selecionado = false;
            this.btnAtualizar.SELRANEXButton.Tipo = Componentes.Button.Repository.RepositoryMButton.TipoBtn.Atualizar;
            this.btnAtualizar.Name = "btnAtualizar";
            this.btnAtualizar.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnAtualizar.Size = new System.Drawing.Size(102, 27);
            this.btnAtualizar.TabIndex = 21;
            this.btnAtualizar.Text = "Atualizar";
            this.btnAtualizar.UseVisualStyleBackColor = true;
            this.btnAtualizar.Click += new System.EventHandler(this.btnAtualizar_Click);
            // 
            // btnSair
            // 
            this.btnSair.Image = ((System.Drawing.Image)(resources.GetObject("btnSair.Image")));
            this.btnSair.Location = new System.Drawing.Point(7, 1);
            this.btnSair.SELRANEXButton.DesabilitaAutomatico = false;
            this.btnSair.SELRANEXButton.ModoReduzido = true;
            this.btnSair.SELRANEXButton.Selecionado = false;
            this.btnSair.SELRANEXButton.Tipo = Componentes.Button.Repository.RepositoryMButton.TipoBtn.Voltar;
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(32, 27);
            this.btnSair.TabIndex = 20;
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // frmBaseCollectorLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Controls.Add(this.pnlRodape);
            this.Controls.Add(this.pnlTopo);
            this.Controls.Add(this.btnConfiguracao);
            this.Controls.Add(this.lblSenha);
            this.Controls.Add(this.lblLogin);
            this.Controls.Add(this.chkLembrar);
            this.Controls.Add(this.txtSenha);
            this.Controls.Add(this.txtLogin);
            this.Controls.Add(this.btnEntrar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmBaseCollectorLogin";
            this.Text = "Informe seu usuário";
            this.Activated += new System.EventHandler(this.frmBaseCollectorLogin_Activated);
            this.Load += new System.EventHandler(this.frmBaseCollectorLogin_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBaseCollectorLogin_KeyDown);
            this.pnlTopo.ResumeLayout(false);
            this.pnlTopo.PerformLayout();
            this.pnlRodape.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected Componentes.SELRANEXCheck.MCheckBox chkLembrar;
        protected Componentes.SELRANEX.MTextBox txtSenha;
        protected Componentes.SELRANEX.MTextBox txtLogin;
        protected Componentes.Button.MButton btnEntrar;
        protected Label lblSenha;
        protected Label lblLogin;
        protected Componentes.Button.MButton btnConfiguracao;
        private Panel pnlTopo;
        protected Label lblBase;
        private Label label1;
        protected System.Windows.Forms.Label lblVersao;
        private Panel pnlRodape;
        protected Componentes.Button.MButton btnAtualizar;
        protected Componentes.Button.MButton btnSair;
    }
}
