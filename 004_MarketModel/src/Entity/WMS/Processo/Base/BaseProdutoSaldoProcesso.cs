/*
 * Adds an expiry date and a supplier lot to a process product; neither column is flagged NotNull.
 */
using System;
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.WMS.Processo.Base
{
    public abstract class BaseProdutoSaldoProcesso : BaseProdutoProcesso
    {
        private DateTime? dtValidade;
        private string loteFornecedor;

        /// <summary>
        /// Nullable, so a product without an expiry date holds null.
        /// </summary>
        [Field(Name = "dt_validade", Description = "Data de vencimento", Domain = typeof(DmData))]
        [FieldView(DisplayText = "Dt.Validade")]
        public DateTime? DtValidade
        {
            get { return dtValidade; }
            set { SetPropertyValue<DateTime?>(ref this.dtValidade, value, "DtValidade"); }
        }

        [Field(Name = "nr_lote_fornecedor", Description = "Lote do produto no fornecedor", CharCase = FieldCharCase.Upper, Domain = typeof(DmVarchar30))]
        [FieldView(DisplayText = "Lote")]
        public string LoteFornecedor
        {
            get
            {
                // A null lot reads as an empty string, so callers can compare or display it
                // without a null check.
                return loteFornecedor ?? string.Empty;
            }
            set { SetPropertyValue<string>(ref this.loteFornecedor, value, "LoteFornecedor"); }
        }
    }
}
