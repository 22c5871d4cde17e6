/*
 * Query with selectable kinds: CriarInstanciaConsulta builds an item object for a kind code, and
 * PreparaFiltrosTipo sets filters for it. The item object then handles SQL, paging and loading.
 */
using System;
using System.Collections.Generic;
using Market.Model.Entity;
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence.Database.SGDB;

namespace Market.Model.Search
{
    public interface IBaseConsultaObjTipo : IBaseConsultaTipo, IBaseConsultaObj
    {
        IBaseConsultaObjTipoItem CriarInstanciaConsulta(Int32 codigoTipoConsulta);

        void PreparaFiltrosTipo(Int32 codigoTipoConsulta);

    }

    public interface IBaseConsultaObjTipoItem
    {
        bool ExistemMaisRegistros { get; set; }
        Nullable<Int32> Limit { get; set; }
        Int32 OffSet { get; set; }

        string[] GetOrderByDefault();

        /// <summary>
        /// The item methods take the owning query as a parameter, so the item object can read that
        /// query's members.
        /// </summary>
        IBaseDado LoadItem(IBaseConsultaObjTipo objConsulta, IBaseDado item, IConnection connection = null);

        string GetSQLItem(IBaseConsultaObjTipo objConsulta, IBaseDado item);

        string GetSQL(IBaseConsultaObjTipo objConsulta);

        /// <summary>
        /// Unlike IBaseConsultaObj.ObtemMaisRegistros, this one receives the main SQL text as a
        /// string argument.
        /// </summary>
        List<IBaseDado> ObtemMaisRegistros(string sqlPrincipal, IConnection connection = null);

        Type GetTypeItem();

        string DescricaoConteudo();

        void Limpar();

    }
}
