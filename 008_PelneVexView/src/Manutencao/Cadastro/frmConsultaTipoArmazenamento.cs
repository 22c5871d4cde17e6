/*
 * Lists the storage types of one depot for selection, with code and name columns. The query is
 * filtered by the Deposito held in DadoMestre, and the column list is built from TipoArmazenamento
 * property names. No window Text is assigned here.
 */
using Market.Base.Forms.ViewCollector;
using Market.Model.Entity.WMS.Cadastro;
using System.ComponentModel;
using System.Windows.Forms;

namespace PelneVex.View.Manutencao.Cadastro
{
    public class frmConsultaTipoArmazenamento : frmBaseCollectorConsulta
    {
        #region << Construtores >>
        public frmConsultaTipoArmazenamento()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Tipos de armazenamento do depósito recebido como DadoMestre.
        /// </summary>
        protected override Market.Model.Search.IBaseConsultaObj criarInstanciaConsulta()
        {
            Market.Model.Search.WMS.Cadastro.ConsultaTipoArmazenamento consulta = new Market.Model.Search.WMS.Cadastro.ConsultaTipoArmazenamento();
            // Casting DadoMestre throws unless it holds a Deposito, so it must be set before the
            // query is created.
            consulta.Deposito.SetLookup(((Deposito)DadoMestre).Codigo.Value);
            return consulta;
        }

        protected override string[] getColunasAtivas()
        {
            TipoArmazenamento tipoArmazenamento = new TipoArmazenamento();
            return new string[] {Market.Lib.Functions.Reflection.GetMemberName(() => tipoArmazenamento.Codigo),
                                 Market.Lib.Functions.Reflection.GetMemberName(() => tipoArmazenamento.Nome)};
        }

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal, and the base class is disposed
            // either way.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConsultaTipoArmazenamento));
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
            // frmConsultaTipoArmazenamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmConsultaTipoArmazenamento";
            this.pnlRodape.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bdsConsulta)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
