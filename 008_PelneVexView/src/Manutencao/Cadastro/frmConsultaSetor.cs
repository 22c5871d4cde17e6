/*
 * Lists the sectors of one depot for selection, with code and name columns. criarInstanciaConsulta
 * builds the query filtered by the depot passed in DadoMestre, and getColunasAtivas names the
 * columns to show.
 */
using Market.Base.Forms.ViewCollector;
using Market.Model.Entity.WMS.Cadastro;
using System.ComponentModel;
using System.Windows.Forms;

namespace PelneVex.View.Manutencao.Cadastro
{
    public class frmConsultaSetor : frmBaseCollectorConsulta
    {
        #region << Construtores >>
        public frmConsultaSetor()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Setores do depósito recebido como DadoMestre.
        /// </summary>
        protected override Market.Model.Search.IBaseConsultaObj criarInstanciaConsulta()
        {
            Market.Model.Search.WMS.Cadastro.ConsultaSetor consulta = new Market.Model.Search.WMS.Cadastro.ConsultaSetor();
            // DadoMestre must hold a Deposito before the query is built, or this cast throws.
            consulta.Deposito.SetLookup(((Deposito)DadoMestre).Codigo.Value);
            return consulta;
        }

        protected override string[] getColunasAtivas()
        {
            Setor setor = new Setor();
            // The lambdas only name properties, so the throwaway Setor is never read, and the
            // column names follow any property rename.
            return new string[] {Market.Lib.Functions.Reflection.GetMemberName(() => setor.Codigo),
                                 Market.Lib.Functions.Reflection.GetMemberName(() => setor.Nome)};
        }

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The delete button is hidden, which leaves only select and exit.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConsultaSetor));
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
            // btnSair
            // 
            this.btnSair.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnSair.SELRANEXButton.ModoReduzido = true;
            this.btnSair.SELRANEXButton.Selecionado = false;
            this.btnSair.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Sair;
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
            // frmConsultaSetor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmConsultaSetor";
            this.Text = "Setores";
            this.pnlRodape.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bdsConsulta)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
