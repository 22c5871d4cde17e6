/*
 * Validity balance query modes, Analitico (0) and Sintetico (1), each described through
 * EnumAttribute.
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Search.WMS.Saldo
{
    public enum TipoConsultaProdutoSaldoValidade
    {
        [EnumAttribute("Analítico", null)]
        Analitico = 0,
        [EnumAttribute("Sintético", null)]
        Sintetico = 1
    }
}
