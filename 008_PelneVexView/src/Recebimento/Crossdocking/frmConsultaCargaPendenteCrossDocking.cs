/*
 * Lists incoming loads that still have crossdocking pending. The list is limited to the store of
 * the logged-in operator's deposit and shows each load's code and description. After opening, a
 * header is filled with the deposit code. Picking a load opens the destination query for that
 * load. When that screen returns, the list is restarted so loads with nothing left pending can
 * drop out.
 */
using System.Linq.Expressions;
using Market.Base.Forms.Functions.Forms;
using Market.Lib.Functions;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Recebimento;

namespace PelneVex.View.Recebimento.Crossdocking
{
    public class frmConsultaCargaPendenteCrossDocking : Market.Base.Forms.ViewCollector.frmBaseCollectorConsulta
    {
        private System.ComponentModel.IContainer components;

        public frmConsultaCargaPendenteCrossDocking()
        {
            InitializeComponent();
        }

        #region Internals

        /// <summary>
        /// Cargas de entrada com crossdocking pendente da loja do depósito do operador.
        /// </summary>
        protected override Market.Model.Search.IBaseConsultaObj criarInstanciaConsulta()
        {
            Market.Model.Search.WMS.Recebimento.ConsultaCargaEntrada consulta = new Market.Model.Search.WMS.Recebimento.ConsultaCargaEntrada();
            // Needs UsuarioLogado with a deposit loaded; the store code is passed to the lookup as
            // text.
            consulta.Loja.SetLookup(Market.Model.Entity.Sistema.Acesso.UsuarioLogado.Value.Deposito.Value.Loja.ToString());
            // O período (filtro não padrão) fica sem datas: a lista não se limita ao mês atual.
            consulta.Periodo.DtInicial = null;
            consulta.Periodo.DtFinal = null;
            // This situation filter, together with the empty period, gives every pending load of
            // the store regardless of date.
            consulta.Situacao.Item = Market.Model.Search.WMS.Recebimento.ConsultaCargaEntrada.TipoConsultaSituacaoCargaEntrada.SomentePendenteCrossDocking;
            return consulta;
        }

        protected override string[] getColunasAtivas()
        {
            var consultaRetornoTela = new CargaEntrada();
            // A code and a description column only; the CargaEntrada instance exists just to name
            // the members.
            return new string[] {
                    Reflection.GetMemberName(() => consultaRetornoTela.Codigo),
                    Reflection.GetMemberName(() => consultaRetornoTela.Descricao),
                };
        }

        protected override void aposAbrirConsulta()
        {
            // The level-1 header is labelled DP and shows the operator's deposit code. It is
            // assigned before the base step runs, and MenuForm carries over.
            ParamsForm = new ParamsConsultaColetor
            {
                MenuForm = MenuForm,
                Nivel1Sigla = "DP",
                Nivel1Descricao = UsuarioLogado.Value.Deposito.Codigo.Value.ToString(),
            };
            base.aposAbrirConsulta();
        }

        protected override void selecionar(Market.Model.Entity.IBaseDado dadoSelec)
        {
            try
            {
                // With `as`, a selected item that is not a CargaEntrada becomes null and is passed
                // on as such.
                var dado = (dadoSelec as CargaEntrada);
                PelneVex.Controller.MWMS.ShowFrm.ConsultaDestinoCargaPendenteCrossDocking(dado);
            }
            finally
            {
                // Runs even if the destination screen throws, so the load list is refreshed
                // whenever control returns here.
                reiniciarConsulta();
            }
        }

        #endregion

        #region Disposing and Initialize Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only the footer buttons are adjusted here. Select stays visible for picking a load, and
        /// delete is hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConsultaCargaPendenteCrossDocking));
            this.pnlRodape.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsConsulta)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSelecionar
            // 
            this.btnSelecionar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnSelecionar.SELRANEXButton.ModoReduzido = false;
            this.btnSelecionar.SELRANEXButton.Selecionado = false;
            this.btnSelecionar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            // 
            // btnExcluir
            // 
            this.btnExcluir.Location = new System.Drawing.Point(149, 36);
            this.btnExcluir.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnExcluir.SELRANEXButton.ModoReduzido = true;
            this.btnExcluir.SELRANEXButton.Selecionado = false;
            this.btnExcluir.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Excluir;
            this.btnExcluir.Visible = false;
            // 
            // frmConsultaCargaPendenteCrossDocking
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmConsultaCargaPendenteCrossDocking";
            this.pnlRodape.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bdsConsulta)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
