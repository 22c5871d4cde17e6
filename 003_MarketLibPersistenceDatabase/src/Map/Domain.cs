using System;

namespace Market.Lib.Persistence.Database.Map
{
    /// <summary>
    /// SetValue always throws here, so subclasses that are assigned through reflection need their
    /// own implementation.
    /// </summary>
    public class BaseFieldAttribute : Attribute, IBaseFieldAttribute
    {
        public BaseFieldAttribute()
        {
            this.PropertyName = null;
            this.PropertyType = null;
            this.PropertyInfo = null;
        }

        #region IBaseFieldAttribute Members

        public string PropertyName { get; set; }
        public Type PropertyType { get; set; }
        public System.Reflection.MemberInfo PropertyInfo { get; set; }


        public void SetValue(object value, object referenceObj)
        {
            // Fails loudly instead of ignoring the assignment, so a missed override shows up at
            // the first write.
            throw new MException("Método setvalues não implementado para " + GetType().FullName);
        }

        #endregion
    }
    /// <summary>
    /// Atributo que designa campos de dominio que podem ser utilizados
    /// na classe de persistencia sem necessidade de se especificar mais detalhes.
    /// 
    /// NOTA:
    /// Sempre que o dominio for alterado ele vai refletir em todas as classes que o utilizarem, logo
    /// isso vai gerar um "custo" ao schema.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class Domain : FieldTypeDefinition
    {
        /// <summary>
        /// Informe aqui o nome do Schema que contém esta Domain.
        /// Padrão: *
        /// *     - Indica que o domínio está em qualquer schema (Flexível).
        /// <<any_schema_name>> - Indica que está no schema especificado (Mais restrito).
        /// </summary>
        public string Schema { get; set; }

        /// <summary>
        /// Schema stays null unless set; the documented "*" default is not assigned here.
        /// </summary>
        public Domain()
        { }
    }

    /// <summary>
    /// Only marks a method with an intercept type; nothing here calls it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class DomainInterceptValue : Attribute
    {
        public DomainInterceptValueType Type { get; set; }
        public DomainInterceptValue()
        {
        }

        public DomainInterceptValue(DomainInterceptValueType type)
        {
            this.Type = type;
        }
    }

}
