/*
 * Four uses of an asset, numbered 0 to 3: producing goods for sale, providing services, renting to
 * others, and Outro for anything else.
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.Patrimonial.Bem
{
    /// <summary>
    /// Descreve a utilização do bem
    /// </summary>
    public enum UtilizacaoBem
    {
        [EnumAttribute("Produção de bens destinados a venda", null)]
        ProducaoBensDestinadoVenda = 0,

        [EnumAttribute("Prestação de serviços", null)]
        PrestacaoServico = 1,

        [EnumAttribute("Locação a terceiros", null)]
        LocacaoTerceiro = 2,

        [EnumAttribute("Outros", null)]
        Outro = 3,
    }
}
