using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Business.Entity.WMS.Separacao
{
    /// <summary>
    /// Tipos de itens que podem dentro da separação
    /// </summary>
    public enum TipoItemSeparacao
    {
        [EnumAttribute("Todos", null)]
        Todos = 0,

        [EnumAttribute("Paletes fechados", null)]
        PaleteFechado = 1,

        [EnumAttribute("Paletes misto", null)]
        PaleteMisto = 2,
    }
}
