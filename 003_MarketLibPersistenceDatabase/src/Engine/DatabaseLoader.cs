using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using Market.Lib.Functions;
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence.Database.SGDB;
using Market.Lib.Persistence.Log;

namespace Market.Lib.Persistence.Database.Engine {
  public static class DatabaseLoader {


    public static void SetValueLookupReference(Object obj) {
      if (obj is IMappedLookup) {
        return;
      }
      // Only fields with a non-empty ReferenceLookup are considered; these pair a lookup object
      // property with a plain reference member that holds its key.
      var fieldsInFK = obj.GetFields<FieldView>(delegate(FieldView field, Object value) { return (field.ReferenceLookup ?? string.Empty) != string.Empty; });
      if (fieldsInFK != null) {
        foreach (var field in fieldsInFK) {
          var lookup = (IMappedLookup)Reflection.GetMemberValue(obj, field.Key.PropertyName);
          // A null or Vazio lookup leaves the reference member unchanged, so a previous key value
          // stays in place.
          if (lookup != null && !lookup.Vazio) {
            // The lookup's string form is converted to match the reference member type: Integer to
            // Int32, BigInt to Int64, any other type kept as a string. A non-numeric string for
            // Integer or BigInt makes Convert throw FormatException.
            if (field.Key.DataType == DataType.Integer) {
              Reflection.SetMemberValue(obj, field.Key.ReferenceLookup, Convert.ToInt32(Reflection.GetMemberValue(obj, field.Key.PropertyName).ToString()));
            } else if (field.Key.DataType == DataType.BigInt) {
              Reflection.SetMemberValue(obj, field.Key.ReferenceLookup, Convert.ToInt64(Reflection.GetMemberValue(obj, field.Key.PropertyName).ToString()));
            } else {
              Reflection.SetMemberValue(obj, field.Key.ReferenceLookup, Reflection.GetMemberValue(obj, field.Key.PropertyName).ToString());
            }
          }
        }
      }
    }
    /// <summary>
    /// Inverse of SetValueLookupReference: builds a new lookup instance from the reference member
    /// value. Each lookup property type needs a parameterless constructor and must implement
    /// IMappedLookup, or the cast fails.
    /// </summary>
    public static void LoadValueLookupReference(Object obj) {
      if (obj is IMappedLookup) {
        return;
      }
      var fieldsInFK = obj.GetFields<FieldView>(delegate(FieldView field, Object value) { return (field.ReferenceLookup ?? string.Empty) != string.Empty; });
      if (fieldsInFK != null) {
        foreach (var field in fieldsInFK) {
          var lookup = (IMappedLookup)Activator.CreateInstance(field.Key.PropertyType);
          lookup.SetLookup(Reflection.GetMemberValue(obj, field.Key.ReferenceLookup));
          Reflection.SetMemberValue(obj, field.Key.PropertyName, lookup);
        }
      }
    }

    private const string METHOD_LOAD_ALL = "LoadAll";
    private const string METHOD_LOAD_ALL_GENERIC = METHOD_LOAD_ALL + "<T>";

    /// <summary>
    /// Recupera um objeto da base de dados com os valores de sua representacao na base de dados 
    /// Lança exceções em caso de problemas. Retorna false quando não encontrar o objeto na base de dados 
    /// </summary>
    /// <param name="obj">Um objeto populado com os campos de índice e/ou referência</param>
    /// <param name="filterOnlyPK">
    /// Caso true, considerar somente campos anotados como PK ou somente campos anotados como FK se não houver campos anotados como PK
    /// Caso false, considerar todos os campos exceto os anotados como PK
    /// </param>
    /// <param name="connection">Parâmetro opcional. Indica a conexão com o banco de dados que irá ser utilizada</param>
    public static bool Load(Object obj, bool filterOnlyPK = true, IConnection connection = null, LoaderParams pars = null) {
      obj.CheckInstance(MethodInfo.GetCurrentMethod(), "Parâmetro \"obj\" não pode ser null");
      obj.CheckTableAnnotation(MethodInfo.GetCurrentMethod());
      // Lookup keys are copied into their reference members first so they can take part in the
      // where clause built below.
      SetValueLookupReference(obj);
      var table = obj.GetTable();
      string sql = "select *" + "\n" +
                   "from " + connection.GetConn().SGDB.GetSQLPart_TableName(table) + "\n";
      var where = connection.GetConn().SGDB.GetDML_Where(obj, filterOnlyPK, "", true);
      // With an empty where clause the query has no filter and the first row of the whole table is
      // loaded.
      if (!where.IsEmpty(true)) {
        sql += "where " + where;
      }
      using (DataTable dt = DatabaseUtils.ExecuteDataTable(sql, connection)) {
        if (dt.Rows.Count > 0) {
          // Only the first row is used; if several rows match, the rest are ignored.
          SetObjectValues(obj, dt.Rows[0], connection, null);
          // pars defaults to null, so GetLoadDetails must accept a null receiver; it is called as
          // an extension method.
          if (pars.GetLoadDetails()) {
            LoadDetails(obj, connection);
          }
          return true;
        } else {
          return false;
        }
      }
    }


