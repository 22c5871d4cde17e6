/*
 * Lists the balance held on one pallet, filtered by the code of the Palete received as the master
 * record. Its columns are those of the box balance query plus CdCaixa and CdSetor, ten in all.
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
    public partial class frmConsultaSaldoPalete : frmBaseCollectorConsulta
    {
        public frmConsultaSaldoPalete()
        {
            InitializeComponent();
        }

        protected override IBaseConsultaObj criarInstanciaConsulta()
        {
            // DadoMestre must be a Palete: null throws here, and any other type makes the cast
            // throw. Only CdPalete is set, so the filter is this one pallet.
            ConsultaSaldoPalete oConsulta = new ConsultaSaldoPalete() { CdPalete = ((Palete)this.DadoMestre).Codigo.Value };

            return oConsulta;
        }

        protected override string[] getColunasAtivas()
        {
            ConsultaSaldoPaleteRetorno c = new ConsultaSaldoPaleteRetorno();
            // Names come from property expressions, so a renamed property fails to compile instead
            // of dropping a column. CdCaixa and CdSetor sit just before Nome, which stays last.
            return new string[] {
                Reflection.GetMemberName(() => c.CdBarra),
                Reflection.GetMemberName(() => c.TE),
                Reflection.GetMemberName(() => c.QE),
                Reflection.GetMemberName(() => c.DtValidade),
                Reflection.GetMemberName(() => c.LoteFornecedor),
                Reflection.GetMemberName(() => c.QtdUnitario),
                Reflection.GetMemberName(() => c.DsQtdEmbalagem),
                Reflection.GetMemberName(() => c.CdCaixa),
                Reflection.GetMemberName(() => c.CdSetor),
                Reflection.GetMemberName(() => c.Nome)
            };
        }
    }
}
