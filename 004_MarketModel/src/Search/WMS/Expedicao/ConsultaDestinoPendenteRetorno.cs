/*
 * Result row for ConsultaDestinoPendente. Its Field names cd_base_destino, ds_base_destino and
 * nr_paletes match the output columns of that query.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity;

namespace Market.Model.Search.WMS.Expedicao
{
    public class ConsultaDestinoPendenteRetorno : BaseDado
    {

        [Field(Name = "cd_base_destino", Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Cd.Destino")]
        public int CdDestino { get; set; }

        [Field(Name = "ds_base_destino", Domain = typeof(DmNome))]
        [FieldView(DisplayText = "Destino")]
        public string DsDestino { get; set; }

        [Field(Name = "nr_paletes", Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Nr.Paletes")]
        public int NrPaletes { get; set; }




    }
}
