/*
 * Base search screen whose detail tabs sit in the lower panel of a split container. The details
 * follow the selected row. Each tab's Tag records the row it was last loaded for, and
 * linhaConsultaDetalhe records the last row loaded on any tab. The detail query is skipped when
 * both match the current row. Closing sets encerrandoConsulta, which stops further detail loads.
 * The active tab and the splitter height are saved with the form state and restored when the form
 * reopens.
 */
using System;
using System.Windows.Forms;

namespace Market.Base.Forms.View
{
	public class frmBaseConsultaMestreDetalhe : frmBaseConsulta
	{
		#region Variáveis
		private string tabDetalheSelecionado = string.Empty;
		/// <summary>
		/// -1 means no row has been loaded since the last search, so the next check always reloads.
		/// </summary>
		private int linhaConsultaDetalhe = -1;
		//Localização do Slipt Container ocultando e  mostrando   os detalhes
		private int splitterDistance = 0;

        private System.ComponentModel.IContainer components;
		#endregion

		#region Eventos

		public frmBaseConsultaMestreDetalhe()
		{
			InitializeComponent();
		}
        #endregion

        #region Métodos de controle do form da consulta
        protected override void depoisDeIniciarConsulta()
        {
            base.depoisDeIniciarConsulta();

            iniciarDetalhes();

            foreach (TabPage oTabPage in tbcDetalhe.TabPages)
            {
                oTabPage.Enter += TabInicial_Enter;
            }
        }

        protected virtual void iniciarDetalhes()
		{

		}

		protected virtual void consultarDetalhe(int Index)
		{

		}

		/// <summary>
		/// Example: row 3 is loaded on tab 0, so the Tag is 3. Tab 1 has a null Tag, so it loads.
		/// Returning to tab 0 finds Tag 3 and the last row 3, so nothing is queried. Selecting row
		/// 5 makes both differ, which forces a reload. Passing true skips this check.
		/// </summary>
		protected void consultarDetalhe(bool sempreAtualizarConsulta = false)
		{
			if (encerrandoConsulta)
				return;

			if (ItemSelecionado && !OcultarDetalhes)
			{
				if (!sempreAtualizarConsulta && tbcDetalhe.SelectedTab.Tag != null)
					if (detalheAtualizado())
						return;

				linhaConsultaDetalhe = GetNrLinhaSelecionada();
				tbcDetalhe.SelectedTab.Tag = linhaConsultaDetalhe;
				consultarDetalhe(tbcDetalhe.SelectedIndex);
			}
		}

		private bool detalheAtualizado()
		{
			// Nothing selected or details hidden counts as up to date, so no query runs.
			if (!ItemSelecionado || OcultarDetalhes)
				return true;

			return GetNrLinhaSelecionada() == linhaConsultaDetalhe && tbcDetalhe.SelectedTab.Tag != null && GetNrLinhaSelecionada() == (int)tbcDetalhe.SelectedTab.Tag;
		}

		protected virtual void encerrarDetalhes()
		{

		}

		protected virtual void limparDetalhes()
		{

		}

		private void confereSituacaoDetalhes()
		{
			// The panel collapses when the hide option is not offered or the user hid the details.
			// It reloads only when shown.
			splitContainer.Panel2Collapsed = !ucConsulta.VisivelOcultarDetalhes || OcultarDetalhes;
			if (!splitContainer.Panel2Collapsed)
				consultarDetalhe(false);
		}

		protected override void ocultarDetalheAlterado()
		{
			confereSituacaoDetalhes();
		}

		protected override bool getVisivelOcultarDetalhes()
		{
			//A pesquisa rápida habilita essa opção
			return true;
		}
		#endregion

		#region Eventos dos Componentes
		void TabInicial_Enter(object sender, EventArgs e)
		{
			consultarDetalhe(false);
		}

		protected override void antesDeConsultar()
		{
			base.antesDeConsultar();
			//Resetar o controle da última linha consultada
			linhaConsultaDetalhe = -1;
		}

		/// <summary>
		/// Foco para novo registro.
		/// </summary>
		protected override void depoisDeFocarItem()
		{
			base.depoisDeFocarItem();
			consultarDetalhe(false);
		}

		protected override void depoisDeConsultar()
		{
			base.depoisDeConsultar();
			if (getTotalLinhas() == 0)
				limparDetalhes();
		}

		protected override void depoisDeLimparConsulta()
		{
			limparDetalhes();
		}

		private void frmBaseConsultaDetalhe_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Set before encerrarDetalhes so any tab Enter or focus event during closing returns
			// early.
			encerrandoConsulta = true;
			encerrarDetalhes();
		}
		#endregion

		#region Métodos de persistência da tela
		protected override void restaurarEstadoForm()
		{
			//restaurar após o estado dos objetos em memória
			base.restaurarEstadoForm();

			// Ignores a stored index that no longer matches an existing tab.
			if (EstadoForm.DetalheAtivo != -1 && EstadoForm.DetalheAtivo < tbcDetalhe.TabPages.Count)
				tbcDetalhe.SelectedIndex = EstadoForm.DetalheAtivo;
		}

