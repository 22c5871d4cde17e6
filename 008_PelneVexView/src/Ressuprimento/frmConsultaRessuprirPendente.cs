/*
 * Lists pending resupply items for one deposit. The deposit comes from the master record handed to
 * the form or, when there is none, from the logged-in user. criarInstanciaConsulta supplies the
 * filter object, and getColunasAtivas names which result properties are shown, in the order
 * listed.
 */
using System.Windows.Forms;
using Market.Base;
using Market.Base.Forms.ViewCollector;
using Market.Lib.Functions;
using Market.Model.Search.WMS.Ressuprimento;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Business.Entity.Sistema.Acesso;
using Market.Model.Entity;
using Market.Model.Business.Entity.WMS.Ressuprimento;
using Market.Model.Search;
using Market.Base.Forms.Componentes.Button.Repository;
using Market.Base.Forms.Functions;
using PelneVex.Controller;
using Market.Base.Forms.Functions.Forms;
using Market.Base.Forms.Componentes;

namespace PelneVex.View.Ressuprimento
{
    public partial class frmConsultaRessuprirPendente : frmBaseCollectorConsulta
    {
        public frmConsultaRessuprirPendente()
        {
            InitializeComponent();
        }

        protected override string[] getColunasAtivas()
        {
            ConsultaRessuprimentoPendenteRetorno cRetorno = new ConsultaRessuprimentoPendenteRetorno();

            // Column names come from property expressions on a new result object rather than from
            // string literals. Renaming a property therefore breaks the build here instead of
            // silently dropping a column.
            return new string[] { Reflection.GetMemberName(() => cRetorno.DsEndereco),
                                  Reflection.GetMemberName(() => cRetorno.CdPalete),
                                  Reflection.GetMemberName(() => cRetorno.DsTipoReduzido),
                                  Reflection.GetMemberName(() => cRetorno.CdUsuarioDepositoRessuprimento),
                                  Reflection.GetMemberName(() => cRetorno.Data)};
        }

        protected override IBaseConsultaObj criarInstanciaConsulta()
        {
            ConsultaRessuprimentoPendente cParamsConsulta = new ConsultaRessuprimentoPendente();

            // With no master record, the filter uses the logged-in user's deposit, and ParamsForm
            // is also built with level "DP" and that deposit code as its description.
            if(this.DadoMestre == null)
            {
                cParamsConsulta.CdDeposito.Valor = UsuarioLogado.Value.Deposito.Codigo.Value;
                this.ParamsForm = new ParamsConsultaColetor() { MenuForm = this.MenuForm, Nivel1Sigla = "DP", Nivel1Descricao = UsuarioLogado.Value.Deposito.Codigo.Value.ToString() };
            }
            else
            {
                // A master record of any type other than Deposito makes this cast throw.
                cParamsConsulta.CdDeposito.Valor = ((Deposito)this.DadoMestre).Codigo.Value;
            }

            return cParamsConsulta;
        }
    }
}
