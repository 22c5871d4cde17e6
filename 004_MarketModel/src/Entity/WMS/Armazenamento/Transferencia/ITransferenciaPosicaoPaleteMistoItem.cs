using Market.Model.Entity.WMS.Cadastro;

namespace Market.Model.Entity.WMS.Armazenamento.Transferencia
{
    /// <summary>
    /// Descreve o objeto da transferencia da posição do depósito
    /// </summary>
    public interface ITransferenciaPosicaoPaleteMistoItem
    {
        #region ChaveEnderecamento ( TransferenciaPosicao.Codigo, CdPalete  )

        /// <summary>
        /// Transferência que está o item do produto pertence
        /// </summary>
        TransferenciaPosicaoPaleteMisto TransferenciaPosicaoPaleteMisto { get; set; }

        /// <summary>
        /// Posição depósito destino
        /// </summary>
        PosicaoDeposito PosicaoDepositoDestino { get; set; }

        #endregion

    }
}
