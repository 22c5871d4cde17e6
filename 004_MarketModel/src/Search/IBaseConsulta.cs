/*
 * Query contract: a data dictionary loaded by CarregarDicionario, filters combined into a filter
 * string, and SQL text. Results return as a DataTable over a connection, with getConnectionDefault
 * supplying one.
 */
using System.Data;
using System.Collections.Generic;
using Market.Lib.Persistence.Database.Engine;
using Market.Model.Entity;
using System.ComponentModel;
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence.Database.SGDB;

namespace Market.Model.Search
{

    public delegate void EventFilterChanged(BaseConsultaFiltro FiltroModificado);

    public interface IBaseConsulta : IBaseDado, IMappedObject, INotifyPropertyChanged
    {
        DataDictionary Dicionario { get; set; }

        void CarregarDicionario();
        List<IBaseConsultaFiltro> GetFiltros(bool todos=false);

        string GetFiltroCompleto();

        IConnection getConnectionDefault();

        string GetSQL();

        bool UtilizaSomenteAtivos { get; set; }

        /// <summary>
        /// connection may be omitted, in which case it is null.
        /// </summary>
        DataTable GetDataTable(IConnection connection = null);

        string GetDescricaoConteudo();
    }
}
