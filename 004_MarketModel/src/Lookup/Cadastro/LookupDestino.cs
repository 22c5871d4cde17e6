/*
 * Lookup of a destination read from the view wms.vw_destino and keyed by cd_base_destino. Value
 * loads the Destino entity that has that key.
 */
using System;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.WMS.Cadastro;

namespace Market.Model.Lookup.Cadastro
{
    /// <summary>
    /// Lookup do destino das saídas do depósito (wms.vw_destino); não há search própria.
    /// </summary>
    [Table("wms", "vw_destino", "Destino das saídas do depósito", true)]
    public class LookupDestino : BaseLookupObj<Destino>
    {
        private int? codigo;
        [Field(Name = "cd_base_destino", IsPK = true, Domain = typeof(DmCodigo))]
        public int? Codigo
        {
            get { return codigo; }
            set { SetPropertyValue<int?>(ref codigo, value, "Codigo"); }
        }

        private string descricao = string.Empty;
        [Field(Name = "ds_base_destino", Domain = typeof(DmNome))]
        public string Descricao
        {
            get { return descricao; }
            set { SetPropertyValue<string>(ref descricao, value, "Descricao"); }
        }

        /// <summary>
        /// Returns null, and TypeConsulta passes that on unchanged, so any caller of TypeConsulta
        /// must cope with there being no search type.
        /// </summary>
        protected override Type getTipoConsulta()
        {
            return null;
        }
    }
}
