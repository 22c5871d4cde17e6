/*
 * Pallet result row that adds the cd_caixa and cd_setor columns which ConsultaSaldoPalete selects.
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Search.WMS.Saldo
{
    public class ConsultaSaldoPaleteRetorno : ConsultaSaldoRetorno
    {

        [Field(Name = "cd_caixa", Domain = typeof(DmBigInt))]
        [FieldView(DisplayText = "Cx")]
        public long CdCaixa { get; set; }

        [Field(Name = "cd_setor", Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Setor")]
        public int CdSetor { get; set; }




    }
}
