/*
 * Filter whose value is one chosen item. The item is either an enum member, when EnumType is set,
 * or an object whose property named by ValueAtribute supplies the key. GetValor turns the item
 * into a string. GetFiltro then turns that string back into an int, a quoted string or a quoted
 * date, according to each field's type, and produces equality conditions that are OR-joined. Only
 * Item raises change notices; the other settings are plain properties.
 */
using System;
using Market.Lib.Functions;
using Market.Model.Entity;
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Search
{
    public class BaseConsultaFiltroLista : BaseConsultaFiltro, IBaseConsultaFiltro
    {
        /// <summary>
        /// When set, Item is treated as a member of this enum and read through EnumHelper. When
        /// null, Item is read by reflection.
        /// </summary>
        Type enumType;

        String displayAtribute;
        public String DisplayAtribute
        {
            get { return this.displayAtribute; }
            set { this.displayAtribute = value; }
        }

        String valueAtribute;
        public String ValueAtribute
        {
            get { return this.valueAtribute; }
            set { this.valueAtribute = value; }
        }

        object data;
        public object Data
        {
            get { return this.data; }
            set { this.data = value; }
        }

        public Type EnumType
        {
            get { return enumType; }
            set { enumType = value; }
        }

        object item;
        public object Item
        {
            get { return item; }
            set
            {
                item = value;
                this.OnFilterChanged(this);
                this.NotifyPropertyChanged("Item");
            }
        }



        public string GetDescricaoCompletaValor()
        {
            String retorno = String.Empty;

            if (IsFiltroOK())
            {
                retorno = Titulo + ": ";

                // Without an enum, the description uses the property named by ValueAtribute, not
                // DisplayAtribute. With an enum, it uses the display text rather than the stored
                // value.
                if (EnumType == null)
                    retorno += Item.GetType().GetProperty(this.ValueAtribute).GetValue(Item).ToString();
                else
                    retorno += EnumHelper.GetDisplayText((Enum)Item);
            }

            return retorno;
        }

        /// <summary>
        /// After the base stores the default, the default is copied into Item only when nothing is
        /// chosen yet, so an existing choice survives.
        /// </summary>
        protected override void setValorPadrao(object value)
        {
            base.setValorPadrao(value);

            if (Item == null)
                Item = ValorPadrao;
        }

        public string GetValor()
        {
            string retorno = "";

            // For an enum, the persisted value is used, so the SQL compares against what the
            // column stores and not against the display text.
            if (EnumType == null)
                retorno = Item.GetType().GetProperty(this.ValueAtribute).GetValue(Item).ToString();
            else
                retorno = EnumHelper.GetPersistValue((Enum)Item).ToString();

            return retorno;
        }

        public string GetFiltro()
        {
            String clausula = "";

            if (!this.IsFiltroOK())
                return "";

            string valor = GetValor();

            foreach (BaseConsultaFields field in this.Fields)
            {
                switch (field.Type)
                {
                    case TypeField.tfInt:
                        // The string is parsed again for each field by that field's type. For int
                        // fields, a non-numeric value makes int.Parse throw FormatException.
                        clausula = SQLUtils.AddClause(clausula, " or ", "(" + field.FieldTable + " = " + int.Parse(valor.ToString()) + ")");
                        break;

                    case TypeField.tfString:
                        clausula = SQLUtils.AddClause(clausula, " or ", "(" + field.FieldTable + " = '" + valor.ToString().Replace("'", "''") + "')");
                        break;

                    case TypeField.tfDate:
                        clausula = SQLUtils.AddClause(clausula, " or ", "(" + field.FieldTable + " = " + DateTimeHelper.FormatoDataDBQuoted(DateTime.Parse(valor.ToString())) + ")");
                        break;

                }
            }

            return clausula;
        }


        public Object ValorFiltro
        {
            get { return GetValor(); }
        }

        public bool IsFiltroOK()
        {
            return this.Ativo && (Item != null);
        }

    }
}
