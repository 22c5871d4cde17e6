using System;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.Estoque.Cadastro;

namespace Market.Model.Lookup.Estoque.Produto {

    /// <summary>
    /// Classe de atributos para pesquisa por lookup de produto, de acordo com o número
    /// </summary>
    [Table("wms", "vw_produto_wms", "Produto", false)]
    public class LookupNrProduto : BaseLookupObj<Model.Entity.Estoque.Cadastro.Produto> {
        #region Persistence
            
        /// <summary>
        /// Captura ou atribui o número do produto
        /// </summary>
        [Field(Name = "nr_produto", IsPK = true, Domain = typeof(DmCodigo))]
        public int? Numero {
            get { return this.numero; }
            set { this.SetPropertyValue(ref this.numero, value, "Numero"); }
        }
        private int? numero;

        /// <summary>
        /// Captura ou atribui o código do produto
        /// </summary>
        [Field(Name = "cd_produto", Domain = typeof(DmCodigo))]
        public int? Codigo {
            get { return this.codigo; }
            set { this.SetPropertyValue(ref this.codigo, value, "Codigo"); }
        }
        private int? codigo;

        /// <summary>
        /// Captura ou atribui o nome
        /// </summary>
        [Field(Name = "nm_produto", NotNull = true, Domain = typeof(DmVarchar50))]
        public string Nome {
            get { return this.nome; }
            set { this.SetPropertyValue(ref this.nome, value, "Nome"); }
        }
        /// <summary>
        /// Starts empty, so getDsLookup returns "" rather than null before any load.
        /// </summary>
        private string nome = string.Empty;

        /// <summary>
        /// Captura ou atribui a quantidade da embalagem
        /// </summary>
        [Field(Name = "qt_embalagem", Domain = typeof(DmInt))]
        public int QE {
            get { return qe; }
            set { this.SetPropertyValue(ref this.qe, value, "QE"); }
        }
        private int qe;

        /// <summary>
        /// Captura ou atribui a quantidade do palete
        /// </summary>
        [Field(Name = "qt_palet_fabricante", Domain = typeof(DmInt))]
        public int QP {
            get { return qp; }
            set { this.SetPropertyValue(ref this.qp, value, "QP"); }
        }
        private int qp;

        /// <summary>
        /// Captura ou atribui a quantidade de display
        /// </summary>
        [Field(Name = "qt_display", Domain = typeof(DmInt))]
        public int QD {
            get { return qd; }
            set { this.SetPropertyValue(ref this.qd, value, "QD"); }
        }
        private int qd;

        /// <summary>
        /// Captura ou atribui o tipo da unidade de compra
        /// </summary>
        [Field(Name = "tp_uc", Domain = typeof(DmInt))]
        public TipoUnidadeCompra TipoUC {
            get { return this.tipoUC; }
            set { this.SetPropertyValue(ref this.tipoUC, value, "TipoUC"); }
        }
        private TipoUnidadeCompra tipoUC;

        /// <summary>
        /// Captura ou atribui o código do produto que movimenta o produto atual
        /// </summary>
        [Field(Name = "cd_produto_movimento", Domain = typeof(DmCodigo))]
        public int? CdProdutoMovimento {
            get { return this.cdProdutoMovimento; }
            set { this.SetPropertyValue(ref this.cdProdutoMovimento, value, "CdProdutoMovimento"); }
        }
        private int? cdProdutoMovimento;
        
        /// <summary>
        /// Captura um boolean que identifica se o produto é derivado
        /// </summary>
        public bool Derivado {
            // True only when a movement product code is set and above 0. Null, 0 and negative
            // values all count as not derived.
            get { return (CdProdutoMovimento.HasValue) ? CdProdutoMovimento.Value > 0 : false; }
        }

        #endregion

        protected override string getDsLookup() {
            return this.Nome;
        }

        protected override string getValorLookup() {
            // A null number gives "", since Nullable ToString returns an empty string when there
            // is no value.
            return this.Numero.ToString();
        }

        /// <summary>
        /// Only stores the typed number. Unlike the other lookups here, it neither loads the record
        /// nor sets the lookup text or executaLookup. A null lookup stores 0, and non-numeric text
        /// throws FormatException.
        /// </summary>
        public override void SetLookup(IMKTLookupRepository repository, Object lookup, ref bool executaLookup) {
            this.Numero = System.Convert.ToInt32(lookup);
        }

        /// <summary>
        /// No search screen type is named for this lookup, though a return field is still given.
        /// </summary>
        protected override System.Type getTipoConsulta() {
            return null;
        }

        protected override string getCampoRetornoConsulta() {
            // Products are looked up by number (nr_produto), which is the key in this view;
            // cd_produto is a separate field.
            return "nr_produto";
        }
    }
}
