/*
 * Marks TransferenciaPosicao as having no database representation of its own. Its Validate always
 * throws a BusinessException reporting an internal error, so any path that validates an instance
 * of it fails.
 */
using Market.Model.Entity.WMS.Armazenamento.Transferencia;
using Market.Model.Entity.WMS.Cadastro;
using Market.Lib.Functions;
using Market.Lib.Persistence.Database.SGDB;
using Market.Lib.Persistence.Database.Engine;

namespace Market.Model.Business.Entity.WMS.Armazenamento.Transferencia
{
    public class BusinessTransferenciaPosicao : BaseBusinessEntity
    {
        public override void Validate( Market.Model.Entity.IBaseDado dado, Model.Business.TypeChange typeChange = TypeChange.None, Lib.Persistence.Database.SGDB.IConnection connection = null )
        {
            throw new BusinessException( "ERRO INTERNO: Este objeto não tem uma representação na base de dados.");            
        }        
    }
}
