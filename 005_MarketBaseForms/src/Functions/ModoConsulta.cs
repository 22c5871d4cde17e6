/*
 * Search modes, including two variants that originate from a lookup.
 */
namespace Market.Base.Forms.Functions
{
    public enum ModoConsulta { Nenhum, Normal, OrigemLookup, OrigemLookupPKey }
}
