using System;

using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence.Database.SGDB;

namespace Market.Lib.Persistence.Database.Engine
{
    /// <summary>
    /// Delegate de filtro de propriedade persistente
    /// </summary>
    /// <param name="field">Propriedade que está sendo verificada e pode ser alterada</param>
    /// <param name="value">valor da propriedade que está sendo verificado</param>
    /// <returns>true para filtrar a propriedade, para remove-la do sql, false para não filtrar propriedade</returns>
    public delegate bool FilterField<E>(E field, object value) where E : Attribute, IBaseFieldAttribute;
}
