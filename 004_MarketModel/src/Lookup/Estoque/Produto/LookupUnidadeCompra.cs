using System;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.Estoque.Cadastro;
using Market.Model.Search.Estoque.Cadastro;

namespace Market.Model.Lookup.Estoque.Produto {

    /// <summary>
    /// Classe de atributos para pesquisa por lookup de unidade de compra
    /// </summary>
    [Table("produto", "tb_unidade_compra", "Unidade compra", true)]
    public class LookupUnidadeCompra : BaseLookupObj<Model.Entity.Estoque.Cadastro.UnidadeCompra> {

        #region Persistence

        /// <summary>
        /// Captura ou atribui a sigla
        /// </summary>
        [Field(Name = "tp_unidade_compra", Domain = typeof(DmChar2), IsPK = true)]
        public String Sigla {
            get { return this.sigla; }
            set { this.SetPropertyValue(ref this.sigla, value, "Sigla"); }
        }
        private String sigla;

        /// <summary>
        /// Captura ou atribui a descrição
        /// </summary>
        [Field(Name = "ds_unidade_compra", Domain = typeof(DmVarchar25), NotNull = true)]
        public String Descricao {
            get { return this.descricao; }
            set { this.SetPropertyValue(ref this.descricao, value, "Descricao"); }
        }
        private String descricao;

        /// <summary>
        /// Captura ou atribui o tipo
        /// </summary>
        [Field(Name = "tp_unitario", NotNull = true, Domain = typeof(DmInt))]
        public TipoUnidadeCompra Tipo {
            get { return this.tipo; }
            set { this.SetPropertyValue(ref this.tipo, value, "Tipo"); }
        }
        private TipoUnidadeCompra tipo;

        #endregion

        /// <summary>
        /// Only the search screen is given here. Lookup text, value and loading all come from
        /// BaseLookupObj. The key is the two-character Sigla, not a number.
        /// </summary>
        protected override Type getTipoConsulta() {
            return typeof(ConsultaUnidadeCompra);
        }
    }
}
