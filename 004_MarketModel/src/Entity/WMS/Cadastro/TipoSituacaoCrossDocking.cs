/*
 * Enumerates the cross-docking situations, stored as 0 to 2. Each is paired with a description
 * through EnumAttribute, and zero is Nenhum.
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.WMS.Cadastro
{
    public enum TipoSituacaoCrossDocking
    {

        [EnumAttribute("Sem vínculo com CrossDocking", null)]
        Nenhum = 0,

        [EnumAttribute("Em processo de  CrossDocking", null)]
        EmProcesso = 1,

        [EnumAttribute("CrossDocking concluído", null)]
        CrossDockingConcluido = 2
    }
}
