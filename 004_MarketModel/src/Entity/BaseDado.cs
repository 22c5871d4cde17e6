using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence.Database.SGDB;

namespace Market.Model.Entity
{
    /// <summary>
    /// Objeto do modelo persistido pelo mecanismo de persistência (003).
    /// </summary>
    public interface IBaseDado : IMappedObject
    {
    }

    /// <summary>
    /// Base das entidades: notifica as alterações das propriedades e marca o objeto como modificado.
    /// As operações de banco são encaminhadas para o BaseDadoHelper.
    /// </summary>
    public abstract class BaseDado : IBaseDado
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Indica que o objeto foi alterado. A carga do banco passa pelos setters, então quem carrega zera este valor.
        /// </summary>
        public bool Modified { get; set; }

        public void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Atribui o valor ao campo somente quando ele mudou, marcando o objeto como modificado e notificando a alteração.
        /// </summary>
        protected void SetPropertyValue<T>(ref T field, T value, [CallerMemberName] string propertyName = "")
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return;
            field = value;
            Modified = true;
            NotifyPropertyChanged(propertyName);
        }

        public bool Load(bool filterOnlyPK = true, IConnection connection = null, LoaderParams pars = null, bool buscarObjFilhos = false)
        {
            if (buscarObjFilhos)
            {
                if (pars == null)
                    pars = new LoaderParams();
                pars.LoadDetails = true;
            }
            return BaseDadoHelper.Load(this, filterOnlyPK, connection, pars);
        }

        public void LoadDetails(string propertyName = null, IConnection connection = null)
        {
            BaseDadoHelper.LoadDetails(this, propertyName, connection);
        }

        public int Persist(IConnection connection = null, bool useTransaction = true, IBaseDado anterior = null, PersistParams pars = null)
        {
            return BaseDadoHelper.Persist(this, connection, useTransaction, anterior, pars);
        }

        public int Insert(IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            return BaseDadoHelper.Insert(this, connection, useTransaction, pars);
        }

        public int Update(IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            return BaseDadoHelper.Update(this, connection, useTransaction, pars);
        }

        public int Delete(IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            return BaseDadoHelper.Delete(this, connection, useTransaction, pars);
        }
    }
}
