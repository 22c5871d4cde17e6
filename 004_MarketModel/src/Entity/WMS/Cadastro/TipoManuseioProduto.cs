/*
 * Handling units from largest to smallest: closed pallet 0, closed package 1, open package 2,
 * single unit 3.
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.WMS.Cadastro
{
    /// <summary>
    /// Descreve a unidade de manuseio do produto
    /// </summary>
    public enum TipoManuseioProduto
    {
        [EnumAttribute("Palete Fechado", null)]
        PaleteFechado = 0,

        [EnumAttribute("Embalagem Fechada", null)]
        EmbalagemFechada = 1,

        [EnumAttribute("Embalagem Aberta", null)]
        EmbalagemAberta = 2,

        [EnumAttribute("Unitário", null)]
        Unitario = 3,
    }
}
