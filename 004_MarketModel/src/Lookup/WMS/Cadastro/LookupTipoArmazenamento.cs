/*
 * Maps a storage type of wms.tb_tipo_armazenamento: a code, a name and two required flags for
 * whether the type applies to pallets and to boxes. Only the search type,
 * ConsultaTipoArmazenamento, is overridden, so every other lookup step is inherited from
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
    [Table("wms", "tb_tipo_armazenamento", "Tipo de armazenamento")]
    public class LookupTipoArmazenamento : BaseLookupObj<TipoArmazenamento>
    {
        private int? codigo;
        [Field(Name = "cd_tipo_armazenamento", IsPK = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText="Tipo")]
        public int? Codigo
        {
            get { return codigo; }
            set { SetPropertyValue<int?>(ref codigo, value, "Codigo"); }
        }

        private string nome = string.Empty;
        [Field(Name = "nm_tipo_armazenamento", NotNull = true, Domain = typeof(DmVarchar200))]
        [FieldView(DisplayText = "Nm.Armzto")]
        public string Nome
        {
            get { return nome; }
            set { SetPropertyValue<string>(ref nome, value, "Nome"); }
        }

        /// <summary>
        /// Plain bool mapped to is_palete, so a new lookup starts as false.
        /// </summary>
        private bool palete;
        [Field(Name = "is_palete", NotNull = true, Domain = typeof(DmBooleano))]
        public bool Palete
        {
            get { return palete; }
            set { SetPropertyValue<bool>(ref palete, value, "Palete"); }
        }

        /// <summary>
        /// Independent of Palete, so both flags can be true or both false.
        /// </summary>
        private bool caixa;
        [Field(Name = "is_caixa", NotNull = true, Domain = typeof(DmBooleano))]
        public bool Caixa
        {
            get { return caixa; }
            set { SetPropertyValue<bool>(ref caixa, value, "Caixa"); }
        }

        protected override Type getTipoConsulta()
        {
            return typeof(ConsultaTipoArmazenamento);
        }

    }
}
