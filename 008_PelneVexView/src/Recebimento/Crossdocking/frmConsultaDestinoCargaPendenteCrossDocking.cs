/*
 * Lists the destinations of one incoming load that still have crossdocking pending. The load is
 * read from DadoMestre and used for the search. Picking a destination opens the pallet capture
 * screen for that load and destination. The list is restarted afterwards, whether or not the
 * capture screen ends normally.
 */
using System.Linq.Expressions;
using Market.Base.Forms.Functions.Forms;
using Market.Lib.Functions;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Recebimento;
using Market.Model.Search;

namespace PelneVex.View.Recebimento.Crossdocking
{
    public class frmConsultaDestinoCargaPendenteCrossDocking : Market.Base.Forms.ViewCollector.frmBaseCollectorConsulta
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// DadoMestre must hold a CargaEntrada; any other type makes this cast throw.
        /// </summary>
        private CargaEntrada getCargaEntrada()
        {
            return (CargaEntrada)DadoMestre;
        }

        public frmConsultaDestinoCargaPendenteCrossDocking()
        {
            InitializeComponent();
        }

        #region Internals
        protected override IBaseConsultaObj criarInstanciaConsulta()
        {
            // Pending-only is fixed to true, so destinations with nothing left to move never
            // appear. The load code comes through the Carga cast, as in the item query.
            return new Market.Model.Search.WMS.Recebimento.ConsultaDestinoCargaCrossDocking
            {
                CdCargaEntrada = ((Carga)getCargaEntrada()).Codigo.Value,
                SomentePendentes = { Selecionado = true },
            };
        }

        protected override string[] getColunasAtivas()
        {
            var consultaRetornoTela = new Destino();
            // Only the destination description is shown.
            return new string[] {
                    Reflection.GetMemberName(() => consultaRetornoTela.Descricao),
                };
        }

        protected override void selecionar(Market.Model.Entity.IBaseDado dadoSelec)
        {
            try
            {
                // The load and the picked destination are passed on together; a selection that is
                // not a Destino arrives as null.
                PelneVex.Controller.MWMS.ShowFrm.CrossDockingCapturaPalete(getCargaEntrada(), (dadoSelec as Destino));
            }
            finally
            {
                // Restarting here lets a destination whose items were all moved disappear from the
                // list.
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConsultaDestinoCargaPendenteCrossDocking));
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
            // frmConsultaDestinoCargaPendenteCrossDocking
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmConsultaDestinoCargaPendenteCrossDocking";
            this.pnlRodape.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bdsConsulta)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
