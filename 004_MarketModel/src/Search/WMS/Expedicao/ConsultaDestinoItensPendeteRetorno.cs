/*
 * Result row for ConsultaDestinoItensPendete. It maps the two selected columns, cd_palete as a
 * long and cd_separacao as an int, each with its display caption.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity;

namespace Market.Model.Search.WMS.Expedicao
{
    public class ConsultaDestinoItensPendeteRetorno : BaseDado
    {

        [Field(Name = "cd_palete", Domain = typeof(DmBigInt))]
        [FieldView(DisplayText = "Palete")]
        public long CdPalete { get; set; }

        [Field(Name = "cd_separacao", Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Separação")]
        public int CdSeparacao { get; set; }




    }
}
