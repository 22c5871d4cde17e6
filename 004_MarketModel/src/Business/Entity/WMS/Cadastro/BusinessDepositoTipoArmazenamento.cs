/*
 * After base validation, rejects linking a depósito to any storage type whose
 * ExpedicaoArmazenamento is anything other than Nenhum. The check applies to every kind of change.
 */
using Market.Model.Entity;
using Market.Model.Entity.WMS.Cadastro;
using Market.Lib.Persistence.Database.SGDB;

namespace Market.Model.Business.Entity.WMS.Cadastro
{

    public class BusinessDepositoTipoArmazenamento : BaseBusinessEntity
    {

        public override void Validate(IBaseDado dado, TypeChange typeChange = TypeChange.None, IConnection connection = null)
        {
            base.Validate(dado, typeChange, connection);

            if (((DepositoTipoArmazenamento)dado).TipoArmazenamento.Value.ExpedicaoArmazenamento != ExpedicaoArmazenamento.Nenhum)
                throw new BusinessException("Não é possível vincular um tipo de armazenamento de expedição nas áreas de armazenamento do depósito.",
                                                 "Utilize outro tipo de armazenamento.");
        }


    }

}
