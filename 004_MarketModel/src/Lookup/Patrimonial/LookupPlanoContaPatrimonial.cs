/*
 * Maps the key and description columns of patrimonial.tb_plano_conta_patrimonial onto a lookup
 * over PlanoContaPatrimonial. getTipoConsulta returns ConsultaPlanoContaPatrimonial as its search
 * type.
 */
using System;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.Patrimonial;
using Market.Model.Search.Patrimonial;

namespace Market.Model.Lookup.Patrimonial
{
    /// <summary>
    /// Lookup do plano de conta patrimonial, search ConsultaPlanoContaPatrimonial.
    /// </summary>
    [Table("patrimonial", "tb_plano_conta_patrimonial", "Plano de contas patrimoniais", false)]
    public class LookupPlanoContaPatrimonial : BaseLookupObj<PlanoContaPatrimonial>
    {
        /// <summary>
        /// Nullable primary key that stays null until a code is assigned.
        /// </summary>
        private int? codigo;
        [Field(Name = "cd_plano_conta_patrimonial", IsPK = true, Domain = typeof(DmCodigo))]
        public int? Codigo
        {
            get { return codigo; }
            set { SetPropertyValue<int?>(ref codigo, value, "Codigo"); }
        }

        /// <summary>
        /// Marked NotNull in the mapping, and it starts as an empty string rather than null.
        /// </summary>
        private string descricao = string.Empty;
        [Field(Name = "ds_plano_conta_patrimonial", NotNull = true, Domain = typeof(DmVarchar200))]
        public string Descricao
        {
            get { return descricao; }
            set { SetPropertyValue<string>(ref descricao, value, "Descricao"); }
        }

        /// <summary>
        /// Returns the search type that the base class asks for, which links this lookup to
        /// ConsultaPlanoContaPatrimonial.
        /// </summary>
        protected override Type getTipoConsulta()
        {
            return typeof(ConsultaPlanoContaPatrimonial);
        }
    }
}
