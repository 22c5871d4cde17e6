/*
 * Extends the shared product columns with a validity date and a supplier lot, for results that
 * track stock by batch.
 */
using System;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Search.WMS.Base;
using Market.Lib;
using Market.Lib.Functions;

namespace Market.Model.Search.WMS.Base
{
    public abstract class ConsultaBaseProdutoValidadeRetorno : ConsultaBaseProdutoRetorno
    {
        private String loteFornecedor;

        [Field(Name = "dt_validade", Domain = typeof (DmData))]
        [FieldView(DisplayText = "Dt.Validade", DisplayTextImp = "Val.")]
        public DateTime DtValidade { get; set; }

        [Field(Name = "nr_lote_fornecedor",
            Description = "Lote do produto no fornecedor",
            Domain = typeof(DmVarchar30))]
        [FieldView(DisplayText = "Lote")]
        public String LoteFornecedor
        {
            // A null lot reads back as an empty string, so callers never get null from this
            // property.
            get { return loteFornecedor ?? String.Empty; }
            set { SetPropertyValue(ref loteFornecedor, value, "LoteFornecedor"); }
        }
    }
}
