/*
 * gravar calls the add function only for AdicionandoItem; TransferindoItem takes the set path.
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.WMS.Armazenamento.Transferencia
{
    public enum TipoProcessoTransferencia
    {
        AdicionandoItem = 0,
        TransferindoItem = 1,
    }
}
