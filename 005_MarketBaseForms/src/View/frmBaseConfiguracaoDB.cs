/*
 * Dialog that edits the database server, database name and port. On load it fills the text boxes
 * from the static DBConnection values. Saving writes the boxes back into DBConnection, rebuilds
 * the default connection and tests it with a connect followed by a disconnect. It then copies the
 * values into DBConfig and serialises that object to its XML file. Each stage reports its own
 * error, and the dialog closes afterwards.
 */
using System;
using System.Windows.Forms;
using Market.Base.Forms.Controller;
using Market.Lib.Persistence.XML;
using Market.Base.Forms.Model.Entity;
using Market.Lib.Forms.Functions;

namespace Market.Base.Forms.View
{
	public class frmBaseConfiguracaoDB : frmBase
	{
		public frmBaseConfiguracaoDB()
		{
			InitializeComponent();
			//Controle de tamanho para essa tela
			restaurarTamanhoTela = false;
		}

		private void frmBaseConfiguracaoDB_Load(object sender, EventArgs e)
		{
			// Skipped in the designer so the static connection values are not read at design time.
			if (!DesignMode)
			{
				//carregar dados
				txtServidor.Text = DBConnection.DBServer;
				txtBase.Text = DBConnection.DBDataBase;
				txtPorta.Text = DBConnection.DBPort;
			}
		}

