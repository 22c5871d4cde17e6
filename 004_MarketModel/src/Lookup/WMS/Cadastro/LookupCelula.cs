/*
 * Maps wms.tb_celula to a lookup over Celula, a storage cell identified by an auto-increment key
 * plus a check digit and located by rua, lado, nivel and coluna. CodigoBarra joins the key and the
 * digit. DescricaoEndereco passes the four location fields to Celula.GetDescricaoEndereco, and
 * that address is also the lookup text. ConsultaCelula is the search type.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Search.WMS.Cadastro;
using System;

namespace Market.Model.Lookup.WMS.Cadastro
{
    [Table("wms", "tb_celula", "Célula depósito")]
    public class LookupCelula : BaseLookupObj<Celula>
    {
        //==============================================
        //*** A PARTIR DAQUI INICIAM OS ATRIBUTOS DA LOOKUP POSICAO DEPOSITO
        //==============================================

        private Int64? codigo;
        /// <summary>
        /// An Int64 key marked AutoIncrement, the same shape as in LookupCaixa and LookupPalete.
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
        /// Rua, Nivel and Coluna are non-nullable Int16, so before a load they read 0 rather than
        /// null.
        /// </summary>
        private Int16 rua;
        [Field(Name = "nr_rua", Domain = typeof(DmSmallInt))]
        public Int16 Rua
        {
            get { return rua; }
            set { SetPropertyValue<Int16>(ref rua, value, "Rua"); }
        }

        /// <summary>
        /// An enum mapped to a DmChar column.
        /// </summary>
        private LadoRuaDeposito lado;
        [Field(Name = "tp_lado", Domain = typeof(DmChar))]
        public LadoRuaDeposito Lado
        {
            get { return lado; }
            set { SetPropertyValue<LadoRuaDeposito>(ref lado, value, "Lado"); }
        }

        private Int16 nivel;
        [Field(Name = "nr_nivel", Domain = typeof(DmSmallInt))]
        public Int16 Nivel
        {
            get { return nivel; }
            set { SetPropertyValue<Int16>(ref nivel, value, "Nivel"); }
        }

        private Int16 coluna;
        [Field(Name = "nr_coluna", Domain = typeof(DmSmallInt))]
        public Int16 Coluna
        {
            get { return coluna; }
            set { SetPropertyValue<Int16>(ref coluna, value, "Coluna"); }
        }

        /// <summary>
        /// Codigo 88 with Digito 3 gives "883". A null Codigo yields a "0" prefix, and a null
        /// Digito adds nothing.
        /// </summary>
        public string CodigoBarra
        {
            get { return Codigo.GetValueOrDefault().ToString() + Digito.ToString(); }
        }

        /// <summary>
        /// Computed on every read from the current location fields with nothing cached, so a change
        /// to any of them shows in the next read.
        /// </summary>
        public string DescricaoEndereco
        {
            get { return Celula.GetDescricaoEndereco(rua, lado, nivel, coluna); }
        }

        /// <summary>
        /// The lookup text is the address, not the barcode or the key.
        /// </summary>
        protected override String getDsLookup()
        {
            return this.DescricaoEndereco;
        }

        protected override Type getTipoConsulta()
        {
            return typeof(ConsultaCelula);
        }
    }
}
