/*
 * Nenhum sits at 0, so an unset value means no expedition type; 1 marks an expedition meant for
 * transfer.
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.WMS.Cadastro
{
    /// <summary>
    /// Descreve os tipos das expedições de armazenamento
    /// </summary>    
    public enum ExpedicaoArmazenamento
    {
        [EnumAttribute("Nenhum", null)]
        Nenhum = 0,

        [EnumAttribute("Expedição destinado a transferência", null )]
        Transferencia = 1,
    }
}
