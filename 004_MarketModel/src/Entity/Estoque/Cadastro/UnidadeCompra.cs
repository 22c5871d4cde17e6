/*
 * Maps a purchase unit row of tb_unidade_compra, keyed by its short text Sigla, for use in combos:
 * Sigla is the value member and Descricao is the display member. Each unit also carries a type, an
 * optional conversion quantity and an optional link to another unit through UnidadeCompraAcima.
 */
using Market.Lib.Persistence.Database;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Lookup.Estoque.Produto;

namespace Market.Model.Entity.Estoque.Cadastro
{
    [Table("produto", "tb_unidade_compra", "Unidade compra", true)]
    public class UnidadeCompra : BaseDado
    {
        private string sigla;
        private string descricao;
        private TipoUnidadeCompra tipo;
        private double? conversao;
        private LookupUnidadeCompra unidadeCompraAcima;

        /// <summary>
        /// The key is text, two characters wide by its domain. It is the value a selection in the
        /// combo yields.
        /// </summary>
        [Field(Name = "tp_unidade_compra", Description = "Tipo da unidade de compra", Domain = typeof(DmChar2), IsPK = true)]
        [FieldView(DisplayText = "UC")]
        [ComboList(TitleColumn = "UC", IsValueMember = true)]
        public string Sigla
        {
            get { return sigla; }
            set { SetPropertyValue(ref sigla, value, "Sigla"); }
        }

        [Field(Name = "ds_unidade_compra", Description = "Descrição da unidade de compra", Domain = typeof(DmVarchar25), NotNull = true)]
        [FieldView(DisplayText = "Ds.Unidade compra")]
        [ComboList(TitleColumn = "Descrição", IsDisplayMember = true)]
        public string Descricao
        {
            get { return descricao; }
            set { SetPropertyValue(ref descricao, value, "Descricao"); }
        }

        /// <summary>
        /// The column is declared with an integer domain, while the property is the
        /// TipoUnidadeCompra enum.
        /// </summary>
        [Field(Name = "tp_unitario", Description = "Tipo da unidade de compra", NotNull = true, Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Tipo")]
        public TipoUnidadeCompra Tipo
        {
            get { return tipo; }
            set { SetPropertyValue(ref tipo, value, "Tipo"); }
        }

        /// <summary>
        /// Nullable, so a unit with no conversion holds null rather than 0.
        /// </summary>
        [Field(Name = "qt_conversao", Description = "Quantidade utilizada para converter a unidade de compra", Domain = typeof(DmFloat))]
        [FieldView(DisplayText = "Conversão")]
        public double? Conversao
        {
            get { return conversao; }
            set { SetPropertyValue(ref conversao, value, "Conversao"); }
        }

        /// <summary>
        /// Refers to another purchase unit through the same lookup type Produto.TE uses. It may be
        /// left null.
        /// </summary>
        [Field(Name = "tp_unidade_compra_acima", Description = "Unidade de compra acima", Domain = typeof(DmVarchar2))]
        [FieldView(DisplayText = "UC Acima")]
        public LookupUnidadeCompra UnidadeCompraAcima
        {
            get { return unidadeCompraAcima; }
            set { SetPropertyValue(ref unidadeCompraAcima, value, "UnidadeCompraAcima"); }
        }
    }
}
