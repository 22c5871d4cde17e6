/*
 * Nenhum uses -1, outside the 0 and 1 given to the two ways a check can be closed.
 */
namespace Market.Model.Business.Entity.WMS.Recebimento
{
    /// <summary>
    /// Descreve os tipos de encerramento de uma conferência de carga
    /// </summary>
    public enum TipoRetornoEncerramentoConferenciaCarga
    {
        Nenhum = -1,
        EncerradoSemProblemas = 0,
        EncerradoComDivergencias = 1,        
    }
}
