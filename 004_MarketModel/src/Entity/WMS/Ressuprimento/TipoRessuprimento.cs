/*
 * Two resupply kinds, BaixarPalete (0) and TransferirPalete (1), with no EnumAttribute
 * descriptions.
 */
namespace Market.Model.Entity.WMS.Ressuprimento
{
    public enum TipoRessuprimento
    {
        BaixarPalete = 0,

        TransferirPalete = 1
    }
}
