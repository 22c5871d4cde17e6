/*
 * Turnover classes used in WMS addressing: low 0, medium 1, high 2, so a higher number means
 * faster turnover.
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.WMS.Cadastro
{        
    /// <summary>
    /// Descreve a classificação do giro do produto para os endereçamentos WMS
    /// </summary>
    public enum ClassificacaoGiroEstoque
    {
        [EnumAttribute("Baixo", null)]
        GiroBaixo = 0,

        [EnumAttribute("Médio", null )]
        GiroMedio = 1,
    
        [EnumAttribute("Alto", null)]
        GiroAlto = 2,
    }
}
