using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace Market.Lib.Functions
{
    /// <param name="value">O valor do membro relacionado ao atributo. Se for tipo, determinado atributo poderá realizar outro processamento com este valor nulo</param>
    public delegate bool FilterAttribute(Attribute att, object value);
    public delegate bool FilterAttribute<E>(E att, object value) where E : Attribute;

    public static class Reflection
    {
        /// <summary>
        /// String is listed only once because it is a reference type and has no Nullable form.
        /// Enums are not included.
        /// </summary>
        public static readonly Type[] PRIMITIVE_TYPES = {
                typeof(SByte), typeof(Int16), typeof(Int32), typeof(Int64), 
                typeof(Byte), typeof(UInt16), typeof(UInt32), typeof(UInt64),
                typeof(Single), typeof(Double), typeof(Decimal), 
                typeof(Boolean), typeof(Char), typeof(String),
                typeof(DateTime),
                typeof(SByte?), typeof(Int16?), typeof(Int32?), typeof(Int64?), 
                typeof(Byte?), typeof(UInt16?), typeof(UInt32?), typeof(UInt64?),
                typeof(Single?), typeof(Double?), typeof(Decimal?), 
                typeof(Boolean?), typeof(Char?), 
                typeof(DateTime?)
            };

        /// <summary>
        /// NonPublic appears twice; the flags still come to public and non-public instance members
        /// with no statics.
        /// </summary>
        public const BindingFlags BINDING_FLAGS = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;

        public const BindingFlags FIELD_FLAGS = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetField | BindingFlags.GetProperty;

        public const MemberTypes MEMBER_TYPES = MemberTypes.Field | MemberTypes.Property;

        /// <summary>
        /// Obtem o tipo gerenciado dentro dos Assemblies carregados pela AppDomain
        /// </summary>
        /// <param name="fullName">O nome completo do Tipo. Ex.: Xptos.Model.Library.Classe</param>
        /// <returns>Retorna NULL caso nenhum tipo tenha sido encontrado</returns>
        public static Type GetType(string fullName)
        {
            foreach (Assembly ass in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = ass.GetType(fullName);
                if (type != null)
                    return type;
            }

            return null;
        }

        /// <summary>
        /// Obtem o tipo gerenciado dentro dos Assemblies carregados pela AppDomain
        /// </summary>
        /// <param name="fullName">O nome completo do Tipo. Ex.: Xptos.Model.Library.Classe</param>
        /// <returns>Retorna NULL caso nenhum tipo tenha sido encontrado</returns>
        /// <exception cref="Exception">Se o tipo não for assinável de T</exception>
        public static Type GetType<T>(string fullName)
            where T : class
        {
            Type type = GetType(fullName);
            // A type that is not found still returns null; only a type that exists but does not
            // derive from T throws.
            if (type != null && !typeof(T).IsAssignableFrom(type))
                throw new Exception("Classe '" + fullName + "' não descende de: " + typeof(T).FullName);

            return type;
        }

        /// <summary>
        /// Indica se o tipo, ou o tipo do objeto (se instância), é primitivo
        /// </summary>
        public static bool IsPrimitiveType(this object o)
        {
            if (o == null)
                return false;

            // Se instância de tipo, verificar assinatura do tipo instância
            Type type = (o is Type) ? (Type)o : o.GetType();

            foreach (Type primitiveType in PRIMITIVE_TYPES)
            {
                if (type.IsEquivalentTo(primitiveType))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Indica se o tipo, ou o tipo do objeto (se instância), é assinável a Enum
        /// </summary>
        public static bool IsEnum(object o, bool checkIsNullable = true)
        {
            // Unlike IsPrimitiveType there is no null check, so a null argument throws.
            Type type = (o is Type) ? (Type)o : o.GetType();

            if (!type.IsEnum && checkIsNullable && type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
                type = type.GetGenericArguments()[0];

            return type != null && type.IsEnum;
        }

        /// <summary>
        /// Verifica se o objeto passado é assinável a 'Nullable[Enum]'
        /// </summary>
        /// <returns>True se assinável a 'Nullable[Enum]'</returns>
        public static bool IsNullableEnum(object o)
        {
            Type type = (o is Type) ? (Type)o : o.GetType();

            return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>) && type.GetGenericArguments()[0].IsEnum;
        }

        /// <summary>
        /// Obtem os resultados possíveis do Enum declarado no Tipo passado ou do Objeto passado
        /// </summary>
        /// <returns>Array com enum ou NULL se o objeto/tipo passado não for um Enum?&lt;Enum&gt;</returns>
        public static Array GetEnumValues(object o)
        {
            Type type = (o is Type) ? (Type)o : o.GetType();

            if (!type.IsEnum && type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
                type = type.GetGenericArguments()[0];

            // A type that is neither an enum nor a nullable enum returns null.
            return type.IsEnum ? Enum.GetValues(type) : null;
        }

        /// <summary>
        /// Obtem o valor do campo/propriedade passada na instância passada
        /// </summary>
        public static object GetMemberValue(this object obj, MemberInfo memberInfo)
        {
            if (memberInfo is PropertyInfo)
                return ((PropertyInfo)memberInfo).GetValue(obj, null);
            else if (memberInfo is FieldInfo)
                return ((FieldInfo)memberInfo).GetValue(obj);
            else
                throw new MException("[" + typeof(Reflection) + "->GetMemberValue(object, MemberInfo)] MemberInfo inexperado para obter o valor: " + (memberInfo != null ? memberInfo.GetType().FullName : "null"));
        }

        /// <summary>
        /// Obtem o valor do campo/propriedade passada na instância passada
        /// </summary>
        public static object GetMemberValue(this object obj, string memberName)
        {
            // Name match is exact and case-sensitive; an unknown member gives null, just like a
            // member whose value is null.
            foreach (var member in GetFieldsAndPropertiesInfo(obj))
            {
                if (member.Name.Equals(memberName))
                    return GetMemberValue(obj, member);
            }

            return null;
        }

        public static Type GetMemberType(this MemberInfo member)
        {
            if (member is PropertyInfo)
                return ((PropertyInfo)member).PropertyType;
            else if (member is FieldInfo)
                return ((FieldInfo)member).FieldType;
            else
                throw new MException("[" + typeof(Reflection) + "->GetMemberType(object, MemberInfo)] MemberInfo inexperado para obter o tipo de dados: " + (member != null ? member.GetType().FullName : "null"));
        }

        /// <summary>
        /// Obtem o MemberInfo do campo/propriedade passado da instância/tipo passado
        /// </summary>
        public static MemberInfo GetMemberInfo(this object obj, string memberName)
        {
            // Only the first match is returned when several members share the name.
            MemberInfo[] members = (obj is Type ? (Type)obj : obj.GetType()).GetMember(memberName, MemberTypes.Field | MemberTypes.Property, FIELD_FLAGS);
            if (members.Length == 0)
                return null;

            return members[0];
        }

        /// <summary>
        /// Obtem a lista de campos e propriedades da instância/tipo passado
        /// </summary>
        /// <param name="showFields">Se for para retornar campos da classe</param>
        /// <param name="showProperties">Se for para retornar propriedades da classe</param>
        public static MemberInfo[] GetFieldsAndPropertiesInfo(this object obj, bool showFields = true, bool showProperties = true)
        {
            Type type = (obj is Type ? (Type)obj : obj.GetType());

            MemberInfo[] fields = showFields ? type.GetFields(BINDING_FLAGS | BindingFlags.GetField) : null;
            MemberInfo[] properties = showProperties ? type.GetProperties(BINDING_FLAGS | BindingFlags.GetProperty) : null;

            if (fields == null && properties == null)
                return null;

            var result = fields;

            if (properties != null)
            {
                if (result == null)
                    result = properties;
                else
                    result = result.Concat(properties).ToArray();
            }

            return result;
        }

        /// <summary>
        /// By default only properties are read, unlike GetFieldsAndPropertiesInfo, which defaults
        /// to both. Every getter without index parameters runs, so a throwing property makes the whole call throw.
        /// </summary>
        public static Dictionary<MemberInfo, object> GetFieldsAndPropertiesValues(this object obj, bool showFields = false, bool showProperties = true)
        {
            var dicValues = new Dictionary<MemberInfo, object>();

            foreach (var member in GetFieldsAndPropertiesInfo(obj, showFields, showProperties))
            {
                if (member is PropertyInfo && ((PropertyInfo)member).GetIndexParameters().Length > 0)
                    continue;
                dicValues.Add(member, GetMemberValue(obj, member));
            }

            return dicValues;
        }

        public static void SetMemberValue(this object refObj, MemberInfo member, object value)
        {
            if (member is PropertyInfo)
                ((PropertyInfo)member).SetValue(refObj, value, null);
            else if (member is FieldInfo)
                ((FieldInfo)member).SetValue(refObj, value);
            else
                throw new MException("[" + typeof(Reflection) + "] Member Info inexperado para o tipo '" + (member != null ? member.GetType().FullName : "null") + "'" +
                "\nClasse: " + (refObj != null ? refObj.GetType().FullName : "null"));
        }

        /// <summary>
        /// An unknown name gives a null MemberInfo, which ends in the MException thrown by the
        /// overload above.
        /// </summary>
        public static void SetMemberValue(this object refObj, string memberName, object value)
        {
            SetMemberValue(refObj, GetMemberInfo(refObj, memberName), value);
        }

        /// <summary>
        /// Executa o método método do objeto identificado pelo MethodInfo
        /// </summary>
        /// <param name="methodInfo">MethodInfo do método</param>
        /// <param name="args">Argumentos do método na ordem de declaração</param>
        /// <returns>Retorno do método</returns>
        public static object ExecuteMemberMethod(object refObj, MethodInfo methodInfo, params object[] args)
        {
            // The argument types gathered here are never used by Invoke; a null entry in args
            // is kept as a null type.
            Type[] methodArgsType = args == null ? null : new Type[args.Length];
            if (args != null)
            {
                ArrayHelper.ForEach(args, (item, index) =>
                {
                    methodArgsType[index] = item != null ? item.GetType() : null;
                });
            }

            try
            {
                return methodInfo.Invoke(refObj, args);
            }
            catch (Exception ex)
            {
                // Rethrowing the inner exception surfaces the invoked method's own error instead
                // of the reflection wrapper, at the cost of its original stack trace.
                if (ex.InnerException != null)
                    throw ex.InnerException;
                else
                    throw;
            }
        }

        /// <summary>
        /// Executa o método de mesmo nome da instância passada
        /// </summary>
        public static object ExecuteMemberMethod(this object refObj, string methodName, params object[] args)
        {
            // Overload resolution is left to the default binder, which accepts null arguments
            // and parameters declared with a base or interface type.
            Type[] methodArgsType = new Type[args.Length];
            ArrayHelper.ForEach(args, (item, index) =>
            {
                methodArgsType[index] = item != null ? item.GetType() : null;
            });

            return refObj.GetType().InvokeMember(methodName, BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static, null, refObj, args);
        }

        /// <summary>
        /// Verifica se o método passado dispõe apenas dos parâmetros passados, incluindo suas ordens
        /// </summary>
        public static bool CheckMethodArgs(MethodInfo methodInfo, params Type[] types)
        {
            var parameters = methodInfo.GetParameters();

            // With no types given, the method matches only when it has no parameters.
            if (ArrayHelper.IsEmpty(types))
                return ArrayHelper.IsEmpty(parameters);

            if (ArrayHelper.IsEmpty(parameters) || parameters.Length != types.Length)
                return false;

            for (int i = 0; i < parameters.Length; i++)
            {
                // Each parameter must accept the given type, in the same position; derived types
                // match, exact types are not required.
                if (!parameters[i].ParameterType.IsAssignableFrom(types[i]))
                    return false;
            }

            return true;
        }

        /* ATTRIBUTES */

        /// <summary>
        /// Obtem os atributos de atributos e métodos e o valor de atribuição referentes ao atributo utilizado
        /// </summary>
        /// <param name="obj">Instância (this) ou tipo de onde busca-se os atributos e valores</param>
        /// <param name="filterMethod">Método de validação do atributo</param>
        public static Dictionary<T, object> GetFieldsAndPropertiesAttributes<T>(object obj, FilterAttribute<T> filterMethod = null) where T : Attribute
        {
            // Returns null for a null object and also when no attribute passes the filter, never
            // an empty dictionary.
            if (obj == null)
                return null;

            Type type = (obj is Type) ? (Type)obj : obj.GetType();

            var dicAtt = new Dictionary<T, object>(new ReferenceComparer<T>());

            foreach (var member in GetFieldsAndPropertiesInfo(type))
            {
                object memberValue = null;
                // Member values are only read when an instance is passed; for a Type the filter
                // receives null.
                if (!(obj is Type))// Se for informado uma instância da classe, então prioriza-se
                    memberValue = GetMemberValue(obj, member);

                var attributes = member.GetCustomAttributes(typeof(T), true).GetEnumerator();
                if (attributes != null)
                {
                    while (attributes.MoveNext())
                    {
                        if (attributes.Current != null)
                        {
                            if (filterMethod == null || filterMethod((T)attributes.Current, memberValue))
                                dicAtt.Add((T)attributes.Current, memberValue);
                        }
                    }
                }
            }

            if (dicAtt.Count == 0)
                dicAtt = null;

            return dicAtt;
        }

        /// <summary>
        /// Verifica se o tipo atual pode ser atribuido from Type considerando apenas os tipos genéricos
        /// e caso o tipo atual seja genérico
        /// Ex.: Se o método receber type = typeof(List[~T]) e objetoReferencia.GetType() = typeof(List[String]), retornará TRUE
        /// </summary>
        public static bool IsGenericAssignableFrom(this Type currentType, Type fromType)
        {
            if (currentType != null && fromType != null)
            {
                var currentGenericArguments = currentType.GetGenericArguments();
                var fromGenericArguments = fromType.GetGenericArguments();

                if (currentType.IsGenericType && fromType.IsGenericType && currentType.GetGenericTypeDefinition() == fromType.GetGenericTypeDefinition() && currentGenericArguments.Length == fromGenericArguments.Length)
                {
                    for (int i = 0; i < currentGenericArguments.Length; i++)
                    {
                        if (!currentGenericArguments[i].IsAssignableFrom(fromGenericArguments[i]))
                            return false;
                    }

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Indica se o tipo passado de instância princípal extende este tipo incluido em listas temas de tipos genéricos (GenericTypeDefinition)
        /// </summary>
        public static bool ExtendsOf(this Type type, Type from)
        {
            if (from.IsAssignableFrom(type))
                return true;

            // Checks only the direct base type, one level up; a type whose BaseType is null
            // does not extend it.
            if ((from.IsGenericType && !type.IsGenericType) && type.BaseType != null && type.BaseType.IsGenericType)
                return from.IsGenericAssignableFrom(type.BaseType);

            return false;
        }

        /// <summary>
        /// Verifica se os membros (campo e/ou propriedade) da instância/tipo passado são iguais
        /// </summary>
        /// <param name="obj">Instância/Tipo principal</param>
        /// <param name="obj2">Instância/Tipo secundário</param>
        /// <param name="compareFields">Se for para comparar campos da classe</param>
        /// <param name="compareProperties">Se for para comparar propriedades da classe</param>
        public static bool EqualsMembers(object obj, object obj2, bool compareFields = false, bool compareProperties = true, bool recursive = true)
        {
            if (obj != null && obj2 != null)
            {
                // Reference equality short-circuit; values are compared member by member
                // otherwise.
                if (obj == obj2)
                    return true;

                var mainMembers = obj.GetFieldsAndPropertiesValues(compareFields, compareProperties);
                var secondaryMembers = obj2.GetFieldsAndPropertiesValues(compareFields, compareProperties);

                if (!mainMembers.IsEmpty() && !secondaryMembers.IsEmpty())
                {
                    foreach (var mainMember in mainMembers)
                    {
                        KeyValuePair<MemberInfo, object> secondaryMember;
                        // Members are matched by name ignoring case, so objects of different types
                        // can compare equal when their names and values line up.
                        if (!secondaryMembers.FindPair((pair) => StringHelper.EqualsIgnoreCase(pair.Key.Name, mainMember.Key.Name), out secondaryMember))
                            return false;

                        // Primitive and enum members are compared by Equals, with two nulls counted as
                        // equal.
                        if (IsPrimitiveType(mainMember.Key.GetMemberType()) || IsEnum(mainMember.Key.GetMemberType()))
                        {
							if (mainMember.Value != null && secondaryMember.Value != null && !mainMember.Value.Equals(secondaryMember.Value))
							{
								return false;
							}
							else if (mainMember.Value == null && secondaryMember.Value != null || mainMember.Value != null && secondaryMember.Value == null)
							{
								return false;
							}
                        }
                        else if (recursive && !EqualsMembers(mainMember.Value, secondaryMember.Value, compareFields, compareProperties, recursive))
                            return false;
                    }

                    return true;
                }

                // Objects with no readable members are equal only if both have none.
                return mainMembers.IsEmpty() && secondaryMembers.IsEmpty();
            }

            return obj == obj2;
        }

        [Description("Retorna o nome da propriedade. Exemplo de uso: string nomeString = GetMemberName(()=> objeto.NomePropriedade);")]
        public static string GetMemberName<T>(Expression<Func<T>> exp)
        {
            // Returns null when the lambda body is not a plain member access, for example a method
            // call.
            var memberExp = exp.Body as MemberExpression;

            return memberExp == null ? null : memberExp.Member.Name;
        }

        public static string GetMethodDeclaration(MethodBase method)
        {
            return method.DeclaringType.FullName + " " + method.ToString();
        }

        private sealed class ReferenceComparer<E> : IEqualityComparer<E> where E : class
        {
            public bool Equals(E x, E y)
            {
                return ReferenceEquals(x, y);
            }

            public int GetHashCode(E obj)
            {
                return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
            }
        }
    }
}
