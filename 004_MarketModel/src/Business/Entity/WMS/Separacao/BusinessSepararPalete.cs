/*
 * Writes the separation of a whole palete through Persist rather than Update. After Validate
 * checks the operator, it calls wms.fn_set_separacao_item_palete and returns the nr_alterados
 * count. Update and the other operations keep the throwing versions from BusinessSeparar.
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
    public class BusinessSepararPalete : BusinessSeparar
    {
        /// <summary>
        /// Only the operator is required. Unlike the box and product variants, no separation palete
        /// is required, and none is sent to the database function.
        /// </summary>
        public override void Validate(IBaseDado dado, TypeChange typeChange = TypeChange.None, IConnection connection = null)
        {
            SepararPalete sPalete = (SepararPalete)dado;
            if (sPalete.CdUsuarioDeposito == 0)
            {
                throw new BusinessException("Dados insuficientes", "Informe o operador do depósito!", "Atributo separarCaixa.CdusuarioDeposito não pode estar vazio!");
            }
        }

        public override int Persist(IBaseDado dado, IConnection connection = null, bool useTransaction = true, IBaseDado oldDado = null, PersistParams pars = null)
        {
            // Sends the separation, palete and operator codes, and passes the connection argument
            // through to the query.
            Validate(dado);
            SepararPalete sepPl = (SepararPalete)dado;
            using (var dt = BaseBusiness.executeDataTable("select wms.fn_set_separacao_item_palete (" + sepPl.Separacao.Codigo.Value + ", " + sepPl.Palete.Codigo + ", " + sepPl.CdUsuarioDeposito + ") as nr_alterados", connection))
            {
                return DataTableHelper.GetInt(dt, "nr_alterados");
            }
        }

    }
}
