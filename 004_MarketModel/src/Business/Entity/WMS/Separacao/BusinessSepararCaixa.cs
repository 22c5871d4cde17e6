/*
 * Writes the separation of a whole box. Validate requires a separation palete and an operator, and
 * Update calls wms.fn_set_separacao_item_caixa and returns its nr_alterados count. Insert, Persist
 * and Delete keep the throwing versions inherited from BusinessSeparar.
 */
using Market.Model.Business.Entity.WMS.Ressuprimento;
using Market.Model.Business.Entity.WMS.Cadastro;
using Market.Model.Entity;
using Market.Model.Entity.WMS.Separacao;
using Market.Lib.Persistence.Database.Engine;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Cadastro;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Lookup.WMS.Separacao;
using Market.Model.Lookup.WMS.Cadastro;
using Market.Lib.Functions;
using Market.Model.Entity.WMS.Ressuprimento;

namespace Market.Model.Business.Entity.WMS.Separacao
{
    public class BusinessSepararCaixa : BusinessSeparar
    {
        /// <summary>
        /// A zero CdPaleteSeparacao or CdUsuarioDeposito is rejected with a BusinessException, and
        /// the palete is checked first.
        /// </summary>
        public override void Validate(IBaseDado dado, TypeChange typeChange = TypeChange.None, IConnection connection = null)
        {
            SepararCaixa sCaixa = (SepararCaixa)dado;
            if (sCaixa.CdPaleteSeparacao == 0)
            {
                throw new BusinessException("Dados insuficientes", "Informe o palete do proceso de separação!", "Atributo separarCaixa.CdPaleteSeparacao não pode estar vazio!");
            }
            if (sCaixa.CdUsuarioDeposito == 0)
            {
                throw new BusinessException("Dados insuficientes", "Informe o operador do depósito!", "Atributo separarCaixa.CdusuarioDeposito não pode estar vazio!");
            }
        }

        public override int Update(IBaseDado dado, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            // Validation runs before any SQL is built. The separation, box, separation palete and
            // operator codes go to the function in that order, on the caller's connection when one
            // is given.
            Validate(dado);
            SepararCaixa sepCx = (SepararCaixa)dado;
            using (var dt = BaseBusiness.executeDataTable("select wms.fn_set_separacao_item_caixa (" + sepCx.Separacao.Codigo.Value + ", " + sepCx.Caixa.Codigo + ", " + sepCx.CdPaleteSeparacao + ", " + sepCx.CdUsuarioDeposito + ") as nr_alterados", connection))
            {
                return DataTableHelper.GetInt(dt, "nr_alterados");
            }
        }

    }
}
