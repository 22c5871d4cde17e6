/*
 * Report contract: a content description, the filters (all or not), the combined filter text and a
 * connection. LoadReport maps rows into new instances of T.
 */
using System.Collections.Generic;
using Market.Model.Search;
using Market.Lib.Persistence.Database.SGDB;

namespace Market.Model.Report
{
    public interface IBaseReport
    {
        string DescricaoConteudo();

        List<IBaseConsultaFiltro> GetFiltros(bool todos);

        string GetFiltroCompleto();

        IConnection GetConnection();

        List<T> LoadReport<T>(IConnection connection) where T : class, new();
    }
}
