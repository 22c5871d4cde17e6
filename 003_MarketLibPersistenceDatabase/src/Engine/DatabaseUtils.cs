/*
 * Maps annotated objects to database rows and back through reflection, on top of a pluggable
 * connection. Attributes on classes (Domain, TableAttribute) and on properties and fields (Field,
 * FieldView, FieldDetail) are read and enriched with the member they sit on. GetFieldsToPersist
 * turns an object into Field/value pairs ready to persist. The SetValue family goes the other way,
 * converting database values and assigning them to members, and can build and load referenced
 * lookup objects through DatabaseLoader. The static DefaultConnection is shared state: every call
 * that passes no connection goes through GetConnection and uses it, so it must be set first.
 */
using Market.Lib.Functions;
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence.Database.SGDB;
using Market.Lib.Persistence.Log;
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Market.Lib.Persistence.Database.Engine
{
    public static class DatabaseUtils
    {
        /// <summary>
        /// Process-wide fallback connection, read by GetConnection whenever a caller passes null.
        /// </summary>
        public static IConnection DefaultConnection { get; set; }

        /// <summary>
        /// Returns the given connection, or DefaultConnection when it is null. With
        /// DefaultConnection unset and no argument, the result is null and the Execute* helpers
        /// below fail when they call into it.
        /// </summary>
        public static IConnection GetConnection(IConnection conn)
        {
            if (conn == null)
            {
                return DatabaseUtils.DefaultConnection;
            }
            else
            {
                return conn;
            }
        }

        /// <summary>
        /// Thin pass-through to the resolved connection; the returned count comes from the
        /// connection itself.
        /// </summary>
        public static int ExecuteNonQuery(string sql, IConnection connection = null)
        {
            return GetConnection(connection).ExecuteNonQuery(sql);
        }

        /// <summary>
        /// The reader comes from the resolved connection and is handed to the caller, who disposes
        /// it.
        /// </summary>
        public static IDataReader ExecuteReader(string sql, IConnection connection = null)
        {
            return GetConnection(connection).ExecuteReader(sql);
        }

        public static DataTable ExecuteDataTable(string sql, IConnection connection = null)
        {
            return GetConnection(connection).ExecuteDataTable(sql);
        }

        /// <summary>
        /// Passes the Type on as an object, so IsDomain and IsTable read attributes from the type
        /// itself, not from typeof(Type).
        /// </summary>
        public static bool IsRequiredSchemaName(Type type)
        {
            return IsDomain(type) || IsTable(type);
        }

        /// <summary>
        /// Accepts a Type or an instance. Domain is checked first, so a class carrying both
        /// attributes reports the Domain schema. Returns null when neither attribute is present.
        /// </summary>
        public static String GetSchema(object type)
        {
            if (IsDomain(type))
            {
                return GetDomain(type).Schema;
            }
            else if (IsTable(type))
            {
                return GetTable(type).Schema;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// For a Type argument the attribute is read from that type; for any other object it is
        /// read from the object's runtime type. A null argument yields false.
        /// </summary>
        public static bool IsDomain(object type)
        {
            if (type == null)
            {
                return false;
            }
            return (((type is Type) ? (Type)type : type.GetType()).GetCustomAttribute<Domain>() != null);
        }

        /// <summary>
        /// Same Type-or-instance rule as IsDomain; returns null for null input or when the
        /// attribute is absent.
        /// </summary>
        public static Domain GetDomain(object type)
        {
            if (type == null)
            {
                return null;
            }
            return ((type is Type) ? (Type)type : type.GetType()).GetCustomAttribute<Domain>();
        }

        public static bool IsTable(object type)
        {
            if (type == null)
            {
                return false;
            }
            return (((type is Type) ? (Type)type : type.GetType()).GetCustomAttribute<TableAttribute>() != null);
        }

        /// <summary>
        /// Extension on object, so any instance or Type can call obj.GetTable(). A null argument or
        /// a missing TableAttribute yields null.
        /// </summary>
        public static TableAttribute GetTable(this object type)
        {
            if (type == null)
            {
                return null;
            }
            return ((type is Type) ? (Type)type : type.GetType()).GetCustomAttribute<TableAttribute>();
        }

        /// <summary>
        /// Reads attribute E from a member and fills in the member's name, its declared type and
        /// the MemberInfo itself. A FieldDetail also collects its ManyToManyTable and every
        /// RelationField on the same member. When setReferences is true, a Field is linked to the
        /// FieldView on the same member, and the reverse. The nested calls pass false, so the
        /// linking stops after one level instead of recursing back and forth.
        /// </summary>
        private static E GetFieldInternal<E>(MemberInfo info, bool setReferences) where E : Attribute, IBaseFieldAttribute
        {
            IBaseFieldAttribute ret = info.GetCustomAttribute<E>(); // este cast está correto
            if (ret != null)
            {
                // PropertyType comes from GetMemberType, which throws for anything other than a
                // property or field.
                ret.PropertyName = info.Name;
                ret.PropertyType = DatabaseUtils.GetMemberType(info);
                ret.PropertyInfo = info;
                if (ret is FieldDetail)
                {
                    FieldDetail field = (FieldDetail)ret;
                    field.ManyToManyTable = info.GetCustomAttribute<ManyToManyTable>();
                    if (field.ManyToManyTable != null)
                    {
                        // ManyFields is only created when a ManyToManyTable is present; otherwise
                        // it keeps whatever value FieldDetail gives it.
                        field.ManyFields = new List<RelationField>();
                        foreach (RelationField relationField in info.GetCustomAttributes<RelationField>())
                        {
                            field.ManyFields.Add(relationField);
                        }
                    }
                }
                if (setReferences)
                {
                    if (ret is Field)
                    {
                        ((Field)ret).View = GetFieldInternal<FieldView>(info, false);
                    }
                    else if (ret is FieldView)
                    {
                        ((FieldView)ret).Field = GetFieldInternal<Field>(info, false);
                    }
                }
            }
            return (E)ret;
        }

        /// <summary>
        /// Public entry for a single member. The reference linking is always on, so a returned
        /// Field carries its View when the member also has a FieldView.
        /// </summary>
        public static E GetField<E>(this MemberInfo info) where E : Attribute, IBaseFieldAttribute
        {
            return GetFieldInternal<E>(info, true);
        }

        /// <summary>
        /// Unlike GetField, this returns the raw attributes, with PropertyName, PropertyType and
        /// PropertyInfo left unset.
        /// </summary>
        public static IEnumerable<T> GetFieldsMember<T>(MemberInfo info) where T : Attribute, IBaseFieldAttribute
        {
            return info.GetCustomAttributes<T>();
        }

        /// <summary>
        /// Scans the public and non-public instance properties of the type, then its fields, and
        /// keeps each member whose attribute E passes the filter. No instance exists here, so the
        /// filter always receives null as its value. Returns null, not an empty list, when nothing
        /// matches, so callers have to check for null.
        /// </summary>
        public static List<E> GetFields<E>(Type type, FilterField<E> filterFieldMethod = null) where E: Attribute, IBaseFieldAttribute
        {
            if (type == null)
            {
                return null;
            }
            List<E> returning = new List<E>();
            MemberInfo[] members = type.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetField | BindingFlags.GetProperty);
            members = members.Concat(type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetField | BindingFlags.GetProperty)).ToArray();
            for (int i = 0; i < members.Length; i++)
            {
                E field = GetField<E>(members[i]);
                if (field != null)
                {
                    if (filterFieldMethod == null || filterFieldMethod(field, null))
                    {
                        returning.Add(field);
                    }
                }
            }

            // An empty result becomes null, the same convention the object overload and
            // GetFieldsToPersist follow.
            if (returning.Count == 0)
            {
                returning = null;
            }
            return returning;



        }

        /// <summary>
        /// Instance counterpart of the Type overload: each matching attribute is paired with the
        /// member's current value on obj, and the filter sees that value. The keys are the
        /// attribute instances built by GetField. Returns null when obj is null or when nothing
        /// passes.
        /// </summary>
        public static Dictionary<E, object> GetFields<E>(this object obj, FilterField<E> filterFieldMethod = null) where E : Attribute, IBaseFieldAttribute
        {
            if (obj == null)
            {
                return null;
            }
            Dictionary<E, object> returning = new Dictionary<E, object>();
            MemberInfo[] members = obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetField | BindingFlags.GetProperty);

            members = members.Concat(obj.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetField | BindingFlags.GetProperty)).ToArray();
            for (int i = 0; i < members.Length; i++)
            {
                MemberInfo info = members[i];
                E field = GetField<E>(info);
                if (field != null)
                {
                    object Value = null;
                    // Members come only from GetProperties and GetFields, so the else branch below
                    // is reached only for some other MemberInfo kind.
                    if (info is PropertyInfo)
                    {
                        Value = ((PropertyInfo)info).GetValue(obj);
                    }
                    else if (info is FieldInfo)
                    {
                        Value = ((FieldInfo)info).GetValue(obj);
                    }
                    else
                    {
                        MException ex = new MException("[DatabaseUtils.GetFields] Member Info inexperado para o tipo " + field.GetType().FullName + "\nClasse: " + obj.GetType().FullName);
                        if (LogManager.Enabled)
                            LogManager.Instance.Error(ex, "Erro ao obter anotações de campos (Fields) do objeto " + obj.GetType().FullName, typeof(DatabaseUtils), "GetFields(object, FilterField)", true);
                        throw ex;
                    }
                    if (field != null)
                    {
                        if (filterFieldMethod == null || filterFieldMethod(field, Value))
                        {
                            returning.Add(field, Value);
                        }
                    }
                }
            }
            if (returning.Count == 0)
            {
                returning = null;
            }
            return returning;
        }

        /// <summary>
        /// Produces the value each Field would write to the database. A Domain interceptor may
        /// first replace the raw value. Simple values are then kept, enums are converted to their
        /// persisted value, and a referenced object is reduced to one key value. After that,
        /// defaultValues may adjust the entry, and finally the filter decides, so the filter sees
        /// converted values, not raw ones. Returns null for a null obj or an object without Field
        /// members.
        /// </summary>
        public static Dictionary<Field, object> GetFieldsToPersist(object obj, DefaultValues defaultValues, FilterField<Field> filterFieldMethod = null)
        {
            if (obj == null)
            {
                return null;
            }
            Dictionary<Field, object> fields = GetFields<Field>(obj);
            if (fields == null)
            {
                return null;
            }
            Dictionary<Field, object> returning = new Dictionary<Field, object>();
            foreach (KeyValuePair<Field, object> item in fields)
            {
                KeyValuePair<Field, object> entry;

                object valor = item.Value;
                // A Field can name a Domain type; only the first static method marked
                // DomainInterceptValue with type GetPersistValue is invoked, with the raw value as
                // its single argument, and its return value replaces it.
                if (item.Key.Domain != null)
                {
                    foreach (MethodInfo method in item.Key.Domain.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
                    {
                        DomainInterceptValue domainInterceptValue = method.GetCustomAttribute<DomainInterceptValue>();
                        if (domainInterceptValue != null)
                        {
                            if (domainInterceptValue.Type == DomainInterceptValueType.GetPersistValue)
                            {
                                object[] parameters = new object[] { valor };
                                valor = method.Invoke(null, parameters);
                                break;
                            }
                        }
                    }
                }

                // Null, primitive values and IMappedLookup instances are written unchanged;
                // IsPrimitiveType decides which types count as primitive here.
                if (valor == null || Reflection.IsPrimitiveType(valor) || valor is IMappedLookup)
                {
                    entry = new KeyValuePair<Field, object>(item.Key, valor);
                }
                else if (Reflection.IsEnum(valor, true))
                {
                    entry = new KeyValuePair<Field, object>(item.Key, GetEnumValueToPersist((Enum)valor));
                }
                else
                {

                    // For a nested object the column takes one value from it: the member named by
                    // ReferenceField, or its primary key fields when ReferenceField is empty. For
                    // example, a Customer reference whose PK Id holds 5 persists as 5. With a
                    // composite key, only the first pair returned is used.
                    Dictionary<Field, object> fieldsLocal = GetFields(item.Value, new FilterField<Field>((field, value) =>
                    {
                        return StringHelper.IsEmpty(item.Key.ReferenceField, true) ? field.IsPK : item.Key.ReferenceField.Equals(field.Name);
                    }));

                    if (fieldsLocal != null && fieldsLocal.Count > 0)
                    {
                        KeyValuePair<Field, object> pair = fieldsLocal.ElementAt(0);
                        entry = new KeyValuePair<Field, object>(item.Key, pair.Value);
                    }
                    else
                    {
                        // No key or named reference field was found, so the value cannot be
                        // reduced to a column; the message names which of the two annotations is
                        // missing, and the error is logged when logging is on and then thrown.
                        string messageEntry = "Erro ao obter valor para o campo '" + obj.GetType().FullName + "->" + item.Key.Name + "'.\n";
                        if (!StringHelper.IsEmpty(item.Key.ReferenceField, true))
                        {
                            messageEntry += "Campo '" + item.Key.ReferenceField + "' indicado em 'ReferenceField' na classe '" +
                                obj.GetType().FullName + "' não existe em '" + item.Value.GetType().FullName + "'.";
                        }
                        else
                        {
                            messageEntry += "Nenhuma anotação de chave primária (IsPK) em '" + item.Value.GetType().FullName +
                                "' e nenhuma anotação 'ReferenceField' em '" + obj.GetType().FullName + "->" + item.Key.Name + "'.";
                        }
                        MException ex = new MException(messageEntry);
                        if (LogManager.Enabled)
                            LogManager.Instance.Error(ex, "Erro ao obter SQL de insert", typeof(DatabaseUtils), "GetFieldsToPersist(object, FilterField)", true);
                        throw ex;
                    }
                }
                // ConfigureField takes the entry by ref, so it can replace both the Field and the
                // value before filtering.
                if (defaultValues != null) defaultValues.ConfigureField(ref entry);

                if (filterFieldMethod == null || filterFieldMethod(entry.Key, entry.Value))
                {
                    returning.Add(entry.Key, entry.Value);
                }                
            }
            return returning;
        }

        /// <summary>
        /// Null maps to null; otherwise the persisted value comes from EnumHelper, the same lookup
        /// SetObjectValueFieldEnum uses to map values back.
        /// </summary>
        public static object GetEnumValueToPersist(Enum value)
        {
            if (value != null)
            {
                return EnumHelper.GetPersistValue(value);
            }
            return null;
        }

        /// <summary>
        /// Compares two mapped objects by their persisted primary key values only. Going through
        /// GetFieldsToPersist means referenced keys and enums are compared in persisted form, not
        /// by object identity.
        /// </summary>
        public static bool TableObjectsEquals(object obj, object obj2)
        {
            Dictionary<Field, object> pkObj = DatabaseUtils.GetFieldsToPersist(obj, defaultValues: null, filterFieldMethod: delegate (Field f, object v)
            {
                return f.IsPK;
            });
            Dictionary<Field, object> pkObj2 = DatabaseUtils.GetFieldsToPersist(obj2, defaultValues: null, filterFieldMethod: delegate (Field f, object v)
            {
                return f.IsPK;
            });
            // Two objects are equal only when both have at least one key value and the same number
            // of keys. Objects with no keys, or null, never compare equal. pkObj2 is indexed by
            // pkObj's Field instances, so this relies on how Field compares as a dictionary key.
            if (pkObj != null && pkObj2 != null && pkObj.Count > 0 && pkObj.Count == pkObj2.Count)
            {
                foreach (var pair in pkObj)
                {
                    var value2 = pkObj2[pair.Key];
                    // Null-aware comparison: two nulls match, a null against a value does not, and
                    // otherwise Equals is checked from both sides.
                    if ((pair.Value != null && !pair.Value.Equals(value2)) || (value2 != null && !value2.Equals(pair.Value)))
                    {
                        return false;
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Finds one Field by name, ignoring case, with its persisted value after defaultValues are
        /// applied. When no member matches it returns default(KeyValuePair), whose Key is null. If
        /// several match, the first pair returned is used.
        /// </summary>
        public static KeyValuePair<Field, object> GetField(object obj, string fieldName, DefaultValues defaultValues)
        {
            Dictionary<Field, object> pkFields = DatabaseUtils.GetFieldsToPersist(obj, defaultValues: defaultValues, filterFieldMethod: delegate (Field f, object v)
            {
                return StringHelper.EqualsIgnoreCase(f.Name, fieldName, autoTrim: false);
            });
            if (DictionaryHelper.IsEmpty(pkFields))
            {
                return default(KeyValuePair<Field, object>);
            }
            return pkFields.First();
        }

        /// <summary>
        /// Builds the column values for one join-table row linking itemObj to ownerObj. A
        /// OneToManyField reads the owner's LeftName value and stores it under RightName; a
        /// ManyToOneField reads the item's RightName value and stores it under LeftName. The Field
        /// keys are renamed in place to the join-table column names.
        /// </summary>
        public static Dictionary<Field, object> GetManyToManyRelationship(object itemObj, object ownerObj, FieldDetail fieldDetail, DefaultValues defaultValues)
        {
            Dictionary<Field, object> fieldsOfRelationship = new Dictionary<Field, object>();
            foreach (RelationField manyField in fieldDetail.ManyFields)
            {
                if (manyField is OneToManyField)
                {
                    KeyValuePair<Field, object> pair = DatabaseUtils.GetField(ownerObj, ((OneToManyField)manyField).LeftName, defaultValues);
                    pair.Key.Name = ((OneToManyField)manyField).RightName;
                    fieldsOfRelationship.Add(pair.Key, pair.Value);
                }
                else if (manyField is ManyToOneField)
                {
                    KeyValuePair<Field, object> pair = DatabaseUtils.GetField(itemObj, ((ManyToOneField)manyField).RightName, defaultValues);
                    pair.Key.Name = ((ManyToOneField)manyField).LeftName;
                    fieldsOfRelationship.Add(pair.Key, pair.Value);
                }
            }
            return fieldsOfRelationship;
        }

        /// <summary>
        /// The true argument makes inherited LookupAttribute declarations count as well.
        /// </summary>
        public static LookupAttribute GetLookupAttribute(MemberInfo info)
        {
            return info.GetCustomAttribute<LookupAttribute>(true);
        }

        /// <summary>
        /// Finds the member that carries a Field matching the given one, either as the same
        /// instance or by Name. The comparison is case-sensitive, unlike GetField(object, string,
        /// DefaultValues). Properties are searched before fields, and null is returned when neither
        /// has a match.
        /// </summary>
        public static MemberInfo GetFieldInfo(object obj, Field field)
        {

            PropertyInfo[] members = obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetField | BindingFlags.GetProperty);
            for (int i = 0; i < members.Length; i++)
            {
                PropertyInfo info = members[i];
                Field field2 = GetField<Field>(info);
                if (field2 != null && ((field2 == field) || (field2.Name.Equals(field.Name))))
                {
                    return info;
                }
            }

            FieldInfo[] infos = obj.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetField | BindingFlags.GetProperty);
            for (int i = 0; i < infos.Length; i++)
            {
                FieldInfo info = infos[i];
                Field field2 = GetField<Field>(info);
                if (field2 != null && (field2 == field || field2.Name.Equals(field.Name)))
                {
                    return info;
                }
            }
            return null;
        }

        /// <summary>
        /// Only properties and fields are supported; any other MemberInfo, including null, is
        /// logged when logging is on and then thrown as MException.
        /// </summary>
        public static Type GetMemberType(MemberInfo info)
        {
            if (info is PropertyInfo)
            {
                return ((PropertyInfo)info).PropertyType;
            }
            else if (info is FieldInfo)
            {
                return ((FieldInfo)info).FieldType;
            }
            else
            {
                MException e = new MException("[" + typeof(DatabaseUtils) + "->GetMemberType(MemberInfo)] MemberInfo inexperado para obter o tipo de dados: " + (info != null ? info.GetType().FullName : "null"));
                if (LogManager.Enabled)
                    LogManager.Instance.Error(e, "Erro ao descobrir tipo do valor de uma probiedade/variável", typeof(DatabaseUtils), "GetMemberType(MemberInfo)", true);
                throw e;
            }
        }



        /// <summary>
        /// Assigns a database value to a property or field, converting it to the member's type
        /// first. Read-only properties are skipped without error, so mapped values for them are
        /// silently dropped.
        /// </summary>
        public static void SetValue(object obj, MemberInfo info, object value)
        {
            if (info is PropertyInfo && !((PropertyInfo)info).CanWrite)
            {
                return;
            }
            Type type = DatabaseUtils.GetMemberType(info);
            // A nullable member keeps a null value as null; otherwise it is converted like its
            // underlying type.
            Type nullableType = Nullable.GetUnderlyingType(type);
            if (nullableType != null)
            {
                // DBNull from a data reader is normalised to null here, but only for nullable
                // members.
                if (value == null || value is DBNull)
                    value = null;
                else
                    type = nullableType;
            }
            // Database values may come back as a wider or different numeric type, so they are
            // converted to the member's exact type first. A null value becomes 0 for the
            // non-nullable numeric types. A time column comes back as TimeSpan and is kept as the
            // time of day of a DateTime member.
            if (value == null && nullableType != null)
            {
                // null is assigned as is
            }
            else if (type == typeof(DateTime) && value is TimeSpan)
            {
                value = new DateTime(((TimeSpan)value).Ticks);
            }
            else if (type == typeof(float) && !(value is float))
            {
                // Convert throws when a value cannot be parsed or does not fit; a long of 7
                // reaching an int member becomes 7, while one above Int32.MaxValue raises
                // OverflowException.
                value = Convert.ToSingle(value);
            }
            else if (type == typeof(double) && !(value is double))
            {
                value = Convert.ToDouble(value);
            }
            else if (type == typeof(decimal) && !(value is decimal))
            {
                value = Convert.ToDecimal(value);
            }
            else if (type == typeof(short) && !(value is short))
            {
                value = Convert.ToInt16(value);
            }
            else if (type == typeof(int) && !(value is int))
            {
                value = Convert.ToInt32(value);
            }
            else if (type == typeof(long) && !(value is long))
            {
                value = Convert.ToInt64(value);
            }
            // Types not listed above, such as strings or enums, are passed through unconverted, so
            // the reflection setter needs a value already assignable to the member.
            if (info is PropertyInfo)
            {
                ((PropertyInfo)info).SetValue(obj, value);
                return;
            }
            if (info is FieldInfo)
            {
                ((FieldInfo)info).SetValue(obj, value);
                return;
            }
            MException e = new MException("[DatabaseUtils.SetValue] Member Info inexperado para o tipo '" + (info != null ? info.GetType().FullName : "null") + "'\nClasse: " + (obj != null ? obj.GetType().FullName : "null"));
            if (LogManager.Enabled && LogManager.Enabled)
            {
                Field field = GetField<Field>(info);
                LogManager.Instance.Error(e, "Erro ao atribuir valor para o objeto '" + (obj != null ? obj.GetType().FullName : "null") + 
                    "'\nVariável/Propriedade: " + (field != null ? field.Name : "null"), typeof(DatabaseUtils), "SetValue(object, Field, object)", true);
            }
            throw e;
        }

        /// <summary>
        /// Entry point for setting one mapped column. defaultValues may adjust the Field first. A
        /// member whose type is not primitive is treated as a reference to another mapped class and
        /// goes through SetObjectValueFieldClass, with no connection and no pkObj. Other values go
        /// through the MemberInfo overload after GetFieldInfo locates the member.
        /// </summary>
        public static void SetValue(object obj, Field field, object value, DefaultValues defaultValues)
        {
            if(defaultValues != null) defaultValues.ConfigureField(field);

            if (field.PropertyType != null &&
                !Reflection.IsPrimitiveType(field.PropertyType))
            {
                DatabaseUtils.SetObjectValueFieldClass(obj, field, value, null, null, null);
                return;
            }
            MemberInfo info = DatabaseUtils.GetFieldInfo(obj, field);
            SetValue(obj, info, value);
        }

        /// <summary>
        /// Sets a reference member from a single key value. The target instance is pkObj when it
        /// has the member's type and primary key fields, or else the lookup object already held by
        /// the member, cleared with Limpar, or else a new instance, which needs a parameterless
        /// constructor. The value is then written into the target's PK fields and into the field
        /// named by ReferenceField.
        /// </summary>
        public static void SetObjectValueFieldClass(object referenceObj, Field field, object value, Type propType = null,
            IConnection connection = null, object pkObj = null)
        {
            if (propType == null)
            {
                propType = DatabaseUtils.GetMemberType(field.PropertyInfo);
            }
            object newObj = null;
            bool isNew = true;

            if (pkObj != null && propType.IsEquivalentTo(pkObj.GetType()))
            {
                Dictionary<Field, object> pkObjFields = DatabaseUtils.GetFieldsToPersist(pkObj, defaultValues: null,
                        filterFieldMethod: delegate (Field f, object v)
                        {
                            return f.IsPK;
                        });
                if (!DictionaryHelper.IsEmpty(pkObjFields))
                {
                    KeyValuePair<Field,object> pair;
                    if(DictionaryHelper.FindPair(pkObjFields, r => r.Key.IsPK, out pair))
                    {
                        newObj = pkObj;
                    }
                    
                }
            } 
            else
            if (Functions.Reflection.ExtendsOf(propType, typeof(Market.Lib.Persistence.Database.Map.IMappedLookup)))
            {
                // An existing lookup instance is reused instead of replaced, so isNew becomes
                // false and the member is not reassigned at the end.
                newObj = Functions.Reflection.GetMemberValue(referenceObj, field.PropertyInfo);
                if (newObj != null)
                {
                    ((IMappedLookup)newObj).Limpar();
                    isNew = false;
                }
            }
            if (newObj == null)
            {
                newObj = Activator.CreateInstance(propType);
            }
            foreach (Field cField in DatabaseUtils.GetFields<Field>(propType, (f, v) => (f.IsPK || (!Functions.StringHelper.IsEmpty(field.ReferenceField, true) && f.Name.Equals(field.ReferenceField)))))
            {
                cField.SetValue(value, newObj);
            }

            // Unless the member carries SuppressLookupAttribute, a lookup target is loaded from
            // the database between the before and after change notifications. The owner is told
            // its property changed only when a new instance is being assigned.
            if (newObj != null && field.PropertyInfo.GetCustomAttribute<SuppressLookupAttribute>() == null)
            {
                if (typeof(IMappedLookup).IsAssignableFrom(propType))
                {
                    ((IMappedLookup)newObj).NotifyBeforeLookupChanged(newObj.ToString(), true);
                    // The connection is passed on to DatabaseLoader as given, so it may be null
                    // here.
                    DatabaseLoader.Load(newObj, connection: connection);
                    ((IMappedLookup)newObj).NotifyLookupChanged(string.Empty, string.Empty, true);

                    if (referenceObj is IMappedObject && isNew)
                    {
                        ((IMappedObject)referenceObj).NotifyPropertyChanged(field.PropertyName);
                    }
                }
            }
            // Reused lookups are already referenced by the member; only newly created or pkObj
            // targets are assigned, through the converting SetValue.
            if (isNew)
            {
                SetValue(referenceObj, field.PropertyInfo, newObj);
            }
        }

        /// <summary>
        /// Maps a stored value back to an enum member by comparing it with each member's persisted
        /// value. Short values are widened to Int32 on both sides, so a short 2 matches a persisted
        /// 2. Other values must satisfy Equals directly, so the boxed types must match. When
        /// nothing matches, or the value is null, the member is left unchanged.
        /// </summary>
        public static void SetObjectValueFieldEnum(object referenceObj, Field field, object value, Type propType = null)
        {
            if (propType == null)
            {
                propType = DatabaseUtils.GetMemberType(field.PropertyInfo);
            }
            if (Functions.Reflection.IsEnum(propType, true))
            {
                foreach (Enum item in Functions.Reflection.GetEnumValues(propType))
                {
                    object persistValue = Map.EnumHelper.GetPersistValue(item);
                    if (persistValue != null)
                    {
                        bool match = false;
                        if (value != null)
                        {
                            if (value.GetType() == typeof(short))
                            {
                                match = Convert.ToInt32(value) == Convert.ToInt32(persistValue);
                            }
                            else
                            {
                                match = persistValue.Equals(value);
                            }
                        }
                        if (match)
                        {
                            SetValue(referenceObj, field.PropertyInfo, item);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Guards a comparison of two objects: both null is logged when logging is on and then
        /// thrown as MException. A single null passes. Different runtime types throw a plain
        /// Exception without logging.
        /// </summary>
        public static void CheckObjectTypeEquals(object obj, object obj2, Type requestClass, string msg)
        {
            if (obj == null && obj2 == null)
            {
                MException e = new MException("[" + (requestClass != null ? requestClass.FullName : "") + "] " + msg + ": Ambos objetos para analisar diferenças de valores são null!");
                if (LogManager.Enabled)
                {
                    LogManager.Instance.Error(e);
                }
                throw e;
            }
            if (obj2 != null && obj != null && obj.GetType() != obj2.GetType())
            {
                throw new Exception("[" + (requestClass != null ? requestClass.FullName : "") + "] " + msg + ": Tipos de objetos diferentes\nobj: " + (obj != null ? obj.GetType().FullName : "null") + "\nobj2: " + (obj2 != null ? obj2.GetType().FullName : "null"));
            }
        }

        /// <summary>
        /// Extension guard: a null receiver is logged when logging is on and raised as a
        /// PersistException of type NullReference, prefixed with the calling method's name.
        /// </summary>
        public static void CheckInstance(this object obj, MethodBase callMethod, string msg)
        {
            if (obj == null)
            {
                PersistException e = new PersistException(callMethod.Name + ": " + msg, obj, PersistExceptionType.NullReference, null);
                if (LogManager.Enabled)
                {
                    LogManager.Instance.Error(e);
                }
                throw e;
            }
        }

        /// <summary>
        /// Extension guard requiring a TableAttribute on the receiver's type, or on the receiver
        /// itself when it is a Type; otherwise a TableAttributeNotFound PersistException is logged
        /// when logging is on and then thrown.
        /// </summary>
        public static void CheckTableAnnotation(this object obj, MethodBase callMethod)
        {
            if (DatabaseUtils.GetTable(obj) == null)
            {
                PersistException e = new PersistException(callMethod.Name + ": Classe \"" + obj.GetType().FullName + "\" não esta mapeada com o atributo \"Table\".", obj, PersistExceptionType.TableAttributeNotFound, null);
                if (LogManager.Enabled)
                {
                    LogManager.Instance.Error(e);
                }
                throw e;
            }
        }
    }
}
