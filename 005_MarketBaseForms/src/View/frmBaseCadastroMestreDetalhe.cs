/*
 * Base edit screen for a master record with detail tabs below it. The tabs start disabled.
 * Preparing an edit or an insert enables and initialises them, standby clears and disables them,
 * and they are cleared before a save. Entering any tab calls the virtual consultarDetalhe(int)
 * with the selected index, and subclasses fill in the empty hooks to do the loading.
 */
using System;
using System.Windows.Forms;

namespace Market.Base.Forms.View
{
    /// <summary>
    /// Form de cadastro mestre detalhe
    /// </summary>
    public class frmBaseCadastroMestreDetalhe:frmBaseCadastro
    {
        public frmBaseCadastroMestreDetalhe()
        {
            InitializeComponent();

            //salvar tamanho da tela
            restaurarTamanhoTela = true;
        }

        #region Eventos da tela
        /// <summary>
        /// Attached to every tab page in depoisDeIniciarCadastro, so a tab loads its details each
        /// time it gains focus.
        /// </summary>
        private void TabInicial_Enter(object sender, EventArgs e)
        {
            consultarDetalhe();
        }

        #endregion

        #region Controles de metodos de controle estado do sistema
        protected override void depoisDeIniciarCadastro()
        {
            base.depoisDeIniciarCadastro();

            iniciarDetalhes();

            // Only pages present at this point get the Enter handler.
            foreach (TabPage oTabPage in tbcDetalhe.TabPages)
            {
                oTabPage.Enter += TabInicial_Enter;
            }
        }

        protected override void carregarPropriedades()
        {
            base.carregarPropriedades();
            // The minimum width is the right-hand area plus 30 and the minimum height is the tab
            // strip top plus 220. For example, aprovLadoDireito 500 with tabs at Y 121 gives 530
            // by 341. Zero or less keeps the designer's size.
            if (aprovLadoDireito > 0)
            {
                MinimumSize = new System.Drawing.Size(aprovLadoDireito + 30, tbcDetalhe.Location.Y + 220);
            }
        }

        protected virtual void iniciarDetalhes()
        {

        }

        protected virtual void consultarDetalhe(int Index)
        {

        }

        protected void consultarDetalhe()
        {
            consultarDetalhe(tbcDetalhe.SelectedIndex);
        }

        protected virtual void encerrarDetalhes()
        {

        }

        protected virtual void limparDetalhes()
        {

        }

        protected override bool persistDado()
        {
            var Sucesso = base.persistDado();
            // When the base reports false, the result becomes true if the state is Inserindo and
            // stays false in any other state.
            if (!Sucesso)
                Sucesso = estadoCadastro == EstadoCadastro.Inserindo;

            return Sucesso;
        }

        protected override void antesDeGravarThread()
        {
            limparDetalhes();
            base.antesDeGravarThread();
        }


        /// <summary>
        /// Sets the details up again after an interrupted save, which restores what
        /// antesDeGravarThread cleared.
        /// </summary>
        protected override void depoisDeInterromperGravacao()
        {
            // Carregar os detalhes
            iniciarDetalhes();
            base.depoisDeInterromperGravacao();
        }

        protected override void depoisDePrepararEmEspera()
        {
            base.depoisDePrepararEmEspera();
            // The base hook runs first, and then the details are cleared. The tabs stay disabled
            // until an edit or an insert is prepared.
            limparDetalhes();

            // Desabilita as abas
            tbcDetalhe.Enabled = false;
        }

        protected override void depoisDePrepararAlteracao()
        {
            base.depoisDePrepararAlteracao();

            // Habilita as abas
            tbcDetalhe.Enabled = true;
            // An edit also loads the current tab at once, while an insert only initialises the
            // details.
            iniciarDetalhes();

            // Exibe os detalhes
            consultarDetalhe();
        }

        protected override void depoisDePrepararInsercao()
        {
            base.depoisDePrepararInsercao();

            // Habilita as abas
            tbcDetalhe.Enabled = true;
            iniciarDetalhes();
        }
        #endregion

