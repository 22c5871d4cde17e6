/*
 * Filter bound to a lookup control. The lookup's ToString text, trimmed, is the filter value, read
 * as a long, an int or a string. GetFiltro emits one equality per field, numeric for int fields
 * and quoted with doubled apostrophes for string fields, OR-joined; fields of other types are
 * skipped. Setting Lookup or SomenteNumero raises the filter-changed notice, then the
 * property-changed notice.
 */
using System;
using System.Linq;
using Market.Model.Lookup;
using Market.Lib.Persistence.Database.SGDB;
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Functions;
using Market.Model.Entity;

namespace Market.Model.Search
{
    public class BaseConsultaFiltroLookup : BaseConsultaFiltro, IBaseConsultaFiltro
    {

        private Lookup.ILookup lookup;

        public IConnection Connection
        {
            // Returns the shared default connection every time; the setter discards what is
            // assigned.
            get { return Lib.Persistence.Database.Engine.DatabaseUtils.DefaultConnection; }
            set { }
        }

        public long ValorInt64
        {
            get { return Number.TryStrToInt64(this.lookup.ToString().Trim(), 0L); }
        }

        public int ValorInt
        {
            // The trimmed lookup text is parsed with 0 passed as the fallback, so " 42 " gives 42.
            get { return Number.TryStrToInt(this.lookup.ToString().Trim(), 0); }
        }

        public string ValorStr
        {
            get { return this.lookup.ToString().Trim(); }
        }

        public ILookup Lookup
        {
            get { return this.lookup; }
            set { 
                this.lookup = value;
                this.OnFilterChanged(this);
                this.NotifyPropertyChanged("Lookup");
            }
        }

        bool somenteNumero = true;
        public bool SomenteNumero
        {
            get { return somenteNumero; }
            set {
                somenteNumero = value;
                this.OnFilterChanged(this);
                this.NotifyPropertyChanged("SomenteNumero");
            }
        }

        public bool Modified { get; set; }

        

        public string GetDescricaoCompletaValor()
        {
            if (!this.IsFiltroOK())
                return String.Empty;

            return this.Titulo + ": " + this.Lookup.ToString() + " - " + this.Lookup.DsLookup;
        }

        public bool IsFiltroOK()
        {
            // An empty lookup text counts as not set, so a cleared lookup drops out of the WHERE
            // clause.
            return this.Ativo && (this.lookup!= null) && (this.lookup.ToString() != String.Empty);
        }

        public void SetLookup(object lookupValue)
        {
            // Delegates to the current lookup object, so Lookup must be assigned before this is
            // called.
            this.Lookup.SetLookup(lookupValue);
        }

        public string GetFiltro()
        {
            string where = "";


            if (!this.IsFiltroOK())
                return "";

            // A null Fields list yields no clause instead of failing in the loop.
            if (this.Fields == null) return "";
            foreach (BaseConsultaFields field in this.Fields)
            {
                switch (field.Type)
                {
                    case TypeField.tfInt:
                        // Only positive ints add a condition. A zero, whether it is the fallback
                        // from unparsable text or a real zero, adds nothing for this field, and
                        // neither does a negative code.
                        if (this.ValorInt > 0)
                        {
                            where = SQLUtils.AddClause(where, " or ", "(" + field.FieldTable + " = " + this.ValorInt.ToString() + ")");
                        }
                        break;

                    case TypeField.tfString:
                        if (this.ValorStr != string.Empty)
                        {
                            where = SQLUtils.AddClause(where, " or ", "(" + field.FieldTable + " = '" + this.ValorStr.Replace("'", "''") + "')");
                        }
                        break;
                }
            }

            return where;
        }


        public Object ValorFiltro
        {
            get { return this.lookup.ToString().Trim(); }
        }

    }
}
