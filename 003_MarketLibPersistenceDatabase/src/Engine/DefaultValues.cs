/*
 * Keeps per-field default values and flags that are matched to fields by name, ignoring case. A
 * lookup by field name returns the first matching entry, or null. The ConfigureField overloads use
 * that entry to OR its flags into the field's flags. For a field/value pair, they also replace the
 * value when the entry's default is non-null.
 */
using System;
using System.Collections.Generic;

using Market.Lib.Persistence.Database.Map;

namespace Market.Lib.Persistence.Database.Engine
{
    /// <summary>
    /// Valor padrão de field
    /// </summary>
    public class DefaultValue
    {
        public string FieldName { get; set; }
        public object Value { get; set; }
        public FieldFlags FieldFlags { get; set; }

        public DefaultValue()
        {
            FieldFlags = 0;
        }

        public DefaultValue(string fieldName, object value, FieldFlags fieldFlags = 0) : this()
        {
            FieldName = fieldName;
            Value = value;
            FieldFlags = fieldFlags;
        }

        public void ConfigureField(Field field)
        {
            // Flags are OR-ed in, so flags the field already has are kept and never cleared.
            field.Flags = field.Flags | FieldFlags;
        }
    }

    /// <summary>
    /// Coleção de valores padrão de field
    /// </summary>
    public class DefaultValues : List<DefaultValue>
    {
        public DefaultValue GetDefaultValue(string fieldName)
        {
            // Both sides are upper-cased, so "name" matches "NAME"; with duplicate names the
            // earliest added entry wins.
            fieldName = fieldName.ToUpper();
            foreach (var item in this)
            {
                if (fieldName.Equals(item.FieldName.ToUpper()))
                {
                    return item;
                }
            }
            return null;
        }

        public void ConfigureField(Field field, DefaultValue def)
        {
            if (def != null)
            {
                def.ConfigureField(field);
            }
        }

        public void ConfigureField(Field field)
        {
            ConfigureField(field, GetDefaultValue(field.Name));
        }

        public void ConfigureField(ref KeyValuePair<Field, object> item)
        {
            DefaultValue def = GetDefaultValue(item.Key.Name);
            if (def != null)
            {
                if (def.Value != null)
                {
                    // A KeyValuePair cannot be changed, so a new pair is assigned through the ref;
                    // a null default Value leaves the caller's value as it was.
                    item = new KeyValuePair<Field, object>(item.Key, def.Value);
                }
                ConfigureField(item.Key, def);
            }
        }
    }
}
