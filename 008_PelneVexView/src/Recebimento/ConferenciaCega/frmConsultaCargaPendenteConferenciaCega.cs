/*
 * Lists the inbound loads waiting for a blind check in the logged-in user's deposit and reloads
 * the list every 60000 ms. Selecting a load opens the recount capture screen when its situation is
 * ConferenciaRecontagem and the normal capture screen otherwise. Both selection and the timer tick
 * pause the timer, reload the list and restart the timer, so a refresh never overlaps a reload.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Market.Base.Forms.ViewCollector;
using Market.Model.Search.WMS.Recebimento;
using Market.Lib.Functions;
using Market.Model.Entity.WMS.Recebimento;
using Market.Model.Entity.WMS.Cadastro;
using System.Linq.Expressions;
using Market.Model.Business.Entity.WMS.Recebimento;
using Market.Base.Forms.Functions;
using Market.Model.Business;
using Market.Model.Entity;
using PelneVex.Controller;
using Market.Base.Forms.Functions.Forms;

namespace PelneVex.View.Recebimento.ConferenciaCega
{
    public class frmConsultaCargaPendenteConferenciaCega : frmBaseCollectorConsulta
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer tmrAtualizarConsulta;

        public frmConsultaCargaPendenteConferenciaCega()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Cargas de entrada em conferência da loja do depósito do operador.
        /// </summary>
        protected override Market.Model.Search.IBaseConsultaObj criarInstanciaConsulta()
        {
            Market.Model.Search.WMS.Recebimento.ConsultaCargaEntrada consulta = new Market.Model.Search.WMS.Recebimento.ConsultaCargaEntrada();
            consulta.Loja.SetLookup(Market.Model.Entity.Sistema.Acesso.UsuarioLogado.Value.Deposito.Value.Loja.ToString());
            // O período (filtro não padrão) fica sem datas: a lista não se limita ao mês atual.
            consulta.Periodo.DtInicial = null;
            consulta.Periodo.DtFinal = null;
            consulta.Situacao.Item = Market.Model.Search.WMS.Recebimento.ConsultaCargaEntrada.TipoConsultaSituacaoCargaEntrada.SomenteEmConferencia;
            return consulta;
        }

        protected override string[] getColunasAtivas()
        {
            // The columns are code, description and situation text, in that order, with names
            // taken from the members.
            CargaEntrada obj = new CargaEntrada();
            return new string[]{
                Reflection.GetMemberName<int?>(()=> obj.Codigo),
                Reflection.GetMemberName<string>(()=> obj.Descricao),
                Reflection.GetMemberName<string>(()=> obj.DsSituacao)
            };
        }
        
        protected override void aposAbrirConsulta()
        {
            // ParamsForm is replaced before the base call, so the base runs with the deposit sigla
            // and the logged-in user's deposit code.
            ParamsForm = new ParamsConsultaColetor
            {
                MenuForm = MenuForm,
                Nivel1Sigla = "DP",
                Nivel1Descricao = Market.Model.Entity.Sistema.Acesso.UsuarioLogado.Value.Deposito.Codigo.Value.ToString()
            };
            base.aposAbrirConsulta();
            // The timer starts only after the first load, so the first refresh comes a full minute
            // later.
            tmrAtualizarConsulta.Enabled = true;
        }

        protected override void selecionar(IBaseDado dadoSelec)
        {
            try
            {
                tmrAtualizarConsulta.Enabled = false;
                // The as cast yields null for any type other than CargaEntrada, and reading
                // Situacao would then throw.
                CargaEntrada cargaInfo = dadoSelec as CargaEntrada;
                if (cargaInfo.Situacao == TipoSituacaoCarga.Recontagem)
                    MWMS.ShowFrm.ConferenciaCegaCapturaProdutoRecontagem(cargaInfo);
                else
                    MWMS.ShowFrm.ConferenciaCegaCapturaProduto(cargaInfo);
            }
            finally
            {
                // Runs even if opening a screen throws, so the list is read again and the timer
                // always restarts.
                reiniciarConsulta();
                tmrAtualizarConsulta.Enabled = true;
            }
        }

        private void tmrAtualizarConsulta_Tick(object sender, EventArgs e)
        {
            try
            {
                // Turning the timer off and on again restarts its countdown, so the next refresh
                // comes 60000 ms after this one ends.
                tmrAtualizarConsulta.Enabled = false;
                reiniciarConsulta();
            }
            finally
            {
                // The finally block keeps automatic refresh alive even when a reload throws.
                tmrAtualizarConsulta.Enabled = true;
            }
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConsultaCargaPendenteConferenciaCega));
            this.tmrAtualizarConsulta = new System.Windows.Forms.Timer(this.components);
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
            this.btnExcluir.Enabled = false;
            this.btnExcluir.Location = new System.Drawing.Point(149, 36);
            this.btnExcluir.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnExcluir.SELRANEXButton.ModoReduzido = true;
            this.btnExcluir.SELRANEXButton.Selecionado = false;
            this.btnExcluir.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Excluir;
            this.btnExcluir.Visible = false;
            // 
            // tmrAtualizarConsulta
            // 
            this.tmrAtualizarConsulta.Interval = 60000;
            this.tmrAtualizarConsulta.Tick += new System.EventHandler(this.tmrAtualizarConsulta_Tick);
            // 
            // frmConsultaCargaPendenteConferenciaCega
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmConsultaCargaPendenteConferenciaCega";
            this.pnlRodape.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bdsConsulta)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
