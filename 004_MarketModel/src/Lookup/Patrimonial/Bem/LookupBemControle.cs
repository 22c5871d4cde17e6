/*
 * Maps patrimonial.tb_bem_controle to a lookup over BemControle that links a bem to an entrada.
 * Both are held as nested lookup objects, mapped to the cd_bem and cd_entrada columns. The lookup
 * text combines this record's own key with the entrada's lookup text when an entrada is present.
 * ConsultaBemControle is the search type.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Entity.Patrimonial.Bem;
using Market.Model.Search.Patrimonial.Bem;
using Market.Model.Lookup.Estoque.Entrada;

namespace Market.Model.Lookup.Patrimonial.Bem
{
    [Table("patrimonial", "tb_bem_controle", "Controle de aquisição do bem")]
    public class LookupBemControle : BaseLookupObj<BemControle>
    {
        //=========================================================
        //*** A PARTIR DAQUI INICIAM OS ATRIBUTOS DO CONTROLE DO BEM
        //=========================================================

        private int? codigo;
        [Field(Name = "cd_bem_controle", IsPK = true, Domain = typeof(DmCodigo))]
        public int? Codigo
        {
            get { return codigo; }
            set { SetPropertyValue<int?>(ref codigo, value, "Codigo"); }
        }

        /// <summary>
        /// Held as a LookupBem object rather than a raw code; the Field attribute maps it to the
        /// cd_bem column.
        /// </summary>
        private LookupBem bem;
        [Field(Name = "cd_bem", NotNull = true, Description = "Código bem", Domain = typeof(DmCodigo))]
        public LookupBem Bem
        {
            get { return bem; }
            set { SetPropertyValue<LookupBem>(ref bem, value, "Bem"); }
        }

        private LookupEntrada entrada;
        [Field(Name = "cd_entrada", NotNull = true, Description = "Código da entrada do bem", Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Entrada")]
        public LookupEntrada Entrada
        {
            get { return entrada; }
            set { SetPropertyValue<LookupEntrada>(ref entrada, value, "Entrada"); }
        }

        /// <summary>
        /// Codigo 7 with an Entrada whose DsLookup is "X" gives "7 Entrada: X", and without an
        /// Entrada it is just "7". A null Codigo becomes an empty string here rather than an
        /// exception.
        /// </summary>
        protected override string getDsLookup()
        {
            if (Entrada != null)
                return Codigo.ToString() + " Entrada: " + Entrada.DsLookup;
            else
                return Codigo.ToString();
        }

        protected override System.Type getTipoConsulta()
        {
            return typeof(ConsultaBemControle);
        }
    }
}
