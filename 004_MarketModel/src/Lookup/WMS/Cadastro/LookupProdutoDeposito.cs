/*
 * Maps a product kept in a depot, wms.tb_produto_deposito, keyed by depot code and product number
 * together. SetLookup needs CdDeposito set first and keeps it across the reset. It converts the
 * incoming nr_produto value into Numero and loads the row through DatabaseLoader, then writes the
 * number or "(NÃO LOCALIZADO)" to the repository text. Both the value and the description are the
 * product number, and clearing puts Manuseio back to PaleteFechado.
 */
using Market.Lib.Forms.Search;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity;
using Market.Model.Entity.Cadastro;
using Market.Model.Entity.Estoque;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Search.WMS.Cadastro;
using System;

namespace Market.Model.Lookup.WMS.Cadastro
{
    [Table("wms", "tb_produto_deposito", "Produto do depósito")]
    public class LookupProdutoDeposito : BaseLookupObj<ProdutoDeposito>
    {
        /// <summary>
        /// Part of a two-column key with Numero. A value of 0 means no depot and makes SetLookup
        /// throw.
        /// </summary>
        private int cdDeposito;
        [Field(Name = "cd_deposito", IsPK = true, Domain = typeof(DmCodigo))]
        public int CdDeposito
        {
            get { return cdDeposito; }
            set { SetPropertyValue<int>(ref cdDeposito, value, "CdDeposito"); }
        }

        /// <summary>
        /// Starts at 0, but limparAtributos sets it to null.
        /// </summary>
        private int? numero = 0;
        [Field(Name = "nr_produto", IsPK = true, Domain = typeof(DmCodigo))]
        public int? Numero
        {
            get { return numero; }
            set { SetPropertyValue<int?>(ref numero, value, "Numero"); }
        }

        protected override string getValorLookup()
        {
            return Numero.ToString();
        }

        protected override void limparAtributos()
        {
            CdDeposito = 0;
            Numero = null;
            // Required column, so clearing sets a concrete handling type instead of keeping the
            // last one.
            Manuseio = TipoManuseioProduto.PaleteFechado;
        }

        protected override string getDsLookup()
        {
            return Numero.ToString();
        }

        public override void SetLookup(IMKTLookupRepository repository, object lookup, ref bool executaLookup)
        {
            // Saved before the check and the reset because limparAtributos sets CdDeposito to 0.
            // It is written back right after Limpar.
            var cd = cdDeposito;
            if (cd == 0)
            {
                // Thrown outside the try, so executaLookup keeps whatever value the caller passed.
                throw new LookupException("Informe o depósito.");
            }

            // The finally sets executaLookup to false even when Convert.ToInt32 or the load
            // throws.
            try
            {
                Limpar();
                CdDeposito = cd;
                Numero = Convert.ToInt32(lookup);
                // Called with true here, where the EM lookups pass false.
                bool localizado = DatabaseLoader.Load(this, true);
                if (localizado)
                {
                    repository.LookupTexto = DsLookup;
                }
                else
                {
                    repository.LookupTexto = "(NÃO LOCALIZADO)";
                }
            }
            finally
            {
                executaLookup = false;
            }
        }

        private TipoManuseioProduto manuseio;
        [Field(Name = "tp_manuseio", NotNull = true, Domain = typeof(DmInt))]
        public TipoManuseioProduto Manuseio
        {
            get { return manuseio; }
            set { SetPropertyValue<TipoManuseioProduto>(ref manuseio, value, "Manuseio"); }
        }

        protected override string getCampoRetornoConsulta()
        {
            return "nr_produto";
        }

        protected override Type getTipoConsulta()
        {
            return typeof(ConsultaProdutoDeposito);
        }
    }
}
