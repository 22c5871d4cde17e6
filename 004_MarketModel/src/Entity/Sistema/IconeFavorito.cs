/*
 * Four kinds of favourite icon numbered 0 to 3, plus Nenhum at -1 for no icon.
 */
namespace Market.Model.Entity.Sistema
{
    /// <summary>
    /// Descreve os tipos de icones de favorito que pode existir na aplicação
    /// </summary>
    public enum IconeFavorito
    {
        Nenhum = -1,
        Manutencao = 0,
        Consulta = 1,
        Relatorio = 2,
        Processo = 3
    }
}
