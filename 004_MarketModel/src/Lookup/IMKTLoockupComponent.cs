/*
 * Declares the change delegate and the repository contract, which holds the lookup text and a
 * validity flag. It also declares a component exposing that repository and setting its value from
 * a string.
 */
namespace Market.Model.Lookup
{
    public delegate void LookupChangedEvent(object sender, LookupEventArgs e);

    public interface IMKTLookupRepository
    {
        string LookupTexto { get; set; }
        bool Valido { get; }
    }

    public interface IMKTLoockupComponent<T> where T : IMKTLookupRepository
    {
        T SELRANEXLookup { get; }
        void SetValorLookup(string valor);
    }
}
