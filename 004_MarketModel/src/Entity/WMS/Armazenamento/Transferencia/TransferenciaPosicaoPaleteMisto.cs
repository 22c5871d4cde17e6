using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Processo.Base;

namespace Market.Model.Entity.WMS.Armazenamento.Transferencia
{
    /// <summary>
    /// Usado na transferência de conteúdo de paletes mistos.
    /// </summary>
    public class TransferenciaPosicaoPaleteMisto : BaseDado
    {
        /// <summary>
        /// Header of a mixed-pallet transfer; the box and product items below point back to it.
        /// </summary>
        public TransferenciaPosicao TransferenciaPosicao { get; set; }

        public Palete Palete { get; set; }

        public TipoProcessoTransferencia TipoProcesso { get; set; }
    }

    /// <summary>
    /// Itens dos paletes mistos que são caixas.
    /// </summary>
    public class TransferenciaPosicaoPaleteMistoItemCX : BaseDado, ITransferenciaPosicaoPaleteMistoItem
    {
        public TransferenciaPosicaoPaleteMisto TransferenciaPosicaoPaleteMisto { get; set; }

        public PosicaoDeposito PosicaoDepositoDestino { get; set; }

        public Caixa Caixa { get; set; }
    }

    /// <summary>
    /// Itens dos paletes mistos que são produtos.
    /// </summary>
    public class TransferenciaPosicaoPaleteMistoItemPR : BaseProdutoSaldoProcesso, ITransferenciaPosicaoPaleteMistoItem
    {
        public TransferenciaPosicaoPaleteMisto TransferenciaPosicaoPaleteMisto { get; set; }

        public PosicaoDeposito PosicaoDepositoDestino { get; set; }

        public PosicaoDeposito PosicaoDepositoOrigem { get; set; }
    }
}
