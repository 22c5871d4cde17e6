/*
 * Holds one checked combo entry: the source object, a display name, an integer value and an
 * enabled flag. ToString gives a readable form, for example name: 'Azul', value: 3.
 */
using System;

namespace Market.Base.Forms.Componentes.SELRANEXCheckedComboBox
{
    public class CCBoxItem
    {
        public Object ObjItem { get; set; }
        public String Name { get; set; }
        public Int32 Value { get; set; }
        public Boolean Enabled { get; set; }

        public CCBoxItem() { }

        public CCBoxItem(Object objItem, String name, Int32 val, Boolean enabled)
        {
            ObjItem = objItem;
            Name = name;
            Value = val;
            Enabled = enabled;
        }

        public override string ToString()
        {
            return string.Format("name: '{0}', value: {1}", Name, Value);
        }
    }
}
