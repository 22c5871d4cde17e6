/*
 * Origins a separation can come from, valued 0 to 3: Requisicao, Orcamento, CentralCompra and
 * Saida, each described through EnumAttribute.
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.WMS.Separacao
{
    public enum TipoOrigemSeparacao
    {
        [EnumAttribute("Requisição", null)]
        Requisicao = 0,
        [EnumAttribute("Orçamento", null)]
        Orcamento = 1,
        [EnumAttribute("Central de compras", null)]
        CentralCompra = 2,
        [EnumAttribute("Saída", null)]
        Saida = 3,
    }
}
