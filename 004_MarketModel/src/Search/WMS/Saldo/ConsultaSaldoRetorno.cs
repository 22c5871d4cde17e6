/*
 * Shared result base for the box and pallet balance queries, adding the cd_posicao_deposito column
 * that both of them select.
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Search.WMS.Saldo
{
    public abstract class ConsultaSaldoRetorno : Market.Model.Search.WMS.Base.ConsultaBaseProdutoValidadeRetorno
    {

        [Field(Name = "cd_posicao_deposito", Domain = typeof(DmBigInt))]
        [FieldView(DisplayText = "Pos.Depósito")]
        public long CdPosicaoDeposito { get; set; }



    }
}