    /// <summary>
    /// Recupera os detalhes de um objeto mestre
    /// A propriedade que receberá os detalhes, para funcionar corretamente, precisa estar anotada com FieldDetail
    /// Lança exceções em caso de problemas
    /// </summary>
    /// <param name="obj">Um objeto mestre populado com os campos de índice e/ou referência</param>
    /// <param name="connection">Parâmetro opcional. Indica a conexão com o banco de dados que irá ser utilizada</param>
    /// <param name="propertyName">Nome da propriedade que receberá os detalhes. Caso não seja icluído irá assumir todas as propriedades do objeto anotadas como detalhes</param>
    public static void LoadDetails(Object obj, IConnection connection = null, string propertyName = null) {
      var fields = obj.GetFields<FieldDetail>();
      if (fields != null) {
        obj.CheckInstance(MethodInfo.GetCurrentMethod(), "Parâmetro \"obj\" não pode ser null");
        obj.CheckTableAnnotation(MethodInfo.GetCurrentMethod());
        // The result of this call is discarded; it only runs the where-clause generation against
        // the master object.
        DatabaseUtils.GetConnection(connection).SGDB.GetDML_Where(obj, true, "", true);
        foreach (var field in fields) {
          // An empty or null propertyName loads every FieldDetail member; otherwise only the
          // member with exactly that name, compared case-sensitively.
          if (propertyName.IsEmpty(true) || field.Key.PropertyName.Equals(propertyName)) {
            Type type = field.Key.PropertyType;
            Type[] genericType = type.GetGenericArguments();
            bool isList = false;
            // A property typed as a non-generic subclass of List<Object> has no generic arguments
            // of its own, so the element type is read from its base type and the result is later
            // copied into a new instance of that subclass.
            if (genericType.Length == 0 && type.ExtendsOf(typeof(List<Object>))) {
              genericType = type.BaseType.GetGenericArguments();
              isList = true;
            }
            if (genericType.Length == 1) {
              Object resp = null;
              Type[] paramTypes = new[] { typeof(Object), typeof(bool), typeof(IConnection), typeof(LoaderParams) };
              // The master object itself is the filter, with filterOnlyPK true, and the
              // LoaderParams carries the master and the detail field so each loaded row can
              // receive the master as owner.
              Object[] paramValues = new Object[] { obj, true, connection, new LoaderParams() { MasterObjectReference = obj, FieldDetail = field.Key } };
              // The lookup selects the open generic LoadAll(Object, bool, IConnection,
              // LoaderParams) overload by its parameter types; changing that signature makes this
              // return null and raises the LoaderException below.
              MethodInfo methodLoadAllGeneric = typeof(DatabaseLoader).GetMethod(METHOD_LOAD_ALL, paramTypes);
              if (methodLoadAllGeneric == null) {
                throw new LoaderException("Internal Error: Não foi possivel encontrar o método " + METHOD_LOAD_ALL_GENERIC + "(object, bool, " + typeof(IConnection).Name + ", " + typeof(LoaderParams).Name + ") na classe \"" + typeof(DatabaseLoader).Name + "\"");
              }
              resp = methodLoadAllGeneric.MakeGenericMethod(genericType).Invoke(null, paramValues);
              if (isList) {
                if (resp is IEnumerable) {
                  var list = Activator.CreateInstance(type);
                  var enumerator = ((IEnumerable)resp).GetEnumerator();
                  // Reset is called before iterating; enumerators of List<T> accept it, but other
                  // IEnumerable results could throw here.
                  enumerator.Reset();
                  while (enumerator.MoveNext()) {
                    list.ExecuteMemberMethod("Add", enumerator.Current);
                  }
                  resp = list;
                }
              }
              if (resp != null) {
                // Every detail that is a mapped object gets its lookup objects rebuilt and each
                // FieldMaster member pointed back to the master, so details never hold a separate
                // copy of the master.
                foreach (object itemDetailObj in (IEnumerable)resp) {
                  //Setar referência do mestre para todos os detalhes
                  if (itemDetailObj is IMappedObject) {
                    LoadValueLookupReference(itemDetailObj);
                    var fieldsMaster = itemDetailObj.GetFields<FieldMaster>();
                    if (fieldsMaster != null) {
                      foreach (var fieldMaster in fieldsMaster) {
                        itemDetailObj.SetMemberValue(fieldMaster.Key.PropertyName, obj);
                      }
                    }
                  }
                }
              }
              // When LoadAll finds no rows it returns null, so the detail property is set to null
              // rather than to an empty list.
              field.Key.SetValue(resp, obj);
            }
          }
        }
      }
    }
    /// <summary>
    /// Recupera valores de lookup de um objeto mapeado para uma tabela
    /// </summary>
    /// <param name="obj">Objeto mapeado para uma tabela</param>
    /// <param name="connection">Parâmetro opcional. Indica a conexão com o banco de dados que irá ser utilizada</param>
    public static void LoadLookups(Object obj, IConnection connection = null) {
      obj.CheckInstance(MethodInfo.GetCurrentMethod(), "Parâmetro 'obj' não pode ser null");
      obj.CheckTableAnnotation(MethodInfo.GetCurrentMethod());
      foreach (var memberInfo in Reflection.GetFieldsAndPropertiesInfo(obj, true, true)) {
        if (memberInfo.GetCustomAttribute<Field>() != null && typeof(IMappedLookup).IsAssignableFrom(Reflection.GetMemberType(memberInfo))) {
          Object value = Reflection.GetMemberValue(obj, memberInfo);
          if (value != null) {
            // Each non-null lookup is loaded by its own primary key; a lookup whose row is not
            // found keeps its current values because the false result is ignored.
            Load(value, true, connection);
          }
        }
      }
    }