		private void btnCancelar_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void btnGravar_Click(object sender, EventArgs e)
		{
			//Gravar dados na conexão em memória
			DBConnection.DBServer = txtServidor.Text;
			DBConnection.DBDataBase = txtBase.Text;
			DBConnection.DBPort = txtPorta.Text;

			// A failed connection test only shows a message. The new values stay in DBConnection
			// and are still written to the file below.
			try
			{
				//Recriar a conexão padrão
				DBConnection.Value.ResetDefaultConnection();
				//Testar a conexão nova
				DBConnection.Value.DefaultConnection.Connect();
				DBConnection.Value.DefaultConnection.Disconnect();
			}
			catch (Exception Err)
			{
				//Exibir mensagem de erro
				Msg.Erro("Falha ao tentar se conectar com a base de dados.", Err);
			}

			try
			{
				//Gravar valores na memória e persistir no arquivo.
				DBConfig.Value.Server = DBConnection.DBServer;
				DBConfig.Value.Database = DBConnection.DBDataBase;
				DBConfig.Value.Port = DBConnection.DBPort;

				//Persitir no arquivo XML
				XMLSerializer.Serialize(DBConfig.Value, DBConfig.GetFile());
			}
			catch (Exception Erro)
			{
				//Exibir mensagem de erro
				Msg.Erro("Falha ao gravar arquivo de configuração " + DBConfig.GetFile(), Erro.Message, "");
			}

			//Fechar a tela
			Close();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBaseConfiguracaoDB));
            this.txtServidor = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.txtBase = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.txtPorta = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.lblServidor = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnGravar = new Market.Base.Forms.Componentes.Button.MButton();
            this.btnCancelar = new Market.Base.Forms.Componentes.Button.MButton();
            this.SuspendLayout();
            // 
            // txtServidor
            // 
            this.txtServidor.BackColor = System.Drawing.Color.White;
            this.txtServidor.LabelTitulo = null;
            this.txtServidor.Location = new System.Drawing.Point(87, 12);
            this.txtServidor.SELRANEX.AtributoSomenteLeitura = false;
            this.txtServidor.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtServidor.SELRANEX.DesabilitarFocoAutomatico = false;
            this.txtServidor.SELRANEX.DisplayFormat = "###,##0.00";
            this.txtServidor.SELRANEX.Hint = "";
            this.txtServidor.SELRANEX.LabelTitulo = null;
            this.txtServidor.SELRANEX.MaxTextLength = 0;
            this.txtServidor.SELRANEX.Obrigatorio = false;
            this.txtServidor.SELRANEX.PKey = false;
            this.txtServidor.SELRANEX.ProximoControleFocoAutomatico = null;
            this.txtServidor.SELRANEX.SomenteLeitura = false;
            this.txtServidor.SELRANEX.SomenteNumeros = false;
            this.txtServidor.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.txtServidor.SELRANEX.Titulo = "";
            this.txtServidor.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtServidor.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtServidor.Name = "txtServidor";
            this.txtServidor.Size = new System.Drawing.Size(166, 20);
            this.txtServidor.TabIndex = 0;
            // 
            // txtBase
            // 
            this.txtBase.BackColor = System.Drawing.Color.White;
            this.txtBase.LabelTitulo = null;
            this.txtBase.Location = new System.Drawing.Point(87, 38);
            this.txtBase.SELRANEX.AtributoSomenteLeitura = false;
            this.txtBase.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtBase.SELRANEX.DesabilitarFocoAutomatico = false;
            this.txtBase.SELRANEX.DisplayFormat = "###,##0.00";
            this.txtBase.SELRANEX.Hint = "";
            this.txtBase.SELRANEX.LabelTitulo = null;
            this.txtBase.SELRANEX.MaxTextLength = 0;
            this.txtBase.SELRANEX.Obrigatorio = false;
            this.txtBase.SELRANEX.PKey = false;
            this.txtBase.SELRANEX.ProximoControleFocoAutomatico = null;
            this.txtBase.SELRANEX.SomenteLeitura = false;
            this.txtBase.SELRANEX.SomenteNumeros = false;
            this.txtBase.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.txtBase.SELRANEX.Titulo = "";
            this.txtBase.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtBase.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtBase.Name = "txtBase";
            this.txtBase.Size = new System.Drawing.Size(166, 20);
            this.txtBase.TabIndex = 1;
            // 
            // txtPorta
            // 
            this.txtPorta.BackColor = System.Drawing.Color.White;
            this.txtPorta.LabelTitulo = null;
            this.txtPorta.Location = new System.Drawing.Point(87, 64);
            this.txtPorta.SELRANEX.AtributoSomenteLeitura = false;
            this.txtPorta.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPorta.SELRANEX.DesabilitarFocoAutomatico = false;
            this.txtPorta.SELRANEX.DisplayFormat = "###,##0.00";
            this.txtPorta.SELRANEX.Hint = "";
            this.txtPorta.SELRANEX.LabelTitulo = null;
            this.txtPorta.SELRANEX.MaxTextLength = 0;
            this.txtPorta.SELRANEX.Obrigatorio = false;
            this.txtPorta.SELRANEX.PKey = false;
            this.txtPorta.SELRANEX.ProximoControleFocoAutomatico = null;
            this.txtPorta.SELRANEX.SomenteLeitura = false;
            this.txtPorta.SELRANEX.SomenteNumeros = true;
            this.txtPorta.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.txtPorta.SELRANEX.Titulo = "";
            this.txtPorta.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPorta.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPorta.Name = "txtPorta";
            this.txtPorta.Size = new System.Drawing.Size(56, 20);
            this.txtPorta.TabIndex = 2;
            // 
            // lblServidor
            // 
            this.lblServidor.AutoSize = true;
            this.lblServidor.Location = new System.Drawing.Point(35, 16);
            this.lblServidor.Name = "lblServidor";
            this.lblServidor.Size = new System.Drawing.Size(46, 13);
            this.lblServidor.TabIndex = 3;
            this.lblServidor.Text = "Servidor";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Base de dados";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(49, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Porta";
            // 
            // btnGravar
            // 
            this.btnGravar.Image = ((System.Drawing.Image)(resources.GetObject("btnGravar.Image")));
            this.btnGravar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGravar.Location = new System.Drawing.Point(51, 90);
            this.btnGravar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnGravar.SELRANEXButton.ModoReduzido = false;
            this.btnGravar.SELRANEXButton.Selecionado = false;
            this.btnGravar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Gravar;
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnGravar.Size = new System.Drawing.Size(98, 27);
            this.btnGravar.TabIndex = 3;
            this.btnGravar.Text = "Gravar";
            this.btnGravar.UseVisualStyleBackColor = true;
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelar.Location = new System.Drawing.Point(155, 90);
            this.btnCancelar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnCancelar.SELRANEXButton.ModoReduzido = false;
            this.btnCancelar.SELRANEXButton.Selecionado = false;
            this.btnCancelar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Cancelar;
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnCancelar.Size = new System.Drawing.Size(98, 27);
            this.btnCancelar.TabIndex = 4;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // frmBaseConfiguracaoDB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(259, 126);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnGravar);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblServidor);
            this.Controls.Add(this.txtPorta);
            this.Controls.Add(this.txtBase);
            this.Controls.Add(this.txtServidor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmBaseConfiguracaoDB";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configurações de acesso a BD";
            this.Load += new System.EventHandler(this.frmBaseConfiguracaoDB_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#region VARS/PROPS


		private Componentes.SELRANEX.MTextBox txtServidor;
		private Componentes.SELRANEX.MTextBox txtBase;
		private Componentes.SELRANEX.MTextBox txtPorta;
		private Label lblServidor;
		private Label label2;
		private Label label3;
		private Componentes.Button.MButton btnGravar;
		private Componentes.Button.MButton btnCancelar;

        private System.ComponentModel.IContainer components;
        #endregion
    }
}
