/*
 * Defines a business entity on which every generic data operation is refused. Load, Insert,
 * Persist, Delete and Update each throw a BusinessException with the same message before touching
 * the database, so no IBaseDado can be read or written through this class.
 */
using Market.Model.Business.Entity.WMS.Ressuprimento;
using Market.Model.Business.Entity.WMS.Cadastro;
using Market.Model.Entity;
using Market.Model.Entity.WMS;
using Market.Lib.Persistence.Database.Engine;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Cadastro;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Lookup.WMS.Separacao;
using Market.Model.Lookup.WMS.Cadastro;
using Market.Lib.Functions;

namespace Market.Model.Business.Entity.WMS.Ressuprimento
{
    public class BusinessRessuprir : BaseBusinessEntity
    {
        #region Overrides
        /// <summary>
        /// Load refuses as well, whatever the arguments, so an instance cannot be filled through
        /// the generic loader.
        /// </summary>
        public override bool Load(IBaseDado dado, IConnection connection = null, bool filterOnlyPK = true, LoaderParams pars = null)
        {
            throw new BusinessException("Comando não disponível nesse tipo de objeto", "", "");
        }

        /// <summary>
        /// Insert throws without looking at the data or the connection, so nothing is written.
        /// </summary>
        public override int Insert(IBaseDado dado, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            throw new BusinessException("Comando não disponível nesse tipo de objeto", "", "");
        }

        /// <summary>
        /// Persist, Delete and Update likewise throw regardless of their arguments, so any caller
        /// of these operations gets the same BusinessException.
        /// </summary>
        public override int Persist(IBaseDado dado, IConnection connection = null, bool useTransaction = true, IBaseDado oldDado = null, PersistParams pars = null)
        {
            throw new BusinessException("Comando não disponível nesse tipo de objeto", "", "");
        }

        public override int Delete(IBaseDado dado, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            throw new BusinessException("Comando não disponível nesse tipo de objeto", "", "");
        }

        public override int Update(IBaseDado dado, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            throw new BusinessException("Comando não disponível nesse tipo de objeto", "", "");
        }
        #endregion
    }
}
