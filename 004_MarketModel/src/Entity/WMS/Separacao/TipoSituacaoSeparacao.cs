/*
 * Separation situations, valued 0 to 2: Nenhum, EmProcesso and Concluida, each carrying an
 * EnumAttribute description.
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.WMS.Separacao
{
    public enum TipoSituacaoSeparacao
    {
        [EnumAttribute("Nenhum", null)]
        Nenhum = 0,
        [EnumAttribute("Em processo de separação", null)]
        EmProcesso = 1,
        [EnumAttribute("Separação concluída", null)]
        Concluida = 2
    }
}
