/*
 * Lists the stock rows tied to one box, the master record held in DadoMestre, on the collector
 * screen. criarInstanciaConsulta builds the query from the box code. getColunasAtivas picks the
 * grid columns by reading property names from a blank result row. excluirRegistroSelecionado
 * removes one addressed item through the business layer, scoped to the logged user's deposit.
 */
using Market.Model.Entity;
using Market.Model.Entity.WMS.Cadastro;
using Market.Base.Forms.ViewCollector;
using System.ComponentModel;
using System.Windows.Forms;
using Market.Model.Search;
using Market.Model.Search.WMS.Saldo;
using Market.Lib.Functions;
using Market.Model.Lookup.Sistema.Acesso;
using Market.Model.Business.Entity.WMS.Recebimento.Enderecamento;
using Market.Model.Entity.Sistema.Acesso;

namespace PelneVex.View.Recebimento.Enderecamento
{
    public class frmConsultaCaixaEnderecamento : frmBaseCollectorConsulta
    {
        private IContainer components = null;

        public frmConsultaCaixaEnderecamento()
        {
            InitializeComponent();
        }

        protected override IBaseConsultaObj criarInstanciaConsulta()
        {
            // Expects DadoMestre to be a Caixa whose Codigo has a value when the query is built.
            return new ConsultaSaldoCaixa()
            {
                CdCaixa = ((Caixa)DadoMestre).Codigo.Value
            };
        }

        protected override bool excluirRegistroSelecionado(IBaseDado dadoExcluir)
        {
            ConsultaSaldoCaixaRetorno dado = (ConsultaSaldoCaixaRetorno)dadoExcluir;
            // The row to remove is identified by product-deposit, position, validity date and
            // supplier lot, and the logged user's code is passed along.
            int qtLinhasDeletadas = BusinessSaldoDepositoEnderecar.ExcluirItemEnderecado(UsuarioLogado.Value.Deposito.Codigo.Value, dado.CdProdutoDeposito, dado.CdPosicaoDeposito, dado.DtValidade, dado.LoteFornecedor, UsuarioLogado.Value.Codigo.Value, getDefaultConnection());
            // The base class is told the delete succeeded only when at least one row was removed.
            return qtLinhasDeletadas > 0;
        }

        protected override string[] getColunasAtivas()
        {
            // The blank instance is never read; it exists only so the lambdas can yield property
            // names for the visible columns.
            ConsultaSaldoCaixaRetorno o = new ConsultaSaldoCaixaRetorno();
            return new string[]{
                Reflection.GetMemberName(() => o.CdBarra)
                ,Reflection.GetMemberName(() => o.DtValidade)
                ,Reflection.GetMemberName(() => o.LoteFornecedor)
                ,Reflection.GetMemberName(() => o.DsQtdEmbalagem)
                ,Reflection.GetMemberName(() => o.QtdUnitario)
                ,Reflection.GetMemberName(() => o.Nome)};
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConsultaCaixaEnderecamento));
            this.pnlRodape.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsConsulta)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSelecionar
            // 
            this.btnSelecionar.Location = new System.Drawing.Point(-28, 41);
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
            this.btnExcluir.Image = ((System.Drawing.Image)(resources.GetObject("btnExcluir.Image")));
            this.btnExcluir.Location = new System.Drawing.Point(69, 0);
            this.btnExcluir.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnExcluir.SELRANEXButton.ModoReduzido = true;
            this.btnExcluir.SELRANEXButton.Selecionado = false;
            this.btnExcluir.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Excluir;
            // 
            // frmConsultaCaixaEnderecamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmConsultaCaixaEnderecamento";
            this.pnlRodape.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bdsConsulta)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
