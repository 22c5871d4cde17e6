/*
 * Product-by-depot query scopes, valued 0 to 2. Value 1 covers the union of the other two:
 * products with a depot plus those without.
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Search.WMS.Cadastro
{
    public enum TipoConsultaConsultaProdutoDeposito 
    {
        [EnumAttribute("Produtos do depósito", null)]
        ProdutosDeposito = 0,
        [EnumAttribute("Produtos do depósito + sem depósito", null)]
        ProdutosDepositoMaisSemDeposito = 1,
        [EnumAttribute("Produtos sem depósito", null)]
        ProdutosSemDeposito = 2
    }
}