    /// <summary>
    /// Carrega uma lista de objetos a partir de uma linha de SQL
    /// </summary>
    /// <param name="sql">Uma linha de SQL</param>
    /// <param name="mappedType">deve ser do tipo System.Type para um objeto mapeado</param>
    /// <param name="connection">Parâmetro opcional. Indica a conexão com o banco de dados que irá ser utilizada</param>
    public static List<Object> LoadAll(string sql, Type mappedType, IConnection connection = null, LoaderParams pars = null) {
      var list = new List<Object>();
      using (DataTable dt = DatabaseUtils.ExecuteDataTable(sql, connection)) {
        foreach (DataRow row in dt.Rows) {
          Object obj = Activator.CreateInstance(mappedType);
          SetObjectValues(obj, row, connection, pars.GetMasterObjectReference());
          if (pars.GetLoadDetails()) {
            LoadDetails(obj, connection);
          }
          list.Add(obj);
        }
      }
      // No rows gives null instead of an empty list, so callers must check for null before
      // iterating.
      if (list.Count == 0) {
        list = null;
      }
      return list;
    }
    /// <summary>
    /// Carrega uma lista de objetos a partir de uma linha de SQL
    /// </summary>
    /// <param name="type">System.Type para um objeto mapeado</param>
    /// <param name="filter">Opcional. Pré condição para aplicar o select. Irá trazer somente os registros que atenderem a essa pré condição</param>
    /// <param name="groudBy">Opcional. GroupBy a ser aplicado na Consulta</param>
    /// <param name="orderBy">Opcional. OrderBy a ser aplicado na consulta. Se não preechido coloca "1" como OrderBy</param>
    /// <param name="connection">Parâmetro opcional. Indica a conexão com o banco de dados que irá ser utilizada</param>
    public static List<Object> LoadAll(Type type, IConnection connection = null, string filter = "", string groudBy = "", string orderBy = "", LoaderParams pars = null) {
      type.CheckTableAnnotation(MethodInfo.GetCurrentMethod());
      type.GetTable();
      // An empty orderBy becomes "1", meaning order by the first selected column, so results come
      // back in a stable order by default.
      return LoadAll(connection.GetConn().SGDB.GetSelect(type, new SelectParams() { Where = filter, GroupBy = groudBy, OrderBy = orderBy.IsEmpty(true) ? "1" : orderBy }), type, connection, pars);
    }
    /// <summary>
    /// Carrega uma lista de objetos a partir de uma linha de SQL
    /// </summary>
    /// <param name="sql">Uma linha de SQL</param>
    /// <param name="connection">Parâmetro opcional. Indica a conexão com o banco de dados que irá ser utilizada</param>
    public static List<T> LoadAll<T>(string sql, IConnection connection = null, LoaderParams pars = null) where T : class, new() {
      var Resp = new List<T>();
      using (DataTable dt = DatabaseUtils.ExecuteDataTable(sql, connection)) {
        foreach (DataRow row in dt.Rows) {
          T entity = new T();
          SetObjectValues(entity, row, connection, pars.GetMasterObjectReference());
          if (pars.GetLoadDetails()) {
            LoadDetails(entity, connection);
          }
          Resp.Add(entity);
        }
      }
      if (Resp.Count == 0) {
        Resp = null;
      }
      return Resp;
    }
    /// <summary>
    /// Carrega uma lista de objetos a partir de um objeto mapeado mestre usado para filtrar
    /// Caso algum campo do filterObj esteja null, irá ser desconsiderado no filtro
    /// </summary>
    /// <param name="filterObj">objeto mapeado usado para filtrar</param>
    /// <param name="filterOnlyPK">
    /// Caso true, considerar somente campos anotados como PK ou somente campos anotados como FK se não houver campos anotados como PK
    /// Caso false, considerar todos os campos exceto os anotados como PK
    /// </param>
    /// <param name="connection">Parâmetro opcional. Indica a conexão com o banco de dados que irá ser utilizada</param>
    public static List<T> LoadAll<T>(Object filterObj, bool filterOnlyPK = true, IConnection connection = null, LoaderParams pars = null) where T : class, new() {
      filterObj.CheckInstance(MethodInfo.GetCurrentMethod(), "Parâmetro \"filterObj\" não pode ser null!");
      typeof(T).CheckTableAnnotation(MethodInfo.GetCurrentMethod());
      ISGDB sgdb = connection.GetConn().SGDB;
      var where = sgdb.GetDML_Where(filterObj, filterOnlyPK, "", true);
      return LoadAll<T>(sgdb.GetSelect(typeof(T), new SelectParams() { Where = where }), connection, pars);
    }
    /// <summary>
    /// Carrega todos os objetos da tabela
    /// </summary>
    /// <param name="connection">Parâmetro opcional. Indica a conexão com o banco de dados que irá ser utilizada</param>
    public static List<T> LoadAll<T>(IConnection connection = null, LoaderParams pars = null) where T : class, new() {
      typeof(T).CheckTableAnnotation(MethodInfo.GetCurrentMethod());
      return LoadAll<T>(connection.GetConn().SGDB.GetSelect(typeof(T), null), connection, pars);
    }






