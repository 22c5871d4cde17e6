/*
 * Maps wms.tb_deposito to a lookup over Deposito that holds a key and a required name, searched
 * through ConsultaDeposito.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Search.WMS.Cadastro;
using System;

namespace Market.Model.Lookup.WMS.Cadastro
{
    [Table("wms", "tb_deposito", "Depósito")]
    public class LookupDeposito : BaseLookupObj<Deposito>
    {
        //=========================================================
        //*** A PARTIR DAQUI INICIAM OS ATRIBUTOS DA LOOKUP DEPOSITO
        //=========================================================

        private int? codigo;
        [Field(Name = "cd_deposito", IsPK = true, Domain = typeof(DmCodigo))]
        public int? Codigo
        {
            get { return codigo; }
            set { SetPropertyValue<int?>(ref codigo, value, "Codigo"); }
        }

        /// <summary>
        /// Mapped NotNull, and it starts as an empty string so it is non-null before a load.
        /// </summary>
        private string nome = string.Empty;
        [Field(Name = "nm_deposito", NotNull = true, Domain = typeof(DmNome))]
        public string Nome
        {
            get { return nome; }
            set { SetPropertyValue<string>(ref nome, value, "Nome"); }
        }

        /// <summary>
        /// getDsLookup is not overridden, so the lookup text is whatever the base class builds.
        /// </summary>
        protected override Type getTipoConsulta()
        {
            return typeof(ConsultaDeposito);
        }
    }
}
