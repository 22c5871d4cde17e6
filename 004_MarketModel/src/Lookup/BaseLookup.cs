using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Market.Lib;
using Market.Lib.Functions;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Entity;

namespace Market.Model.Lookup
{
    /// <summary>
    /// Dados da notificação de alteração de um lookup.
    /// LookupOld/LookupNew são os valores do lookup (ToString) antes e depois da alteração.
    /// </summary>
    public class LookupEventArgs : EventArgs
    {
        public ILookup ObjLookup { get; set; }
        public object LookupOld { get; set; }
        public object LookupNew { get; set; }
        public string DsLookupOld { get; set; }
        /// <summary>
        /// Verdadeiro quando a alteração vem da carga de um registro, e não do usuário.
        /// </summary>
        public bool LookupInicial { get; set; }
    }

    public class LookupException : MException
    {
        public LookupException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Lookup mapeado para uma tabela: a chave primária do lookup é gravada na coluna estrangeira da entidade que o contém.
    /// </summary>
    public abstract class BaseLookup : BaseDado, ILookup
    {
        public event LookupChangedEvent LookupChanged;
        public event BeforeLookupChangedEvent BeforeLookupChanged;

        #region Sobrescrevíveis

        /// <summary>
        /// Tipo da consulta usada para pesquisar o lookup, ou null quando não há.
        /// </summary>
        protected abstract Type getTipoConsulta();

        /// <summary>
        /// Descrição exibida: por padrão o primeiro campo mapeado que não é chave.
        /// </summary>
        protected virtual string getDsLookup()
        {
            Dictionary<Field, object> fields = DatabaseUtils.GetFields<Field>(this, (f, v) => !f.IsPK);
            if (fields == null)
                return string.Empty;
            object valor = fields.First().Value;
            return valor != null ? valor.ToString() : string.Empty;
        }

        /// <summary>
        /// Valor digitado/exibido do lookup: por padrão a chave primária.
        /// </summary>
        protected virtual string getValorLookup()
        {
            object id = GetValueID();
            return id != null ? id.ToString() : string.Empty;
        }

        /// <summary>
        /// Coluna retornada pela consulta: por padrão a coluna da chave primária.
        /// </summary>
        protected virtual string getCampoRetornoConsulta()
        {
            Field pk = getFieldPK();
            return pk != null ? pk.Name : string.Empty;
        }

        /// <summary>
        /// Limpa os campos mapeados do lookup.
        /// </summary>
        protected virtual void limparAtributos()
        {
            Dictionary<Field, object> fields = DatabaseUtils.GetFields<Field>(this);
            if (fields == null)
                return;
            foreach (Field field in fields.Keys)
            {
                Type type = field.PropertyType;
                Reflection.SetMemberValue(this, field.PropertyName, type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null);
            }
        }

        /// <summary>
        /// Atribui o valor informado como chave do lookup. Quando executaLookup retorna verdadeiro quem chamou carrega o lookup (Load).
        /// </summary>
        public virtual void SetLookup(IMKTLookupRepository repository, object lookup, ref bool executaLookup)
        {
            Limpar();
            Field pk = getFieldPK();
            Type type = Nullable.GetUnderlyingType(pk.PropertyType) ?? pk.PropertyType;
            Reflection.SetMemberValue(this, pk.PropertyName, type.IsEnum ? Enum.ToObject(type, Convert.ToInt32(lookup)) : Convert.ChangeType(lookup, type));
        }

        #endregion

        public string DsLookup
        {
            get { return getDsLookup(); }
        }

        public Type TypeConsulta
        {
            get { return getTipoConsulta(); }
        }

        public string CampoRetornoConsulta
        {
            get { return getCampoRetornoConsulta(); }
        }

        /// <summary>
        /// Verdadeiro quando o lookup não tem chave.
        /// </summary>
        public bool Vazio
        {
            get
            {
                object id = GetValueID();
                return id == null || id.ToString() == string.Empty;
            }
        }

        /// <summary>
        /// Lookups do mesmo tipo são iguais quando têm a mesma chave: é assim que o mecanismo de persistência (003)
        /// casa os itens de um detalhe com os do banco e acha os campos alterados.
        /// </summary>
        public override bool Equals(object obj)
        {
            BaseLookup outro = obj as BaseLookup;
            return outro != null && outro.GetType() == GetType() && Equals(GetValueID(), outro.GetValueID());
        }

