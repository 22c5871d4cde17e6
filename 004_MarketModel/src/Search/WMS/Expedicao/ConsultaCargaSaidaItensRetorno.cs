/*
 * Result row for ConsultaCargaSaidaItens. Each Field name matches a column selected there:
 * destination code, its description from wms.fn_get_ds_destino_carga, and pallet code. Each
 * property also carries its display caption.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity;

namespace Market.Model.Search.WMS.Expedicao
{
    public class ConsultaCargaSaidaItensRetorno : BaseDado
    {

        [Field(Name = "cd_base_destino", Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Cd.Destino")]
        public int CdDestino { get; set; }

        [Field(Name = "ds_base_destino", Domain = typeof(DmNome))]
        [FieldView(DisplayText = "Destino")]
        public string DsDestino { get; set; }

        [Field(Name = "cd_palete", Domain = typeof(DmBigInt))]
        [FieldView(DisplayText = "Palete")]
        public long CdPalete { get; set; }


    }
}
