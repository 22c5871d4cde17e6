/*
 * Adds the depot, the depot position and the last operator to a product balance, so the key is the
 * product, the depot and the position together.
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.WMS.Processo.Base
{
    /// <summary>
    /// Abstract, so only derived process classes are instantiated.
    /// </summary>
    public abstract class BaseProdutoSaldoDepositoProcesso : BaseProdutoSaldoProcesso
    {
        private int? cdDeposito;
        private long? cdPosicaoDeposito;
        private int? cdUsuarioDeposito;

        [Field(Name = "cd_deposito", Description = "Código do depósito.", IsPK = true, NotNull = true, Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Depósito")]
        public int? CdDeposito
        {
            get { return cdDeposito; }
            set { SetPropertyValue<int?>(ref this.cdDeposito, value, "CdDeposito"); }
        }

        /// <summary>
        /// A long-valued position code, part of the key along with the depot code.
        /// </summary>
        [Field(Name = "cd_posicao_deposito", Description = "Código do depósito.", IsPK = true, NotNull = true, Domain = typeof(DmBigInt))]
        [FieldView(DisplayText = "Posição")]
        public long? CdPosicaoDeposito
        {
            get { return cdPosicaoDeposito; }
            set { SetPropertyValue<long?>(ref this.cdPosicaoDeposito, value, "CdPosicaoDeposito"); }
        }

        /// <summary>
        /// The only column added here that is optional; it has no IsPK or NotNull flag.
        /// </summary>
        [Field(Name = "cd_usuario_deposito", Description = "Operador do depósito responsável pela última movimentação", Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Operador")]
        public int? CdUsuarioDeposito
        {
            get { return cdUsuarioDeposito; }
            set { SetPropertyValue<int?>(ref this.cdUsuarioDeposito, value, "CdUsuarioDeposito"); }
        }
    }
}
