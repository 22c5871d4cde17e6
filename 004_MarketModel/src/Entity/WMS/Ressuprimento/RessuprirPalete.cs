/*
 * Pallet replenishment: adds the moved pallet and a destination cell to the inherited
 * CelulaOrigem.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.WMS.Cadastro;

namespace Market.Model.Entity.WMS.Ressuprimento
{
    #region RessuprirPalete
    /// <summary>
    /// Ressuprimento de Palete
    /// </summary>
    public class RessuprirPalete : Ressuprir
    {
        public Palete Palete { get; set; }

        public Celula CelulaDestino { get; set; }
    }
    #endregion
}
