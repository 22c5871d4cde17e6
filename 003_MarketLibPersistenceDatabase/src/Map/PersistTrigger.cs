using System;
using Market.Lib.Persistence.Database.SGDB;

namespace Market.Lib.Persistence.Database.Map
{
    /// <summary>
    /// A struct, so each handler receives a copy; changing its fields does not affect the caller's
    /// instance.
    /// </summary>
    public struct PersistTriggerArgs
    {
        /// <summary>
        /// Momento que esta trigger está sendo executado
        /// </summary>
        public PersistTriggerMoment Moment;
        /// <summary>
        /// Informa o evento que que está executando a trigger
        /// </summary>
        public PersistTriggerEvent Event;
        /// <summary>
        /// Esta conexão pode ser utilizada para executar comandos no Banco de Dados, mas deve-se tomar cuidado
        /// para não executar comandos que farão loop (Ex: Inserções em tabelas que geram trigger de Inserções e essa tabela
        /// por fim gera inserções na tabela original.).
        /// </summary>
        public IConnection Connection;

        public PersistTriggerArgs(PersistTriggerMoment moment, PersistTriggerEvent event_, IConnection connection)
        {
            this.Moment = moment;
            this.Event = event_;
            this.Connection = connection;
        }
    }

    /// <summary>
    /// Events is plural so one method can cover several events, assuming the enum is combined as
    /// flags.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class PersistTriggerAttribute : Attribute
    {
        public PersistTriggerMoment Moment { get; set; }
        public PersistTriggerEvent Events { get; set; }

        public PersistTriggerAttribute()
        {

        }

        public PersistTriggerAttribute(PersistTriggerMoment moment, PersistTriggerEvent events)
        {
            this.Moment = moment;
            this.Events = events;
        }
    }
}
