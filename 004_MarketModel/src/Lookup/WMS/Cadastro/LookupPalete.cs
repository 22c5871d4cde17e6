/*
 * Maps wms.tb_palete to a lookup over Palete that holds an auto-increment key and a check digit
 * and exposes the two joined as CodigoBarra; ConsultaPalete is the search type.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Search.WMS.Cadastro;
using System;

namespace Market.Model.Lookup.WMS.Cadastro
{
    [Table("wms", "tb_palete", "Palete depósito")]
    public class LookupPalete : BaseLookupObj<Palete>
    {
        //==============================================
        //*** A PARTIR DAQUI INICIAM OS ATRIBUTOS DA LOOKUP POSICAO DEPOSITO
        //==============================================

        private Int64? codigo;
        /// <summary>
        /// An Int64 key marked AutoIncrement.
        /// </summary>
        [Field(Name = "cd_posicao_deposito", IsPK = true, AutoIncrement = true, Domain = typeof(DmBigInt))]
        public Int64? Codigo
        {
            get { return codigo; }
            set { SetPropertyValue<Int64?>(ref codigo, value, "Codigo"); }
        }

        private Int16? digito;
        [Field(Name = "nr_digito_verificador", NotNull = true, Domain = typeof(DmSmallInt))]
        public Int16? Digito
        {
            get { return digito; }
            set { SetPropertyValue<Int16?>(ref digito, value, "Digito"); }
        }

        /// <summary>
        /// The key is followed by the digit: Codigo 500 and Digito 7 give "5007". A null Codigo
        /// becomes "0", and a null Digito adds an empty string.
        /// </summary>
        public string CodigoBarra
        {
            get { return Codigo.GetValueOrDefault().ToString() + Digito.ToString(); }
        }

        /// <summary>
        /// Without a getDsLookup override, the lookup text comes from the base class.
        /// </summary>
        protected override Type getTipoConsulta()
        {
            return typeof(ConsultaPalete);
        }
    }
}
