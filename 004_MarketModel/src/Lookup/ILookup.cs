/*
 * Defines the lookup contract: a description, the query type and the return field to search with,
 * and events before and after a change. ILookupObj adds a typed Value for IBaseDado results.
 */
using System;
using Market.Model.Entity;
using System.ComponentModel;
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Lookup
{

    public delegate void BeforeLookupChangedEvent(object sender, LookupEventArgs e);

    public interface ILookup : IBaseDado, IMappedObject, INotifyPropertyChanged, IMappedLookup
    {
        string DsLookup { get; }
        Type TypeConsulta { get;}
        string CampoRetornoConsulta { get; }
        event LookupChangedEvent LookupChanged;
        event BeforeLookupChangedEvent BeforeLookupChanged;
        /// <summary>
        /// executaLookup is passed by reference, so the implementation can change the caller's
        /// flag.
        /// </summary>
        void SetLookup(IMKTLookupRepository repository, object lookup, ref bool executaLookup);
    }

    public interface ILookupObj<T> : ILookup where T : IBaseDado
    {
        T Value { get; set; }
        T RecentValue();
    }
}
