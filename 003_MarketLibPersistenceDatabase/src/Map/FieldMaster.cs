using System;
using Market.Lib.Persistence.Database.Engine;

namespace Market.Lib.Persistence.Database.Map
{

    /// <summary>
    /// Informa que determinada propriedade é uma referência
    /// para uma propriedade da entidade Master, no caso de um OneToMany.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class FieldMaster : Attribute, IBaseFieldAttribute
    {

        #region IBaseFieldAttribute Members

        public string PropertyName { get; set; }
        public Type PropertyType { get; set; }
        public System.Reflection.MemberInfo PropertyInfo { get; set; }

        #endregion

        /// <summary>
        /// All reflection members start null and must be filled in before SetValue is used.
        /// </summary>
        public FieldMaster()
        {
            PropertyName = null;
            PropertyType = null;
            PropertyInfo = null;
        }

        public void SetValue(object value, object referenceObj)
        {
            DatabaseUtils.SetValue(referenceObj, this.PropertyInfo, value);
        }
    }

    /// <summary>
    /// Informa que determinada propriedade é um detalhe que está sendo
    /// referenciado por uma propriedade do tipo Lista na entidade Master,
    /// no caso de um OneToMany.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class FieldDetail : Attribute, IBaseFieldAttribute
    {

        #region IBaseFieldAttribute Members

        public string PropertyName { get; set; }
        public Type PropertyType { get; set; }
        public System.Reflection.MemberInfo PropertyInfo { get; set; }

        #endregion

        /// <summary>
        /// Both stay null for a plain one-to-many detail; they are only set for a many-to-many
        /// association.
        /// </summary>
        public ManyToManyTable ManyToManyTable { get; set; }
        public System.Collections.Generic.List<RelationField> ManyFields { get; set; }

        public FieldDetail()
        {
            PropertyName = null;
            PropertyType = null;
            PropertyInfo = null;

            this.ManyToManyTable = null;
            this.ManyFields = null;
        }

        public void SetValue(object value, object referenceObj)
        {
            DatabaseUtils.SetValue(referenceObj, this.PropertyInfo, value);
        }
    }

}
