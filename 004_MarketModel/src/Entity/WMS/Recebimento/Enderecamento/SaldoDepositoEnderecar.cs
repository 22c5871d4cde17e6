/*
 * Reads from view wms.vw_saldo_deposito_info a deposit balance that still has to be put away. It
 * adds to BaseProdutoSaldoDepositoProcesso only the pending quantity, a decimal that reads 0 until
 * set through SetPropertyValue.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Processo.Base;

namespace Market.Model.Entity.WMS.Recebimento.Enderecamento
{
    [Table("wms", "vw_saldo_deposito_info", "Endereçar saldo do depósito", false)]
    public class SaldoDepositoEnderecar : BaseProdutoSaldoDepositoProcesso
    {
        private decimal qtPendente;

        /// <summary>
        /// Quantidade pendente de ser endereçada
        /// </summary>
        [Field(Name = "qt_pendente", Description = "Quantidade pendente de ser endereçada", Domain = typeof(DmQtd))]
        [FieldView(DisplayText = "Qt.Pendente")]
        public decimal QtPendente
        {
            get
            {
                return this.qtPendente;
            }

            set
            {
                this.SetPropertyValue(ref this.qtPendente, value, "QtPendente");
            }
        }        
    }
}
