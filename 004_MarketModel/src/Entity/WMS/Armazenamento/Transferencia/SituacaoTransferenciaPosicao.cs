/*
 * A position transfer has only two states, open at 0 and finished at 1, each with a Portuguese
 * label.
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.WMS.Armazenamento.Transferencia
{
    /// <summary>
    /// Descreve a situação de uma transferência de posição no depósito
    /// </summary>
    public enum SituacaoTransferenciaPosicao
    {
        [EnumAttribute("Em aberto", null )]
        EmAberto = 0,

        [EnumAttribute("Finalizado", null)]
        Finalizado = 1,
    }
}
