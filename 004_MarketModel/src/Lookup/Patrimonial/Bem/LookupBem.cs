/*
 * Maps the cd_bem and nm_bem columns of patrimonial.tb_bem onto a lookup over the Bem entity.
 * getTipoConsulta returns ConsultaBem as the search type that the base class asks for.
 */
using System;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Search.Patrimonial.Bem;

namespace Market.Model.Lookup.Patrimonial.Bem
{
    /// <summary>
    /// Lookup do bem do ativo imobilizado (patrimonial.tb_bem), search ConsultaBem.
    /// </summary>
    [Table("patrimonial", "tb_bem", "Bem")]
    public class LookupBem : BaseLookupObj<Market.Model.Entity.Patrimonial.Bem.Bem>
    {
        /// <summary>
        /// Nullable, so the key reads null until a code is assigned.
        /// </summary>
        private int? codigo;
        [Field(Name = "cd_bem", IsPK = true, Domain = typeof(DmCodigo))]
        public int? Codigo
        {
            get { return codigo; }
            // Passes the backing field by reference together with the property name, as every
            // setter here does.
            set { SetPropertyValue<int?>(ref codigo, value, "Codigo"); }
        }

        /// <summary>
        /// Starts as an empty string, so Nome reads as text and not null before any value is set.
        /// </summary>
        private string nome = string.Empty;
        [Field(Name = "nm_bem", Domain = typeof(DmVarchar50))]
        public string Nome
        {
            get { return nome; }
            set { SetPropertyValue<string>(ref nome, value, "Nome"); }
        }

        /// <summary>
        /// Overrides the base hook for the search type. Returning ConsultaBem ties this lookup to
        /// that search.
        /// </summary>
        protected override Type getTipoConsulta()
        {
            return typeof(ConsultaBem);
        }
    }
}
