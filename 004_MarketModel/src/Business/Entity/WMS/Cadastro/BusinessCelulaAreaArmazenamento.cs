/*
 * After base validation, blocks linking a cell to a storage area whose depósito differs from the
 * cell's depósito. The error message names both depósito codes.
 */
using Market.Model.Entity;
using Market.Model.Entity.WMS.Cadastro;
using Market.Lib.Persistence.Database.SGDB;

namespace Market.Model.Business.Entity.WMS.Cadastro
{
    public class BusinessCelulaAreaArmazenamento : BaseBusinessEntity
    {

        public override void Validate(IBaseDado dado, TypeChange typeChange = TypeChange.None, IConnection connection = null)
        {
            base.Validate(dado, typeChange, connection);

            CelulaAreaArmazenamento caa = (CelulaAreaArmazenamento)dado;
            // The area's depósito is read through AreaArmazenamento.Value, so the comparison uses
            // the loaded area, not just its code.
            if (caa.AreaArmazenamento.Value.Deposito.Codigo != caa.Celula.Deposito.Codigo)
                throw new BusinessException("Esta célula pertence ao depósito " + caa.Celula.Deposito.Codigo + " mas a área de armazenamento " + caa.AreaArmazenamento.Codigo +
                                                 " pertence ao depósito " + caa.AreaArmazenamento.Value.Deposito.Codigo + ".",
                                                  "Escolha outra área de armazenamento para esta célula e tente gravar novamente.");

        }


    }

}
