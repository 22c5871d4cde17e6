/*
 * Levels run from Depto at 0 down to SubGrupo at 3, so a larger number means a finer grouping of
 * the merchandise structure.
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.Estoque.EM
{
    /// <summary>
    /// Descreve o nível de agrupamento da estrutura mercadológica
    /// </summary>
    public enum TipoEMResuzida
    {
        [EnumAttribute("Depto", null)]
        Depto = 0,

        [EnumAttribute("Seção", null)]
        Secao = 1,

        [EnumAttribute("Grupo", null)]
        Grupo = 2,

        [EnumAttribute("SubGrupo", null)]
        SubGrupo = 3,
    }
}
