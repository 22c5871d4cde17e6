/*
 * Maps a sector row of wms.tb_setor with code, name and abbreviation, and names ConsultaSetor as
 * its search. Nothing else is overridden, so clearing, display and SetLookup are inherited from
 * BaseLookupObj.
 */
using Market.Lib.Forms.Search;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Search.WMS.Cadastro;
using System;

namespace Market.Model.Lookup.WMS.Cadastro
{
    [Table("wms", "tb_setor", "Setor")]
    public class LookupSetor : BaseLookupObj<Setor>
    {
        private int? codigo;
        [Field(Name = "cd_setor", IsPK = true, Domain = typeof(DmCodigo))]
        public int? Codigo
        {
            get { return codigo; }
            set { SetPropertyValue<int?>(ref codigo, value, "Codigo"); }
        }

        /// <summary>
        /// Name and abbreviation both start as empty strings, not null.
        /// </summary>
        private string nome = string.Empty;
        [Field(Name = "nm_setor", NotNull = true, Domain = typeof(DmNome))]
        public string Nome
        {
            get { return nome; }
            set { SetPropertyValue<string>(ref nome, value, "Nome"); }
        }
      
        private string sigla = string.Empty;
        [Field(Name = "sg_setor", NotNull = true, Domain = typeof(DmChar))]
        public string Sigla
        {
            get { return sigla; }
            set { SetPropertyValue<string>(ref sigla, value, "Sigla"); }
        }

        protected override Type getTipoConsulta()
        {
            return typeof(ConsultaSetor);
        }
    }
}
