/*
 * A depot position is a cell at 0, a pallet at 1 or a box at 2.
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.WMS.Cadastro
{
    /// <summary>
    /// Descreve o tipo de uma posição no depósito
    /// </summary>
    public enum TipoPosicaoDeposito
    {
        [EnumAttribute("Célula", null)]
        Celula = 0,

        [EnumAttribute("Palete", null)]
        Palete = 1,

        [EnumAttribute("Caixa", null)]
        Caixa = 2,
    }
}
