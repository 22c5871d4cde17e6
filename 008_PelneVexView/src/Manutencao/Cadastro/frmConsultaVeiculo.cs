/*
 * Lists vehicles for selection, showing code and plate, from an unfiltered ConsultaVeiculo.
 * DadoMestre is not read.
 */
using Market.Base.Forms.ViewCollector;
using Market.Lib.Functions;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Search;
using Market.Model.Search.WMS.Cadastro;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace PelneVex.View.Manutencao.Cadastro
{
    public class frmConsultaVeiculo : frmBaseCollectorConsulta
    {
        #region << Construtores >>
        public frmConsultaVeiculo()
        {
            InitializeComponent();
        }
        #endregion

        protected override IBaseConsultaObj criarInstanciaConsulta()
        {
            // A new query object is returned with no lookup set, so results depend only on
            // ConsultaVeiculo's defaults.
            return new ConsultaVeiculo();
        }

        protected override string[] getColunasAtivas()
        {
            Veiculo veiculo = new Veiculo();
            // Columns come in the order Codigo then Placa, and the Veiculo instance exists only so
            // the lambdas can name its members.
            return new string[] {Market.Lib.Functions.Reflection.GetMemberName(() => veiculo.Codigo),
                                 Market.Lib.Functions.Reflection.GetMemberName(() => veiculo.Placa)};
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConsultaVeiculo));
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
            // frmConsultaVeiculo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmConsultaVeiculo";
            this.Text = "Veículos";
            this.pnlRodape.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bdsConsulta)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
