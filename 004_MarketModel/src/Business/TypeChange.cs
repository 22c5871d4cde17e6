/*
 * Numbers 0 to 4 tell Validate what kind of change is under way; None is Validate's default
 * argument.
 */
namespace Market.Model.Business
{
    /// <summary>
    /// Descreve o tipo de alteração aplicada a um registro
    /// </summary>
    public enum TypeChange
    {
        None = 0,
        Insert = 1,
        Update = 2,
        Delete = 3,
        Persist = 4,
    }
}
