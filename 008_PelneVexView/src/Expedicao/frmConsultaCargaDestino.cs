/*
 * Shows the destinations of one load, taken from the load passed in as DadoMestre, and drives the
 * loading of pallets destination by destination. The grid is bound to the load's in-memory
 * Destinos list, so any action that may change the load reloads its details first and then
 * restarts the query. Closing loading here also closes this screen when it succeeds.
 */
using System;
using System.Windows.Forms;
using Market.Base.Forms.Componentes.Button;
using Market.Base.Forms.Componentes.Button.Repository;
using Market.Base.Forms.Functions;
using Market.Base.Forms.ViewCollector;
using Market.Lib.Functions;
using Market.Model.Entity;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Expedicao;
using Market.Model.Search;
using Market.Model.Search.WMS.Expedicao;
using PelneVex.Controller;
using System.Windows.Forms;
using Market.Base.Forms.Componentes.Button;
using Market.Base.Forms.Functions;
using Market.Base.Forms.ViewCollector;
using Market.Lib.Functions;
using Market.Model.Entity;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Expedicao;
using Market.Model.Search;
using Market.Model.Search.WMS.Expedicao;
using RepositoryMButton = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton;
using Forms = Market.Base.Forms.Functions.Forms;
using Linq = System.Linq;
using Expressions = System.Linq.Expressions;

namespace PelneVex.View.Expedicao
{
    public partial class frmConsultaCargaDestino : Market.Base.Forms.ViewCollector.frmBaseCollectorConsulta
    {
        private Market.Model.Entity.WMS.Expedicao.CargaSaida getCarga()
        {
            // The cast gives null when DadoMestre is not a load, and callers then fail on member
            // access, so this form needs a load as its master record.
            return DadoMestre as Market.Model.Entity.WMS.Expedicao.CargaSaida;
        }

        public frmConsultaCargaDestino()
        {
            InitializeComponent();
        }

        protected override string[] getColunasAtivas()
        {
            Market.Model.Entity.WMS.Expedicao.DestinoCarga obj = new Market.Model.Entity.WMS.Expedicao.DestinoCarga();
            // Only the destination name, its loading order and the loaded flag are shown.
            return new string[] { Reflection.GetMemberName(() => obj.DsDestino), Reflection.GetMemberName(() => obj.OrdemEmbarque), Reflection.GetMemberName(() => obj.Embarcado) };

        }

        protected override Market.Model.Search.IBaseConsultaObj criarInstanciaConsulta()
        {
            // Restricts the query to the master load's code; this throws if that code has no
            // value.
            return new ConsultaCargaDestino() { CdCarga = getCarga().Codigo.Value };
        }

        public override void ObtemMaisRegistros()
        {
            try
            {
                // The grid is fed from the master load's Destinos rather than from a fresh query,
                // so it shows whatever the last LoadDetails filled.
                bdsConsulta.DataSource = (DadoMestre as Market.Model.Entity.WMS.Expedicao.CargaSaida).Destinos;
            }
            finally
            {
                // This runs in finally so the column captions are applied even when binding fails.
                carregarDescricaoColunas();
            }
        }

        private void btnAlterar_Click(object sender, EventArgs e)
        {
            try
            {
                MWMS.ShowFrm.CadastroCargaSaida(DadoMestre as Market.Model.Entity.WMS.Expedicao.CargaSaida);
            }
            finally
            {
                // Details are reloaded before the restart, because an edit can change the
                // destination list that the grid binds to.
                BaseDadoHelper.LoadDetails(getCarga());
                reiniciarConsulta();
            }
        }

        private void btnEmbarcar_Click(object sender, EventArgs e)
        {
            embarcar();
        }

        private void embarcar()
        {
            try
            {
                foreach (DestinoCarga obj in getCarga().Destinos)
                {
                    // Any value other than true counts as still to load, so destinations already
                    // loaded are skipped.
                    if (obj.Embarcado == true) continue;
                    // The next destination opens only when the pallet screen returns Concluir
                    // (it loaded a pallet and was not left with Voltar); any other result ends the
                    // whole run. For destinations A (loaded), B and C, A is skipped and B opens,
                    // and C opens only if B ends with Concluir.
                    if (MWMS.ShowFrm.EmbarcarPaleteCarga(getCarga(), obj).Tipo != Forms.TipoRetornoColetor.Concluir) return;
                }
            }
            finally
            {
                // This runs whether the loop finishes, stops early or throws, so the grid always
                // reflects the pallets loaded so far.
                BaseDadoHelper.LoadDetails(getCarga());
                reiniciarConsulta();
            }
        }

        private void btnEncerrar_Click(object sender, EventArgs e)
        {
            // The screen closes only when closing loading succeeds; on failure the operator stays
            // on the destinations.
            if (ExpedicaoUtil.EncerrarEmbarqueCarga(getCarga()))
                this.Close();

        }

    }
}
