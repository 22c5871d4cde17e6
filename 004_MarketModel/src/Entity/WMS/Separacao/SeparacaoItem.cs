/*
 * Maps one product line of a separation to wms.tb_separacao_item. The separation and the product
 * are both flagged as key fields, so together they identify a row.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Model.Lookup.Estoque.Produto;

namespace Market.Model.Entity.WMS.Separacao {
    [Table("wms", "tb_separacao_item", "Item da separação", false)]
    public class SeparacaoItem : BaseDado {
        private Separacao separacao;
        private LookupNrProduto produto;
        private decimal quantidade;

        /// <summary>
        /// AutoIncrement is off because this column refers to an existing separation's code rather
        /// than generating a new one.
        /// </summary>
        [Field(Name = "cd_separacao",
            Description = "Código do processo de separação",
            IsPK = true,
            AutoIncrement = false,
            Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Separação")]
        public Separacao Separacao { get => separacao; set => SetPropertyValue(ref separacao, value); }

        [Field(Name = "nr_produto",
            Description = "Número do produto",
            IsPK = true,
            Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Produto")]
        public LookupNrProduto Produto { get => produto; set => SetPropertyValue(ref produto, value); }

        /// <summary>
        /// Has no NotNull flag and no display text, and it is 0 on a new item.
        /// </summary>
        [Field(Name = "qt_unitario",
            Domain = typeof(DmQtd))]
        public decimal Quantidade { get => quantidade; set => SetPropertyValue(ref quantidade, value); }
    }
}
