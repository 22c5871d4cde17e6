/*
 * Three reasons for moving stock between positions: to another address (0), for exchange or damage
 * (1), or back to the original depot (2).
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.WMS.Armazenamento.Transferencia
{
    /// <summary>
    /// Descreve tipo de transferência de posição de depósito
    /// </summary>
    public enum TipoTransferenciaPosicao
    {
        [EnumAttribute("P/outro endereço", null )]
        Endereco = 0,

        [EnumAttribute("P/troca ou avaria", null)]
        Troca = 1,

        [EnumAttribute("P/depósito original", null)]
        DepositoOriginal = 2,
    }
}
