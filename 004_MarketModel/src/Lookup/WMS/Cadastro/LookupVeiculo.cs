/*
 * Maps a vehicle row of wms.tb_veiculo by code and plate, inheriting every lookup step except the
 * search type.
 */
using Market.Lib.Forms.Search;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Search.WMS.Cadastro;
using System;

namespace Market.Model.Lookup.WMS.Cadastro
{
    [Table("wms", "tb_veiculo", "Veículos")]
    public class LookupVeiculo : BaseLookupObj<Veiculo>
    {
        private int? codigo;
        [Field(Name = "cd_veiculo", IsPK = true, NotNull = true, Domain = typeof(DmCodigo))]
        public int? Codigo
        {
            get { return codigo; }
            set { SetPropertyValue<int?>(ref codigo, value, "Codigo"); }
        }

        private string placa = string.Empty;
        [Field(Name = "ds_placa", NotNull = true, Domain = typeof(DmVarchar15))]
        public string Placa
        {
            get { return placa; }
            set { SetPropertyValue<string>(ref placa, value, "Placa"); }
        }

        protected override Type getTipoConsulta()
        {
            // Returns null: unlike the other lookups in this group, no search type is named for
            // vehicles.
            return null;
        }
    }
}
