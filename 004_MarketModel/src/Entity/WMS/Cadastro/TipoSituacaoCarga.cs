/*
 * Load states with Nenhum at 0. Values 1 and 2 mark the E/D process as under way and as concluded,
 * 3 a closed load and 4 a recount.
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.WMS.Cadastro
{
    /// <summary>
    /// Descreve a situação de uma carga
    /// </summary>
    public enum TipoSituacaoCarga
    {
        [EnumAttribute("Nenhum", null)]
        Nenhum = 0,

        [EnumAttribute("Em processo de E/D", null)]
        EmProcessoED = 1,

        [EnumAttribute("E/D concluído", null)]
        EDConcluido = 2,

        [EnumAttribute("Encerrada", null)]
        Encerrada = 3,

        [EnumAttribute("Recontagem", null)]
        Recontagem = 4,
    }
}
