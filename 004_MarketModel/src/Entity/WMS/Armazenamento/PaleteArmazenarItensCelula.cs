/*
 * Describes an item held in a cell, used when printing the label of a possible pallet. The pallet,
 * cell and box codes, the destination flag and the product name are bound to columns through Field
 * attributes, while the destination pallet and the Celula object are plain properties. The
 * constructor zeroes the codes, turns the destination flag off and leaves the destination pallet
 * null.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Processo.Base;

namespace Market.Model.Entity.WMS.Armazenamento
{
    /// <summary>
    /// Itens existentes em uma célula para o processo de impressão da etiqueta do possível palete.
    /// </summary>
    public class PaleteArmazenarItensCelula : BaseProdutoSaldoProcesso
    {
        public PaleteArmazenarItensCelula()
        {
            this.CdPalete = 0;
            this.CdCelula = 0;
            this.InformarPaleteDestino = false;
            this.CdPaleteDestino = null;
            this.CdCaixa = 0;
            this.CdProdutoDeposito = 0;
        }

        [Market.Lib.Persistence.Database.Map.Field(Name = "cd_palete", Domain = typeof(DmBigInt))]
        public long CdPalete { get; set; }

        [Market.Lib.Persistence.Database.Map.Field(Name = "cd_celula", Domain = typeof(DmBigInt))]
        public long CdCelula { get; set; }

        [Market.Lib.Persistence.Database.Map.Field(Name = "is_informar_palete_destino", Domain = typeof(DmInt))]
        public bool InformarPaleteDestino { get; set; }

        /// <summary>
        /// Nullable and without a Field attribute, so it stays null unless code sets it.
        /// </summary>
        public long? CdPaleteDestino { get; set; }

        [Market.Lib.Persistence.Database.Map.Field(Name = "cd_caixa", Domain = typeof(DmBigInt))]
        public long CdCaixa { get; set; }

        [Market.Lib.Persistence.Database.Map.Field(Name = "nm_produto", Domain = typeof(DmVarchar50))]
        public string NmProdutoDeposito { get; set; }

        public Celula Celula { get; set; }

    }
}
