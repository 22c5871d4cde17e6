/*
 * Record operation types: include, change or persist.
 */
namespace Market.Base.Forms.Functions.Forms
{
    public enum TipoEstadoCadastro { Incluir, Alterar, Persistir }
}
