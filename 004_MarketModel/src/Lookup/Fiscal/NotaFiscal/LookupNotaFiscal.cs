/*
 * Maps movimento.tb_nota_fiscal to a lookup that holds only the key and the nota fiscal number,
 * with the number used as the lookup text and no search type.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence.Database.SGDB;

namespace Market.Model.Lookup.Fiscal.NotaFiscal
{
    [Table("movimento", "tb_nota_fiscal", "Nota Fiscal")]
    public class LookupNotaFiscal : BaseLookup
    {
        //*** A PARTIR DAQUI INICIAM OS ATRIBUTOS DA NOTA FISCAL
        private int? codigo;
        [Field(Name = "cd_nota_fiscal", IsPK = true, Description = "Código da nota fiscal", Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Código")]
        public int? Codigo
        {
            get { return codigo; }
            set { SetPropertyValue<int?>(ref codigo, value, "Codigo"); }
        }

        private int? numero;
        [Field(Name = "nr_nota_fiscal", Description = "Número da nota fiscal", NotNull = true, Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Número da nota fiscal")]
        public int? Numero
        {
            get { return numero; }
            set { SetPropertyValue<int?>(ref numero, value, "Numero"); }
        }

        /// <summary>
        /// Numero 1520 gives "1520". A null Numero gives an empty string, so .Value is never read
        /// without a value.
        /// </summary>
        protected override string getDsLookup()
        {
            if (Numero.HasValue)
                return Numero.Value.ToString();
            else
                return string.Empty;
        }

        /// <summary>
        /// Returns null instead of a Consulta type, unlike the lookups here that name one.
        /// </summary>
        protected override System.Type getTipoConsulta()
        {
            return null;
        }
    }
};
