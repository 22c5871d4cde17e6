/*
 * Member numbers run 0 to 6, but each EnumAttribute code is a two-digit string from 01 to 06, with
 * 99 for Outro. So the code is the number plus one, except for the last member. The type also
 * carries EnumHeaderAttribute with three flags.
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.Patrimonial.Bem
{
    /// <summary>
    /// Descreve a espécie do bem
    /// </summary>
    [EnumHeaderAttribute(true, false, false)]
    public enum EspecieBem
    {
        [EnumAttribute("Edificações e benfeitorias em imóveis próprios", "01")]
        EdificacaoBenfeitoriaImovelProprio = 0,

        [EnumAttribute("Edificações e benfeitorias em imóveis de terceiros", "02")]
        EdificacaoBenfeitoriaImovelTerceiro = 1,

        [EnumAttribute("Instalações", "03")]
        Intalacao = 2,

        [EnumAttribute("Máquinas", "04")]
        Maquina = 3,

        [EnumAttribute("Equipamentos", "05")]
        Equipamento = 4,

        [EnumAttribute("Veículos", "06")]
        Veiculo = 5,

        [EnumAttribute("Outras situações", "99")]
        Outro = 6,
    }
}
