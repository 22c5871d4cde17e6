/*
 * Bem is 0 and Componente is 1, separating a whole asset from one of its components.
 */
namespace Market.Model.Entity.Patrimonial.Bem
{
    /// <summary>
    /// Descreve se o registro é um bem ou um componente
    /// </summary>
    public enum TipoBem
    {
        Bem = 0,
        Componente = 1,
    }
}
