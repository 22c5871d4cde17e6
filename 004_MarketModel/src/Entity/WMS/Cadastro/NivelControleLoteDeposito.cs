/*
 * Nenhum at 0 means no control. Levels 1 to 3 control expiry, lot, or both; levels 4 to 6 repeat
 * the same three combinations per box. Subtracting 3 from a per-box level gives its plain
 * counterpart, e.g. ValidadeLotePorCaixa (6) becomes ValidadeLote (3).
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.WMS.Cadastro
{
    /// <summary>
    /// Nivel de controle do lote do depósito, a linha de trabalho está no diferente de produto e loja, que
    /// é mais lógico, mas está usando em loja e produto, para facilitar os controles de geração desse modulo
    /// </summary>
    /// <remarks>
    /// Quando algo muda aqui pode estar mudando no cadastro de produto e loja, ou seja tem impacto no interação da interface
    /// </remarks>
    public enum NivelControleLoteDeposito
    {
        [EnumAttribute("Sem controle", null)]
        Nenhum = 0,

        [EnumAttribute("Validade", null)]
        Validade = 1,

        [EnumAttribute( "Lote", null)]
        Lote = 2,

        [EnumAttribute( "Validade e Lote", null)]
        ValidadeLote = 3,

        [ EnumAttribute( "Validade por Caixa", null)]
        ValidadePorCaixa = 4,

        [ EnumAttribute( "Lote por Caixa", null)]
        LotePorCaixa = 5,

        [ EnumAttribute( "Validade e Lote por Caixa", null)]
        ValidadeLotePorCaixa = 6,
    }
}