    /// <summary>
    /// Retorna o primeiro objeto da consulta
    /// </summary>
    /// <param name="sql">Uma linha de SQL</param>
    /// <param name="connection">Parâmetro opcional. Indica a conexão com o banco de dados que irá ser utilizada</param>
    public static T LoadFirst<T>(string sql, IConnection connection = null, LoaderParams pars = null) where T : class, new() {
      var list = LoadAll<T>(sql, connection, pars);
      // IsEmpty is expected to be true for a null list, since LoadAll returns null when there are
      // no rows.
      return list.IsEmpty() ? null : list[0];
    }
    /// <summary>
    /// Retorna o primeiro objeto da consulta. Caso algum campo do filterObj esteja null, irá ser desconsiderado no filtro
    /// </summary>
    /// <param name="filterObj">objeto mapeado usado para filtrar</param>
    /// <param name="filterOnlyPK">
    /// Caso true, considerar somente campos anotados como PK ou somente campos anotados como FK se não houver campos anotados como PK
    /// Caso false, considerar todos os campos exceto os anotados como PK
    /// </param>
    /// <param name="connection">Parâmetro opcional. Indica a conexão com o banco de dados que irá ser utilizada</param>
    public static T LoadFirst<T>(Object filterObj, bool filterOnlyPK = true, IConnection connection = null, LoaderParams pars = null) where T : class, new() {
      var list = LoadAll<T>(filterObj, filterOnlyPK, connection, pars);
      return list.IsEmpty() ? null : list[0];
    }
    /// <summary>
    /// Retorna o primeiro objeto da tabela
    /// </summary>
    /// <param name="connection">Parâmetro opcional. Indica a conexão com o banco de dados que irá ser utilizada</param>
    public static T LoadFirst<T>(IConnection connection = null, LoaderParams pars = null) where T : class, new() {
      var list = LoadAll<T>(connection, pars);
      return list.IsEmpty() ? null : list[0];
    }


