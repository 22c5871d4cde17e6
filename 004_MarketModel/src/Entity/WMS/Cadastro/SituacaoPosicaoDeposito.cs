/*
 * Nine position states numbered 0 to 8, with Nenhum at 0 as the unset value. Enderecamento through
 * Embarcado take 1 to 6, followed by Desativado at 7 and Transferencia at 8, each labelled in
 * Portuguese.
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.WMS.Cadastro
{
    /// <summary>
    /// Descreve a situação de uma posição no depósito
    /// </summary>
    public enum SituacaoPosicaoDeposito
    {
        [EnumAttribute("Nenhum", null)]
        Nenhum = 0,

        [EnumAttribute("Endereçamento", null)]
        Enderecamento = 1,

        [EnumAttribute("Armazenagem", null)]
        Armazenagem = 2,

        [EnumAttribute("Depositado", null)]
        Depositado = 3,

        [EnumAttribute("Separação", null)]
        Separacao = 4,

        [EnumAttribute("Expedição", null)]
        Expedicao = 5,

        [EnumAttribute("Embarcado", null)]
        Embarcado = 6,

        [EnumAttribute("Desativado", null)]
        Desativado = 7,

        [EnumAttribute("Transferência", null)]
        Transferencia = 8,
    }
}
