/*
 * Read-only list of the pallet items that wait to be stored. The Palete passed in as DadoMestre
 * gives its code to the ConsultaPaleteItensArmazenamento query, and getColunasAtivas chooses the
 * columns. The designer disables and hides select and hides delete.
 */
using Market.Base.Forms.ViewCollector;
using Market.Lib.Functions;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Search;
using Market.Model.Search.WMS.Armazenamento;

namespace PelneVex.View.Armazenamento
{
    /// <summary>
    /// Lista os itens do palete recebido como DadoMestre que aguardam armazenamento, com o endereço
    /// reservado de cada um.
    /// </summary>
    public partial class frmConsultaPaleteItensArmazenar : frmBaseCollectorConsulta
    {
        public frmConsultaPaleteItensArmazenar()
        {
            InitializeComponent();
        }

        protected override IBaseConsultaObj criarInstanciaConsulta()
        {
            // DadoMestre must be a Palete with its code set, and that code is the only value this
            // query receives.
            return new ConsultaPaleteItensArmazenamento() { CdPalete = ((Palete)this.DadoMestre).Codigo.Value };
        }

        protected override string[] getColunasAtivas()
        {
            // The lambdas name the properties directly, so renaming one breaks the build here
            // instead of leaving a stale column name.
            ConsultaPaleteItensArmazenamentoRetorno c = new ConsultaPaleteItensArmazenamentoRetorno();
            return new string[] {
                Reflection.GetMemberName(() => c.CdBarra),
                Reflection.GetMemberName(() => c.DsEndereco),
                Reflection.GetMemberName(() => c.DtValidade),
                Reflection.GetMemberName(() => c.LoteFornecedor),
                Reflection.GetMemberName(() => c.QtdUnitario),
                Reflection.GetMemberName(() => c.DsQtdEmbalagem),
                Reflection.GetMemberName(() => c.CdCaixa),
                Reflection.GetMemberName(() => c.Nome)
            };
        }
    }
}