		protected override void salvarEstadoForm()
		{
			// Saved only in the Normal window state, and the splitter height only while the
			// details are visible. This keeps a maximised or collapsed layout from being stored.
			if (WindowState == FormWindowState.Normal)
			{
				//Salvar a ultima resolução usada
				if (!ucConsulta.OcultarDetalhes)
					EstadoForm.AlturaDetalhes = splitContainer.SplitterDistance;
				EstadoForm.DetalheAtivo = tbcDetalhe.SelectedIndex;
			}

			//Salva o controles no estado antes da troca
			base.salvarEstadoForm();
		}

		protected override void depoisDeAbrirConsulta()
		{
			base.depoisDeAbrirConsulta();

			//Redimensionar splitter
			if (EstadoForm.AlturaDetalhes > 0)
				splitContainer.SplitterDistance = EstadoForm.AlturaDetalhes;

			if (!detalheAtualizado())
				consultarDetalhe(false);
		}
		#endregion

		#region Métodos automáticos do componente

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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBaseConsultaMestreDetalhe));
            this.tbcDetalhe = new System.Windows.Forms.TabControl();
            this.TabInicial = new System.Windows.Forms.TabPage();
            this.pnlFotter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.tbcDetalhe.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFotter
            // 
            this.pnlFotter.Location = new System.Drawing.Point(0, 383);
            // 
            // btnAjuda
            // 
            this.btnAjuda.SELRANEXButton.DesabilitaAutomatico = false;
            this.btnAjuda.SELRANEXButton.ModoReduzido = true;
            this.btnAjuda.SELRANEXButton.Selecionado = false;
            this.btnAjuda.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Ajuda;
            // 
            // splitContainer
            // 
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer.Panel1MinSize = 100;
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.tbcDetalhe);
            this.splitContainer.Panel2Collapsed = false;
            this.splitContainer.Panel2MinSize = 100;
            this.splitContainer.Size = new System.Drawing.Size(623, 284);
            this.splitContainer.SplitterDistance = 113;
            this.splitContainer.SplitterWidth = 6;
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(531, 3);
            this.btnSair.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnSair.SELRANEXButton.ModoReduzido = false;
            this.btnSair.SELRANEXButton.Selecionado = false;
            this.btnSair.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Sair;
            // 
            // btnConfirmar
            // 
            this.btnConfirmar.Location = new System.Drawing.Point(430, 3);
            this.btnConfirmar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnConfirmar.SELRANEXButton.ModoReduzido = false;
            this.btnConfirmar.SELRANEXButton.Selecionado = false;
            this.btnConfirmar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            // 
            // btnNovo
            // 
            this.btnNovo.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnNovo.SELRANEXButton.ModoReduzido = false;
            this.btnNovo.SELRANEXButton.Selecionado = false;
            this.btnNovo.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Novo;
            // 
            // btnExcluir
            // 
            this.btnExcluir.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnExcluir.SELRANEXButton.ModoReduzido = false;
            this.btnExcluir.SELRANEXButton.Selecionado = false;
            this.btnExcluir.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Excluir;
            // 
            // btnAlterar
            // 
            this.btnAlterar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnAlterar.SELRANEXButton.ModoReduzido = false;
            this.btnAlterar.SELRANEXButton.Selecionado = false;
            this.btnAlterar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Alterar;
            // 
            // ucConsulta
            // 
            this.ucConsulta.LimiteRetorno = new System.Nullable<int>(25);
            this.ucConsulta.Size = new System.Drawing.Size(623, 113);
            this.ucConsulta.VisivelLimiteRetorno = true;
            this.ucConsulta.VisivelOcultarDetalhes = true;
            // 
            // tbcDetalhe
            // 
            this.tbcDetalhe.Controls.Add(this.TabInicial);
            this.tbcDetalhe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcDetalhe.Location = new System.Drawing.Point(0, 0);
            this.tbcDetalhe.Name = "tbcDetalhe";
            this.tbcDetalhe.SelectedIndex = 0;
            this.tbcDetalhe.Size = new System.Drawing.Size(623, 165);
            this.tbcDetalhe.TabIndex = 0;
            // 
            // TabInicial
            // 
            this.TabInicial.Location = new System.Drawing.Point(4, 22);
            this.TabInicial.Name = "TabInicial";
            this.TabInicial.Size = new System.Drawing.Size(615, 139);
            this.TabInicial.TabIndex = 0;
            this.TabInicial.Text = "<Título Detalhe>";
            this.TabInicial.UseVisualStyleBackColor = true;
            // 
            // frmBaseConsultaMestreDetalhe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(623, 440);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(619, 479);
            this.Name = "frmBaseConsultaMestreDetalhe";
            this.Text = "frmBaseConsultaDetalhe";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBaseConsultaDetalhe_FormClosing);
            this.pnlFotter.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.tbcDetalhe.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion

		protected TabControl tbcDetalhe;
		protected TabPage TabInicial;
    }
}
