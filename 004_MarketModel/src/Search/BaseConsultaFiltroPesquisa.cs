/*
 * Free-text search filter that matches one typed text against several fields, each by its type.
 * Int fields get an exact numeric comparison only when the text is a number. Digit-string fields
 * get a quoted exact match only when the text is all digits. String fields get a case-insensitive
 * prefix LIKE, and other types add nothing. The resulting conditions are OR-joined and wrapped, so
 * one box can search by code or by name.
 */
using System;
using Market.Lib.Functions;
using Market.Model.Entity;
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Search
{
    public class BaseConsultaFiltroPesquisa : BaseConsultaFiltro, IBaseConsultaFiltro
    {

        string pesquisa;
        public string Pesquisa
        {
            get { return pesquisa; }
            set
            {
                this.pesquisa = value;
                this.OnFilterChanged(this);
                this.NotifyPropertyChanged("Pesquisa");
            }
        }

        FieldCharCase fieldCharacCasing;
        public FieldCharCase CharacterCasing
        {
            get { return fieldCharacCasing; }
            set { fieldCharacCasing = value; }
        }



        public string GetDescricaoCompletaValor()
        {
            if (!this.IsFiltroOK())
                return String.Empty;

            return this.Titulo + ": " + this.Pesquisa;
        }

        public string GetFiltro()
        {
            String clausula = String.Empty;

            if (!this.IsFiltroOK())
                return String.Empty;

            foreach (BaseConsultaFields field in this.Fields)
            {
                switch (field.Type)
                {
                    case TypeField.tfInt:

                        if (Number.IsNumber(this.Pesquisa))
                        {
                            clausula = SQLUtils.AddClause(clausula, " or ", "(" + field.FieldTable + " = " + this.Pesquisa + ")");
                        }
                        break;
                    case TypeField.tfIntStr:
                        // Stripping the non-digits and comparing the result to the original text
                        // checks that the text holds only digits.
                        if (StringHelper.SomenteNumeros(this.Pesquisa) == this.Pesquisa)
                        {
                            clausula = SQLUtils.AddClause(clausula, " or ", "(" + field.FieldTable + " = '" + this.Pesquisa + "')");
                        }

                        break;
                    case TypeField.tfString:

                        if (!StringHelper.IsEmpty(this.Pesquisa, true))
                        {
                            // A plus sign acts as a wildcard. For example, "arroz+tipo" becomes
                            // like lower('arroz%tipo%'), which matches values that start with
                            // "arroz" and later contain "tipo".
                            clausula = SQLUtils.AddClause(clausula, " or ", "( lower( "+ field.FieldTable + ") like lower('" + this.Pesquisa.Replace("+", "%").Replace("'", "''") + "%') )");
                        }
                        break;
                    default:
                        break;
                }
            }

            if (!clausula.Equals(String.Empty))
                clausula = "(" + clausula + ")";

            return clausula;
        }

        public Object ValorFiltro
        {
            get { return Pesquisa; }
        }

        public bool IsFiltroOK()
        {
            // Null text and empty text both disable the filter.
            return this.Ativo && (!((this.Pesquisa ?? "").Equals("")));
        }
    }
}
