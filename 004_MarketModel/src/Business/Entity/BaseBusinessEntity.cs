/*
 * Gives each business entity its public data operations. Load and LoadDetails forward straight to
 * the BaseBusiness helpers. Insert, Update, Delete and Persist first call Validate with the
 * matching TypeChange and reach the database only if it returns without throwing. Validate reads
 * the field mapping of the object's runtime type and throws on the first required value found
 * null, so an override that calls base keeps these checks.
 */
using Market.Lib.Functions;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Entity;
using System.Collections.Generic;

namespace Market.Model.Business.Entity
{
    public abstract class BaseBusinessEntity : BaseBusiness
    {
        #region DataBase Methods
        public virtual bool Load(IBaseDado dado, IConnection connection = null, bool filterOnlyPK = true, LoaderParams pars = null)
        {
            return BaseBusiness.loadDB(dado, connection, filterOnlyPK, pars);
        }

        public virtual void LoadDetails(IBaseDado dado, IConnection connection = null, string propertyName = null)
        {
            BaseBusiness.loadDBDetails(dado, connection, propertyName);
        }

        public virtual int Insert(IBaseDado dado, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            // Validation runs before insertDB, so a missing required value never reaches the
            // database. Update, Delete and Persist follow the same order.
            Validate(dado, TypeChange.Insert, connection);
            return BaseBusiness.insertDB(dado, connection, useTransaction, pars);
        }

        public virtual int Update(IBaseDado dado, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            Validate(dado, TypeChange.Update, connection);
            return BaseBusiness.updateDB(dado, connection, useTransaction, pars);
        }

        public virtual int Delete(IBaseDado dado, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            Validate(dado, TypeChange.Delete, connection);
            return BaseBusiness.deleteDB(dado, connection, useTransaction, pars);
        }

        public virtual int Persist(IBaseDado dado, IConnection connection = null, bool useTransaction = true, IBaseDado oldDado = null, PersistParams pars = null)
        {
            Validate(dado, TypeChange.Persist, connection);
            return BaseBusiness.persistDB(dado, connection, useTransaction, oldDado, pars);
        }

        #endregion

        #region Validate

        /// <summary>
        /// typeChange is only passed to the base hook; the checks below are the same for every kind
        /// of change, Delete included.
        /// </summary>
        public override void Validate(IBaseDado dado, TypeChange typeChange = TypeChange.None, IConnection connection = null)
        {
            base.Validate(dado, typeChange, connection);

            //Fields
            List<Field> fields = DatabaseUtils.GetFields<Field>(dado.GetType());
            if (fields != null)
            {
                foreach (Field field in fields)
                {
                    // A mapped field marked NotNull or Required must have a value unless it is a
                    // primary key; primary keys are skipped entirely.
                    if (field.NotNull || field.Required)//Se obrigatorio por causa dos não nulos
                    {
                        if (!field.IsPK)//Se não chave
                        {
                            if (Reflection.GetMemberValue(dado, field.PropertyName) == null)
                            {
                                // The field is named by its Description, or by the linked view's
                                // DisplayText when a view exists. That name appears in both the
                                // message and the suggested solution.
                                string message = field.Description;
                                if (field.View != null)
                                {
                                    message = field.View.DisplayText;
                                }
                                throw new BusinessException("O Campo " + message + " é obrigatório!", "Preencha o campo " + message + " e tente novamente.");
                            }
                        }
                    }
                }
            }

            //Views
            List<FieldView> views = DatabaseUtils.GetFields<FieldView>(dado.GetType());
            if (views != null)
            {
                foreach (FieldView view in views)
                {
                    // Views that have a Field are left to the loop above. Only unlinked views
                    // marked Required are checked here, through their own PropertyName.
                    if (view.Field == null)//Se campo não tem vinculo
                    {
                        if (view.Required)//Se obrigatorio manualmente
                        {
                            if (Reflection.GetMemberValue(dado, view.PropertyName) == null)
                            {
                                throw new BusinessException("O Campo " + view.DisplayText + " é obrigatório!", "Preencha o campo " + view.DisplayText + " e tente novamente.");
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
