/*
 * Extends the query contract to object results: Limit and OffSet page them, ExistemMaisRegistros
 * flags that more exist, and single items load with their own SQL.
 */
using System;
using System.Collections.Generic;
using Market.Model.Entity;
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence.Database.SGDB;

namespace Market.Model.Search
{
    public interface IBaseConsultaObj : IBaseConsulta
    {
        /// <summary>
        /// Limit is nullable, so "no limit" is separate from any number, while OffSet is always a
        /// plain integer.
        /// </summary>
        Nullable<Int32> Limit { get; set; }
        Int32 OffSet { get; set; }
        IBaseDado ObjMestre { get; set; }
        bool ExistemMaisRegistros { get; set; }
        List<IBaseDado> ObtemMaisRegistros(IConnection connection = null);

        Type GetTypeItem();
        IBaseDado LoadItem(IBaseDado item, IConnection connection = null);
        string GetSQLItem(IBaseDado item);
        string[] OrderBy{ get; set; }

        void Limpar();
    }
}
