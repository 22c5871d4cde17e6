using System;
using System.Collections.Generic;
using System.Reflection;
using Market.Lib.Functions;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence.Database.SGDB;

namespace Market.Model.Entity
{
    /// <summary>
    /// Operações de banco e de mapeamento sobre os objetos do modelo. As de banco passam pela regra de negócio do tipo
    /// (Business.BusinessController), que as executa pelo mecanismo de persistência (003).
    /// </summary>
    public static class BaseDadoHelper
    {
        #region Persistência

        private static Market.Model.Business.Entity.BaseBusinessEntity business(IBaseDado dado)
        {
            return Market.Model.Business.BusinessController.CreateBusinessEntity(dado.GetType());
        }

        public static bool Load(this IBaseDado dado, bool filterOnlyPK = true, IConnection connection = null, LoaderParams pars = null)
        {
            return business(dado).Load(dado, connection, filterOnlyPK, pars);
        }

        public static void LoadDetails(this IBaseDado dado, string propertyName = null, IConnection connection = null)
        {
            business(dado).LoadDetails(dado, connection, propertyName);
        }

        /// <summary>
        /// Insere ou altera o registro; com o objeto anterior somente as diferenças são gravadas.
        /// </summary>
        public static int Persist(this IBaseDado dado, IConnection connection = null, bool useTransaction = true, IBaseDado anterior = null, PersistParams pars = null)
        {
            return business(dado).Persist(dado, connection, useTransaction, anterior, pars);
        }

        public static int Insert(this IBaseDado dado, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            return business(dado).Insert(dado, connection, useTransaction, pars);
        }

        public static int Update(this IBaseDado dado, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            return business(dado).Update(dado, connection, useTransaction, pars);
        }

        public static int Delete(this IBaseDado dado, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            return business(dado).Delete(dado, connection, useTransaction, pars);
        }

        #endregion

        #region Mapeamento

        /// <summary>
        /// Copia os valores da chave primária de origem para destino.
        /// </summary>
        public static void SetPKey(this IBaseDado destino, IBaseDado origem)
        {
            Dictionary<Field, object> pks = DatabaseUtils.GetFields<Field>(origem, (f, v) => f.IsPK);
            if (pks == null)
                return;
            foreach (KeyValuePair<Field, object> pk in pks)
                Reflection.SetMemberValue(destino, pk.Key.PropertyName, pk.Value);
        }

        /// <summary>
        /// Descrição da tabela do objeto (Table.Description).
        /// </summary>
        public static string Description(this IBaseDado dado)
        {
            TableAttribute table = DatabaseUtils.GetTable(dado);
            return table != null ? table.Description : string.Empty;
        }

        /// <summary>
        /// Nome do atributo mapeado para a coluna informada, ou null quando nenhum atributo a mapeia.
        /// </summary>
        public static string AtributeFromField(this IBaseDado dado, string fieldName)
        {
            List<Field> fields = DatabaseUtils.GetFields<Field>(dado.GetType(), (f, v) => string.Equals(f.Name, fieldName, StringComparison.OrdinalIgnoreCase));
            return fields != null ? fields[0].PropertyName : null;
        }

        public static Type AtributeType(this IBaseDado dado, string atributo)
        {
            MemberInfo member = Reflection.GetMemberInfo(dado, atributo);
            return member != null ? Reflection.GetMemberType(member) : null;
        }

        /// <summary>
        /// Indica se o atributo é um lookup.
        /// </summary>
        public static bool AtributeLookup(this IBaseDado dado, string atributo)
        {
            Type type = AtributeType(dado, atributo);
            return type != null && typeof(IMappedLookup).IsAssignableFrom(type);
        }

        /// <summary>
        /// Indica se o atributo é um enumerado (também anulável).
        /// </summary>
        public static bool AtributeEnum(this IBaseDado dado, string atributo)
        {
            Type type = AtributeType(dado, atributo);
            return type != null && (type.IsEnum || (Nullable.GetUnderlyingType(type) != null && Nullable.GetUnderlyingType(type).IsEnum));
        }

        /// <summary>
        /// Texto de exibição do atributo (FieldView.DisplayText), ou o próprio nome do atributo quando não há.
        /// </summary>
        public static string AtributeDisplayText(this IBaseDado dado, string atributo)
        {
            MemberInfo member = Reflection.GetMemberInfo(dado, atributo);
            FieldView view = member != null ? member.GetCustomAttribute<FieldView>(true) : null;
            return view != null && !string.IsNullOrEmpty(view.DisplayText) ? view.DisplayText : atributo;
        }

        #endregion
    }
}