    public static void SetObjectValues(Object obj, DataRow row, IConnection connection, Object ownerObj = null) {
      if (obj == null || row == null) {
        var ex = new MException("[" + typeof(DatabaseLoader).FullName + "->SetObjectValues(object, IDataReader)] Parâmetro \"obj\" e/ou \"row\" não podem ser null!");
        if (LogManager.Enabled) {
          LogManager.Instance.Error(ex, "Erro ao atribuir valores retornados da base de dados para o objeto", typeof(DatabaseLoader), "SetObjectValues(object, IDataReader)", true);
        }
        throw ex;
      }
      foreach (var memberInfo in Reflection.GetFieldsAndPropertiesInfo(obj.GetType(), true, true)) {
        Field field = memberInfo.GetField<Field>();
        if (field != null) {
          if (field.Name == null || field.Name.Equals(string.Empty)) {
            throw new Exception("ERRO INTERNO: Anotação Field.Name do objeto " + obj.GetType().ToString() + " está vazia");
          }
          // Description is only required when the library setting asks for it, and lookup types
          // are always exempt.
          if (MarketLibraryParams.ValidateFieldDescriptionRequired && !(obj is IMappedLookup)) {
            if (field.Description == null || field.Description.Equals(string.Empty)) {
              throw new Exception("ERRO INTERNO: Anotação Field.Description do objeto " + obj.GetType().ToString() + " está vazia");
            }
          }
          Type memberType = memberInfo.GetMemberType();
          Object value = row.GetValue(field.Name, false);
          if (field.Domain != null) {
            // Only the first static method marked DomainInterceptValue of type GetObjectValue transforms the
            // raw column value; any later ones are skipped because of the break.
            foreach (var methodInfo in field.Domain.GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static)) {
              var interceptValue = methodInfo.GetCustomAttribute<DomainInterceptValue>();
              if (interceptValue != null && interceptValue.Type == DomainInterceptValueType.GetObjectValue) {
                Object[] parameters = new object[] { value };
                value = methodInfo.Invoke(null, parameters);
                break;
              }
            }
          }
          // Enums are checked before the class branch so enum members, including nullable ones
          // when the true argument allows them, never reach the class loader even when the value
          // is null.
          if (Reflection.IsEnum(memberType, true)) {
            DatabaseUtils.SetObjectValueFieldEnum(obj, field, value, memberType);
          } else if (value != null && !memberType.IsPrimitiveType() && !memberType.IsEquivalentTo(typeof(IEnumerable))) {
            DatabaseUtils.SetObjectValueFieldClass(obj, field, value, memberType, connection, ownerObj);
          } else {
            DatabaseUtils.SetValue(obj, memberInfo, value);
          }
        }
      }
      // Lookup objects are rebuilt only after all columns are set, because they read the reference
      // members filled above.
      LoadValueLookupReference(obj);
    }
  }



  public class PersistParams {
    /// <summary>
    ///  Atributo usado para persistência em cascata de objetos que tem forte amarração.
    ///  Útil principalmente quando persistindo em loop vários objetos mestre-detalhe.
    ///  Deve ser usado em conjunto com LoaderParams.
    ///  O frequência com que os detalhes iram ser persistidos vai ser determinado pela anotação [TableDetail.UpdateOption] que além da oção Ignore, pode também ser Delete e Update
    ///  Atributo herdado por padrão do PersistParams da conexão caso não seje instanciado
    /// </summary>
    public bool IgnoreDetails { get; set; }
    public PersistParams() {
      this.IgnoreDetails = false;
    }
  }
  public static class PersistParamsHelper {
    public static bool GetIgnoreDetails(this PersistParams pars, IConnection connection) {
      // An explicit PersistParams always wins, even when its IgnoreDetails is false; the
      // connection's setting applies only when pars is null.
      return (pars != null && pars.IgnoreDetails) || (pars == null && connection.GetConn() != null && connection.GetConn().PersistParams != null && connection.GetConn().PersistParams.IgnoreDetails);
    }
  }

}
