using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Market.Lib.Persistence.Database.Map
{
    /// <summary>
    /// Interface para indentificar o objeto que é um META objeto controlado pelo sistema de auto persistencia
    /// </summary>
    public interface IMappedObject : INotifyPropertyChanged
    {
        /// <summary>
        /// Define ou retorna um valor que indica que este objeto foi alterado pelo usuario
        /// </summary>
        bool Modified { get; set; }

        /// <summary>
        /// Notifica que uma propriedade deste objeto foi alterada
        /// </summary>
        /// <param name="propertyName">Nome da propriedade modificada ou vazio caso seja uma notificação genérica</param>
        void NotifyPropertyChanged([CallerMemberName]String propertyName = "");
    }
}
