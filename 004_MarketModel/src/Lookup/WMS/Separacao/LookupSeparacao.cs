/*
 * Maps wms.tb_separacao to a lookup over Separacao that holds a key and a description, searched
 * through ConsultaSeparacao.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Entity.WMS.Separacao;
using Market.Model.Search.WMS.Separacao;
using System;

namespace Market.Model.Lookup.WMS.Separacao
{
    /// <summary>
    /// The base type is written as Entity.WMS.Separacao.Separacao because, inside this namespace,
    /// the bare name Separacao resolves to the namespace Market.Model.Lookup.WMS.Separacao.
    /// </summary>
    [Table("wms", "tb_separacao", "Separações")]
    public class LookupSeparacao : BaseLookupObj<Entity.WMS.Separacao.Separacao>
    {
        //=========================================================
        //*** A PARTIR DAQUI INICIAM OS ATRIBUTOS DE LookupSeparacao
        //=========================================================

        private int? codigo;
        [Field(Name = "cd_separacao", IsPK = true, Domain = typeof(DmCodigo))]
        public int? Codigo
        {
            get { return codigo; }
            set { SetPropertyValue<int?>(ref codigo, value, "Codigo"); }
        }

        /// <summary>
        /// Empty by default, so the description is non-null before a load. Since getDsLookup is not
        /// overridden, the lookup text comes from the base class.
        /// </summary>
        private string descricao = string.Empty;
        [Field(Name = "ds_separacao", Domain = typeof(DmNome))]
        public string Descricao
        {
            get { return descricao; }
            set { SetPropertyValue<string>(ref descricao, value, "Descricao"); }
        }

        protected override System.Type getTipoConsulta()
        {
            return typeof(ConsultaSeparacao);
        }
    }
}