        public override int GetHashCode()
        {
            object id = GetValueID();
            return GetType().GetHashCode() ^ (id != null ? id.GetHashCode() : 0);
        }

        public object GetValueID()
        {
            Field pk = getFieldPK();
            return pk != null ? Reflection.GetMemberValue(this, pk.PropertyName) : null;
        }

        public void Limpar()
        {
            limparAtributos();
        }

        /// <summary>
        /// Altera o lookup para o valor informado (o mesmo valor que o usuário digitaria) e carrega seus dados, notificando a alteração.
        /// Valor vazio ou não encontrado deixa o lookup vazio.
        /// </summary>
        public void SetLookup(object lookup)
        {
            string lookupOld = ToString();
            string dsLookupOld = DsLookup;
            NotifyBeforeLookupChanged(lookup, false);
            if (lookup == null || lookup.ToString() == string.Empty)
            {
                Limpar();
            }
            else
            {
                bool executaLookup = true;
                SetLookup(new LookupRepository(), lookup, ref executaLookup);
                if (executaLookup && !Load())
                    Limpar();
            }
            NotifyLookupChanged(lookupOld, dsLookupOld, false);
        }

        public void NotifyLookupChanged(object lookupOld, string dsLookupOld, bool lookupInicial = false)
        {
            NotifyPropertyChanged("DsLookup");
            LookupChanged?.Invoke(this, new LookupEventArgs() { ObjLookup = this, LookupOld = lookupOld, DsLookupOld = dsLookupOld, LookupNew = ToString(), LookupInicial = lookupInicial });
        }

        public void NotifyBeforeLookupChanged(object lookupNew, bool lookupInicial = false)
        {
            BeforeLookupChanged?.Invoke(this, new LookupEventArgs() { ObjLookup = this, LookupOld = ToString(), DsLookupOld = DsLookup, LookupNew = lookupNew, LookupInicial = lookupInicial });
        }

        /// <summary>
        /// O valor do lookup (getValorLookup), vazio quando não há.
        /// </summary>
        public override string ToString()
        {
            return getValorLookup() ?? string.Empty;
        }

        private Field getFieldPK()
        {
            List<Field> pks = DatabaseUtils.GetFields<Field>(GetType(), (f, v) => f.IsPK);
            return pks != null ? pks[0] : null;
        }

        /// <summary>
        /// Repositório usado quando o lookup é alterado por código, sem componente de tela.
        /// </summary>
        private class LookupRepository : IMKTLookupRepository
        {
            public string LookupTexto { get; set; }
            public bool Valido { get { return true; } }
        }
    }

    /// <summary>
    /// Lookup de uma entidade: Value carrega a entidade T pela chave do lookup.
    /// </summary>
    public abstract class BaseLookupObj<T> : BaseLookup, ILookupObj<T> where T : class, IBaseDado
    {
        private T value;
        private object valueID;

        /// <summary>
        /// Entidade do lookup, carregada uma vez para cada chave.
        /// </summary>
        public T Value
        {
            get
            {
                if (Vazio)
                    return null;
                if (value == null || !Equals(valueID, GetValueID()))
                {
                    value = getObjPrincipal();
                    valueID = GetValueID();
                }
                return value;
            }
            set
            {
                this.value = value;
                valueID = GetValueID();
            }
        }

        /// <summary>
        /// Entidade do lookup carregada novamente do banco.
        /// </summary>
        public T RecentValue()
        {
            value = null;
            return Value;
        }

        /// <summary>
        /// Carrega a entidade cujas colunas de chave do lookup têm os valores do lookup.
        /// </summary>
        protected virtual T getObjPrincipal()
        {
            ISGDB sgdb = ConnectionHelper.GetConn(null).SGDB;
            string sql = sgdb.GetSelect(typeof(T), new SelectParams() { Where = sgdb.GetDML_Where(this, true, "", true) });
            List<object> list = DatabaseLoader.LoadAll(sql, typeof(T));
            return list != null ? (T)list[0] : null;
        }
    }
}