        #region Eventos do Componente
        private void tabPageDetalhe_Enter(object sender, EventArgs e)
        {
        }

        private void frmBaseCadastroMestreDetalhe_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            encerrarDetalhes();
        }
        #endregion

        #region Métodos automáticos do componente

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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBaseCadastroMestreDetalhe));
            this.tbcDetalhe = new System.Windows.Forms.TabControl();
            this.tbpDetalheInicial = new System.Windows.Forms.TabPage();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPrincipal)).BeginInit();
            this.pnlOpcoes.SuspendLayout();
            this.tbcDetalhe.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnExcluir
            // 
            this.btnExcluir.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnExcluir.SELRANEXButton.ModoReduzido = false;
            this.btnExcluir.SELRANEXButton.Selecionado = false;
            this.btnExcluir.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Excluir;
            // 
            // btnAjuda
            // 
            this.btnAjuda.SELRANEXButton.DesabilitaAutomatico = false;
            this.btnAjuda.SELRANEXButton.ModoReduzido = true;
            this.btnAjuda.SELRANEXButton.Selecionado = false;
            this.btnAjuda.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Ajuda;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(444, 7);
            this.btnCancelar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnCancelar.SELRANEXButton.ModoReduzido = false;
            this.btnCancelar.SELRANEXButton.Selecionado = false;
            this.btnCancelar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Cancelar;
            // 
            // btnGravar
            // 
            this.btnGravar.Location = new System.Drawing.Point(340, 7);
            this.btnGravar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnGravar.SELRANEXButton.ModoReduzido = false;
            this.btnGravar.SELRANEXButton.Selecionado = false;
            this.btnGravar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Gravar;
            // 
            // pnlOpcoes
            // 
            this.pnlOpcoes.Location = new System.Drawing.Point(0, 343);
            this.pnlOpcoes.Size = new System.Drawing.Size(552, 41);
            // 
            // btnClonar
            // 
            this.btnClonar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnClonar.SELRANEXButton.ModoReduzido = false;
            this.btnClonar.SELRANEXButton.Selecionado = false;
            this.btnClonar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Copiar;
            // 
            // tbcDetalhe
            // 
            this.tbcDetalhe.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbcDetalhe.Controls.Add(this.tbpDetalheInicial);
            this.tbcDetalhe.Enabled = false;
            this.tbcDetalhe.Location = new System.Drawing.Point(0, 121);
            this.tbcDetalhe.Name = "tbcDetalhe";
            this.tbcDetalhe.SelectedIndex = 0;
            this.tbcDetalhe.Size = new System.Drawing.Size(552, 219);
            this.tbcDetalhe.TabIndex = 3;
            // 
            // tbpDetalheInicial
            // 
            this.tbpDetalheInicial.Location = new System.Drawing.Point(4, 22);
            this.tbpDetalheInicial.Name = "tbpDetalheInicial";
            this.tbpDetalheInicial.Size = new System.Drawing.Size(544, 193);
            this.tbpDetalheInicial.TabIndex = 0;
            this.tbpDetalheInicial.Text = "<Título Detalhe>";
            this.tbpDetalheInicial.UseVisualStyleBackColor = true;
            // 
            // frmBaseCadastroMestreDetalhe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(552, 406);
            this.Controls.Add(this.tbcDetalhe);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmBaseCadastroMestreDetalhe";
            this.Text = "frmBaseCadastroMestreDetalhe";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBaseCadastroMestreDetalhe_FormClosing);
            this.Controls.SetChildIndex(this.tbcDetalhe, 0);
            this.Controls.SetChildIndex(this.pnlOpcoes, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bdsPrincipal)).EndInit();
            this.pnlOpcoes.ResumeLayout(false);
            this.tbcDetalhe.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }






		#endregion

		public TabControl tbcDetalhe;
		protected TabPage tbpDetalheInicial; 

        private System.ComponentModel.IContainer components;
    }

}
