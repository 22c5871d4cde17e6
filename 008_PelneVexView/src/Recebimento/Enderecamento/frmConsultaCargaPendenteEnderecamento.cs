/*
 * Lists inbound loads (CargaEntrada) waiting for put-away in the logged-in operator's depot,
 * showing code and description, and reloads the list every 60 seconds through
 * tmrAtualizarConsulta. The timer starts only once the base query has opened. Selecting a load
 * opens the pallet-capture screen for it. The footer buttons close put-away for the selected load
 * after a confirmation, or open its pallets or its pending items. The timer is switched off around
 * each reload and around the capture screen, and switched back on in finally blocks, so an
 * exception never leaves auto-refresh stopped.
 */
using System;
using System.Windows.Forms;
using Market.Base.Forms.ViewCollector;
using Market.Model.Entity.WMS.Recebimento;
using Market.Model.Search.WMS.Recebimento;
using static PelneVex.Controller.MWMS;
using Market.Lib.Functions;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Search;
using System.Linq.Expressions;
using Market.Model.Entity.WMS.Cadastro;

namespace PelneVex.View.Recebimento.Enderecamento
{
    public partial class frmConsultaCargaPendenteEnderecamento : frmBaseCollectorConsulta
    {
        public frmConsultaCargaPendenteEnderecamento()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Cargas de entrada com endereçamento pendente da loja do depósito do operador.
        /// </summary>
        protected override Market.Model.Search.IBaseConsultaObj criarInstanciaConsulta()
        {
            Market.Model.Search.WMS.Recebimento.ConsultaCargaEntrada consulta = new Market.Model.Search.WMS.Recebimento.ConsultaCargaEntrada();
            consulta.Loja.SetLookup(Market.Model.Entity.Sistema.Acesso.UsuarioLogado.Value.Deposito.Value.Loja.ToString());
            // O período (filtro não padrão) fica sem datas: a lista não se limita ao mês atual.
            consulta.Periodo.DtInicial = null;
            consulta.Periodo.DtFinal = null;
            consulta.Situacao.Item = Market.Model.Search.WMS.Recebimento.ConsultaCargaEntrada.TipoConsultaSituacaoCargaEntrada.SomentePendenteEnderecamento;
            return consulta;
        }

        /// <summary>
        /// Column names come from lambdas over an unused instance, so only Codigo and Descricao are
        /// shown and the list follows the properties as they are named in code.
        /// </summary>
        protected override string[] getColunasAtivas()
        {
            CargaEntrada obj = new CargaEntrada();
            return new string[]
            {
                Reflection.GetMemberName(() => obj.Codigo),
                Reflection.GetMemberName(() => obj.Descricao)
            };
        }

        /// <summary>
        /// ParamsForm is filled in before the base call, so the "DP" header with the depot code is
        /// already set when the query opens.
        /// </summary>
        protected override void aposAbrirConsulta()
        {
            ParamsForm = new Market.Base.Forms.Functions.Forms.ParamsConsultaColetor
            {
                MenuForm = MenuForm,
                Nivel1Sigla = "DP",
                Nivel1Descricao = UsuarioLogado.Value.Deposito.Codigo.Value.ToString()
            };
            
            base.aposAbrirConsulta();   // abre a consulta

            // Enabling the timer only after the query is open makes the first automatic reload
            // come a full minute after the screen shows data.
            this.tmrAtualizarConsulta.Enabled = true; // habilita o timer
        }

        private void tmrAtualizarConsulta_Tick(object sender, EventArgs e)
        {
            try
            {
                // Turning the timer off first means no new tick is counted while the reload runs.
                // Re-enabling it restarts the 60-second interval from the end of this reload.
                this.tmrAtualizarConsulta.Enabled = false;
                this.reiniciarConsulta();
            }
            finally
            {
                // Being in finally, auto-refresh resumes even when reiniciarConsulta throws. The
                // exception itself still propagates.
                this.tmrAtualizarConsulta.Enabled = true;
            }
        }

        private void btnEncerrar_Click(object sender, EventArgs e)
        {
            encerrarEnderecamentoCarga();
        }

        private void btnPaletes_Click(object sender, EventArgs e)
        {
            consultarPaletes();
        }

        private void btnPendentes_Click(object sender, EventArgs e)
        {
            consultarPendentes();
        }


        #region comportamento padrão

        protected override void selecionar(Market.Model.Entity.IBaseDado dadoSelec)
        {
            try
            {
                // The timer stays off for the whole ShowFrm call, so the list is not reloaded
                // underneath the operator while the capture screen is being handled.
                this.tmrAtualizarConsulta.Enabled = false;
                ShowFrm.EnderecarCapturaPalete(dadoSelec as CargaEntrada);
            }
            finally
            {
                // The list is always reloaded after capture, even if it failed, because the load's
                // pending state may have changed. Only then is the timer turned back on.
                this.reiniciarConsulta();
                this.tmrAtualizarConsulta.Enabled = true;
            }
        }

        #endregion

        #region regras pra consultar pendencia do endereçamento

        /// <summary>
        /// Encerra o endereçamento dos paletes da carga
        /// </summary>
        private void encerrarEnderecamentoCarga()
        {
            // With no row selected, the method returns silently without asking for confirmation.
            if (getDadoSelecionado() == null)
            {
                return; // cancela
            }
            // carrega o objeto selecionado
            CargaEntrada obj = (CargaEntrada)getDadoSelecionado();
            // confirma a operação
            if (!Market.Base.Forms.Functions.MsgC.Confirmar("CONFIRMAÇÃO", "Encerrar o endereçamento dos paletes da carga " + obj.Codigo.Value + "?", "SIM", "NÃO",
                Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Gravar,
                Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Sair))
            {
                return; // cancela
            }
            // Only a BusinessException is shown to the operator, and other exceptions propagate.
            // If the business rule returns false, the list is left as it is and no message
            // appears.
            try
            {
                // chama a regra para atualizar
                if (Market.Model.Business.Entity.WMS.Recebimento.Enderecamento.BusinessSaldoDepositoEnderecar.EncerrarEnderecamentoCarga(obj, getDefaultConnection()))
                {
                    reiniciarConsulta();    // recarrega
                }
            }
            catch (Market.Model.Business.BusinessException ex)
            {
                Market.Base.Forms.Functions.MsgC.Erro(ex);
            }
        }

        /// <summary>
        /// Abre a tela com os paletes da carga, que já foram referenciados para endereçar
        /// </summary>
        private void consultarPaletes()
        {
            // When no row is selected, nothing opens and no message is shown.
            if (getDadoSelecionado() != null)
            {
                ShowFrm.ConsultaPaletesCargaEntrada((CargaEntrada)getDadoSelecionado());
            }
        }

        /// <summary>
        /// Consulta os itens pendentes de endereçamento
        /// </summary>
        private void consultarPendentes()
        {
            // The selected row is cast directly to CargaEntrada, so this screen's rows must be
            // loads.
            if (getDadoSelecionado() != null)
            {
                ShowFrm.ConsultaCargaEntradaItensEnderecamento((CargaEntrada)getDadoSelecionado());
            }
        }

        #endregion
    }
}
