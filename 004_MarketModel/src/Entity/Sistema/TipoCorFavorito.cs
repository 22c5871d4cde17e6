/*
 * Seven favourite colours numbered 0 to 6, with Nenhum at -1 for no colour. Because an enum's
 * default value is zero, an unset field means Azul, not none. Each EnumAttribute holds the
 * colour's Portuguese name.
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.Sistema
{
    /// <summary>
    /// Descreve todas as possíveis cores de um favorito
    /// </summary>
    public enum TipoCorFavorito
    {
        [EnumAttribute("Nenhuma", null)]
        Nenhum = -1,

        [ EnumAttribute( "Azul", null ) ]
        Azul = 0,

        [EnumAttribute("Laranja", null)]
        Laranja = 1,

        [EnumAttribute("Azul escuro", null)]
        AzulEscuro = 2,

        [EnumAttribute("Amarelo", null)]
        Amarelo = 3,

        [EnumAttribute("Vermilho", null)]
        Vermelho = 4,

        [EnumAttribute("Verde", null)]
        Verde = 5,

        [EnumAttribute("Roxo", null)]
        Roxo = 6,
    }
}
