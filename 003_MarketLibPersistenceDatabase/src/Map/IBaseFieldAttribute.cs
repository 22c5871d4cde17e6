using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Market.Lib.Persistence.Database.Map
{
    /// <summary>
    /// Interface base dos atributos de mapeamento de propriedades
    /// </summary>
    public interface IBaseFieldAttribute : _Attribute
    {
        /// <summary>
        /// Nome da propriedade mapeada
        /// </summary>
        string PropertyName { get; set; }
        /// <summary>
        /// Tipo da propriedade mapeada
        /// </summary>
        Type PropertyType { get; set; }
        /// <summary>
        /// Informações de reflexão da propriedade mapeada
        /// </summary>
        MemberInfo PropertyInfo { get; set; }
        /// <summary>
        /// Atribui o valor à propriedade mapeada do objeto de referência
        /// </summary>
        /// <param name="value">Valor a ser atribuido</param>
        /// <param name="referenceObj">Objeto que recebe o valor</param>
        void SetValue(object value, object referenceObj);
    }
}
