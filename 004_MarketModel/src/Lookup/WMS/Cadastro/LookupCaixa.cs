/*
 * Maps wms.tb_caixa to a lookup over Caixa that holds a key and a check digit and builds a barcode
 * string from the two; ConsultaCaixa is its search type.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Search.WMS.Cadastro;
using System;

namespace Market.Model.Lookup.WMS.Cadastro
{
    [Table("wms", "tb_caixa", "Caixa do depósito")]
    public class LookupCaixa : BaseLookupObj<Caixa>
    {
        //=========================================================
        //*** A PARTIR DAQUI INICIAM OS ATRIBUTOS DA LOOKUP CAIXA
        //=========================================================

        private long? codigo;
        /// <summary>
        /// Marked AutoIncrement and typed long, where most other lookups here use an int key.
        /// </summary>
        [Field(Name = "cd_posicao_deposito", IsPK = true, AutoIncrement = true, Domain = typeof(DmBigInt))]
        public long? Codigo
        {
            get { return codigo; }
            set { SetPropertyValue<long?>(ref codigo, value, "Codigo"); }
        }

        private short? digito;
        [Field(Name = "nr_digito_verificador", NotNull = true, Domain = typeof(DmSmallInt))]
        public short? Digito
        {
            get { return digito; }
            set { SetPropertyValue<short?>(ref digito, value, "Digito"); }
        }

        /// <summary>
        /// Appends the digit to the key: Codigo 1234 and Digito 5 give "12345". A null Codigo
        /// becomes "0", and a null Digito adds an empty string, so the getter does not throw.
        /// </summary>
        public string CodigoBarra
        {
            get { return Codigo.GetValueOrDefault().ToString() + Digito.ToString(); }
        }

        /// <summary>
        /// getDsLookup is not overridden here, so the lookup text is whatever the base class
        /// builds.
        /// </summary>
        protected override Type getTipoConsulta()
        {
            return typeof(ConsultaCaixa);
        }
    }
}
