using System;
using System.Collections.Generic;
using System.Reflection;
using Market.Lib.Functions;

namespace Market.Lib.Persistence.Database.Map
{
    /// <summary>
    /// Atributo para identificar uma enumeração com descrição (DisplayText)
    /// Atributos aplicados à enumerações com descrição.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumAttribute : Attribute
    {
        public string DisplayText { get; set; }
        public object Value { get; set; }

        public EnumAttribute() { }

        /// <summary>
        /// Value null means GetPersistValue falls back to the enum's integer value.
        /// </summary>
        public EnumAttribute(string displayText, object value = null)
        {
            this.DisplayText = displayText;
            this.Value = value;
        }
    }

    /// <summary>
    /// Each lookup reads the field named by ToString, so it only finds attributes for values that
    /// match a single declared member.
    /// </summary>
    public static class EnumHelper
    {
        /// <summary>
        /// Método de extenção que retorna a descrição de uma enumeração. Deve
        /// ser usado conjuntamente com o atributo EnumAttribute.
        /// </summary>
        public static string GetDisplayText(this Enum value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            // For a combined flags value or an undeclared number, ToString returns no single field
            // name and GetField returns null, which makes the next call throw.
            string name = value.ToString();

            EnumAttribute att = value.GetType().GetField(name).GetCustomAttribute<EnumAttribute>(false);

            if (att != null &&
                att.DisplayText != null)
            {
                return att.DisplayText;
            }

            // Without a DisplayText the member name is shown as it stands.
            return name;
        }

        public static object GetPersistValue(this Enum value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            EnumAttribute att = value.GetType().GetField(value.ToString()).GetCustomAttribute<EnumAttribute>(false);

            if (att != null &&
                att.Value != null)
            {
                return att.Value;
            }

            // For enums the hash code is the underlying integer, so an undecorated member is
            // stored as its number, for example 2 for the third member counting from zero.
            return value.GetHashCode();
        }

        /// <summary>
        /// Retorna uma lista de valores de um enum. Para utilizar o método, 
        /// a enumeração deve obrigatóriomente estar decorada com o atributo EnumAttribute
        /// </summary>
        /// <param name="type">Tipo da enumeração, passada pelo typeof</param>
        /// <returns></returns>
        public static Dictionary<Enum, EnumAttribute> ToList(this Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            // Cria o dicionário com os atributos EnumAttribute de cada valor. 
            Dictionary<Enum, EnumAttribute> list = new Dictionary<Enum, EnumAttribute>();

            foreach (Enum idx in Enum.GetValues(type))
            {
                var att = ((EnumAttribute[])idx.GetType().GetField(idx.ToString()).GetCustomAttributes(typeof(EnumAttribute), false));
                // Undecorated members are kept with a null attribute rather than skipped, so
                // callers must check for null.
                list.Add(idx, att.Length > 0 ? att[0] : null);
            }

            return list;
        }

        /// <summary>
        /// Converte um enum em uma lista de combobox (Binding)
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static List<EnumLookupBinding> ToLookupList(this Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            var list = new List<EnumLookupBinding>();

            foreach (Enum value in Functions.Reflection.GetEnumValues(type))
            {
                list.Add(new EnumLookupBinding(value));
            }

            return list;
        }

    }

    public class EnumLookupBinding
    {

        /// <summary>
        /// These names must match the property names below because bindings look them up by string.
        /// </summary>
        public const string DISPLAY_MEMBER = "DisplayText";
        /// <summary>
        /// VALUE_MEMBER binds to the enum itself, not to the persisted Value.
        /// </summary>
        public const string VALUE_MEMBER = "ValueEnum";
        public const string VALUE_ENUM = "ValueEnum";
        public const string VALUE = "Value";

        private Enum valueEnum;
        public Enum ValueEnum
        {
            get { return this.valueEnum; }
        }


        public string DisplayText
        {
            get { return this.displayText; }
        }

        /// <summary>
        /// Empty rather than null, so ToString on a default-constructed binding returns an empty
        /// string.
        /// </summary>
        private string displayText = String.Empty;
        public object Value { get; set; }

        public EnumLookupBinding()
        {
        }

        public EnumLookupBinding(Enum valueEnum)
        {
            this.valueEnum = valueEnum;
            this.Value = valueEnum.GetPersistValue();
            this.displayText = valueEnum.GetDisplayText();
        }

        public EnumLookupBinding(Enum valueEnum, object value, string displayText)
        {
            this.valueEnum = valueEnum;
            this.Value = value;
            this.displayText = displayText;
        }

        public override string ToString()
        {
            return this.displayText;
        }

    }

}
