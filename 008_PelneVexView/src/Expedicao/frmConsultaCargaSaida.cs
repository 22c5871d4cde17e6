/*
 * Lists outbound loads filtered by the logged user's deposit and starts the loading flow.
 * Selecting a load fills its details and opens the destinations screen. Nova and the edit button
 * open the load registration screen, and Encerrar closes loading of the selected load. Each action
 * that can change a load ends by restarting the query, so the grid is rebuilt afterwards.
 */
using PelneVex.Controller;
using System;
using System.Windows.Forms;
using System.Linq.Expressions;
using Market.Lib.Functions;
using System.Windows.Forms.VisualStyles;
using RepositoryMButton = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton;
using Forms = Market.Base.Forms.Functions.Forms;
using Market.Base.Forms.Functions;

namespace PelneVex.View.Expedicao
{
    public partial class frmConsultaCargaSaida : Market.Base.Forms.ViewCollector.frmBaseCollectorConsulta
    {
        public frmConsultaCargaSaida()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Cargas de saída da loja do depósito do operador.
        /// </summary>
        protected override Market.Model.Search.IBaseConsultaObj criarInstanciaConsulta()
        {
            Market.Model.Search.WMS.Expedicao.ConsultaCargaSaida consulta = new Market.Model.Search.WMS.Expedicao.ConsultaCargaSaida();
            consulta.Loja.SetLookup(Market.Model.Entity.Sistema.Acesso.UsuarioLogado.Value.Deposito.Value.Loja.ToString());
            // O período (filtro não padrão) fica sem datas: a lista não se limita ao mês atual.
            consulta.Periodo.DtInicial = null;
            consulta.Periodo.DtFinal = null;
            return consulta;
        }

        protected override string[] getColunasAtivas()
        {
            Market.Model.Entity.WMS.Expedicao.CargaSaida obj = new Market.Model.Entity.WMS.Expedicao.CargaSaida();
            // The throwaway instance exists only so the lambdas can name its properties; the grid
            // shows code, description and vehicle, and a renamed property still fails to compile
            // here.
            return new string[] { Reflection.GetMemberName(() => obj.Codigo), Reflection.GetMemberName(() => obj.Descricao), Reflection.GetMemberName(() => obj.DsVeiculo) };
        }

        protected override void aposAbrirConsulta()
        {
            // ParamsForm must be set before the base call so the base form opens with the deposit
            // filter, whose description is the logged user's deposit code.
            ParamsForm = new Market.Base.Forms.Functions.Forms.ParamsConsultaColetor()
                                    {
                                        MenuForm = MenuForm,
                                        Nivel1Sigla = "DP",
                                        Nivel1Descricao = Market.Model.Entity.Sistema.Acesso.UsuarioLogado.Value.Deposito.Codigo.Value.ToString()
                                    };
            base.aposAbrirConsulta();
        }

        private void btnNova_Click(object sender, EventArgs e)
        {
            Forms.RetornoFrmColetor ap = MWMS.ShowFrm.CadastroCargaSaida(null);
            // A cancelled screen or a missing result adds nothing; a confirmed new load is
            // appended to the binding source directly, without requerying.
            if (ap.Tipo == Forms.TipoRetornoColetor.Gravar && ap.ObjRetorno != null)
            {
                bdsConsulta.Add(ap.ObjRetorno as Market.Model.Entity.WMS.Expedicao.CargaSaida);
                btnSelecionar.Focus();
            }
        }


        protected override void selecionar(Market.Model.Entity.IBaseDado dadoSelec)
        {
            try
            {
                // Details are filled here because the destinations screen binds straight to the
                // load's Destinos collection.
                Market.Model.Entity.BaseDadoHelper.LoadDetails(dadoSelec);
                MWMS.ShowFrm.ConsultaCargaDestino(dadoSelec as Market.Model.Entity.WMS.Expedicao.CargaSaida);
            }
            finally
            {
                // This runs in finally, so the list is refreshed even when the destinations screen
                // throws.
                reiniciarConsulta();
            }
        }

        private void btnAlterar_Click(object sender, EventArgs e)
        {
            if (getDadoSelecionado() == null) return;
            try
            {
                MWMS.ShowFrm.CadastroCargaSaida(getDadoSelecionado() as Market.Model.Entity.WMS.Expedicao.CargaSaida);
            }
            finally
            {
                reiniciarConsulta();
            }
        }

        private void btnEncerrar_Click(object sender, EventArgs e)
        {
            if (getDadoSelecionado() == null) return;
            // The list is refreshed only when closing actually succeeded.
            if (ExpedicaoUtil.EncerrarEmbarqueCarga(getDadoSelecionado() as Market.Model.Entity.WMS.Expedicao.CargaSaida))
                reiniciarConsulta();
        }

    }
}
