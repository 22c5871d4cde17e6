/*
 * Maps wms.tb_carga to a lookup over Carga that holds a key and a description.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Search.WMS.Cadastro;
using System;

namespace Market.Model.Lookup.WMS.Cadastro
{
    [Table("wms", "tb_carga", "Cargas")]
    public class LookupCarga : BaseLookupObj<Carga>
    {
        //==============================================
        //*** A PARTIR DAQUI INICIAM OS ATRIBUTOS DA LOOKUP CARGA
        //==============================================

        private int? codigo;
        [Field(Name = "cd_carga", IsPK = true, Description = "Código da carga", Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Carga")]
        public int? Codigo
        {
            get { return codigo; }
            set { SetPropertyValue<int?>(ref codigo, value, "Codigo"); }
        }

        /// <summary>
        /// Starts as an empty string, so the description is not null until something assigns it.
        /// </summary>
        private string descricao = string.Empty;
        [Field(Name = "ds_carga", Description = "Descrição da carga", Domain = typeof(DmNome))]
        [FieldView(DisplayText = "Ds.Carga")]
        public string Descricao
        {
            get { return descricao; }
            set { SetPropertyValue<string>(ref descricao, value, "Descricao"); }
        }

        /// <summary>
        /// Returns null, so no search type is linked. With no getDsLookup override, the lookup text
        /// is left to the base class.
        /// </summary>
        protected override Type getTipoConsulta()
        {
            return null;
        }
    }
}
