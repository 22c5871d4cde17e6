/*
 * Lists the balance held in one box, filtered by the code of the Caixa received as the master
 * record. getColunasAtivas picks eight result properties to show, in the order listed.
 */
using System.Windows.Forms;
using Market.Base;
using Market.Base.Forms.ViewCollector;
using Market.Lib.Functions;
using Market.Model.Search.WMS.Saldo;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Business.Entity.Sistema.Acesso;
using Market.Model.Entity;
using Market.Model.Search;
using Market.Base.Forms.Componentes.Button.Repository;
using Market.Model.Search.WMS.Ressuprimento;
using Market.Base.Forms.Functions;
using PelneVex.Controller;
using Market.Base.Forms.Functions.Forms;
using Market.Base.Forms.Componentes;

namespace PelneVex.View.Saldo
{
    public partial class frmConsultaSaldoCaixa : frmBaseCollectorConsulta
    {
        public frmConsultaSaldoCaixa()
        {
            InitializeComponent();
        }

        protected override IBaseConsultaObj criarInstanciaConsulta()
        {
            // DadoMestre must be a Caixa: null throws here, and any other type makes the cast
            // throw. Only CdCaixa is set, so the filter is this one box.
            ConsultaSaldoCaixa oConsulta = new ConsultaSaldoCaixa() { CdCaixa = ((Caixa)this.DadoMestre).Codigo.Value };

            return oConsulta;
        }

        protected override string[] getColunasAtivas()
        {
            ConsultaSaldoCaixaRetorno c = new ConsultaSaldoCaixaRetorno();
            // Names come from property expressions, so a renamed property fails to compile here
            // rather than dropping a column.
            return new string[] {
                Reflection.GetMemberName(() => c.CdBarra),
                Reflection.GetMemberName(() => c.TE),
                Reflection.GetMemberName(() => c.QE),
                Reflection.GetMemberName(() => c.DtValidade),
                Reflection.GetMemberName(() => c.LoteFornecedor),
                Reflection.GetMemberName(() => c.QtdUnitario),
                Reflection.GetMemberName(() => c.DsQtdEmbalagem),
                Reflection.GetMemberName(() => c.Nome)
            };
        }
    }
}
