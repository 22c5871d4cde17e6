/*
 * Hands out one shared instance each of QueryEntrada, QueryProduto and QueryVenda through static
 * properties. The first read of a property creates its object, and every later read returns that
 * same object for the life of the process, so callers share these instances instead of creating
 * their own.
 */
using Market.Model.DBFunctions.Estoque.Query;

namespace Market.Model.DBFunctions.Estoque
{
    public static class DBEstoque
    {

        #region PROPRIEDADES
        private static QueryEntrada entrada;
        private static QueryProduto produto;
        private static QueryVenda venda;

        /// <summary>
        /// The null check defers construction until the first read. Produto and Venda below follow
        /// the same pattern, each with its own backing field.
        /// </summary>
        public static QueryEntrada Entrada
        {
            get
            {
                if (entrada == null)
                {
                    entrada = new QueryEntrada();
                }
                return entrada;
            }
        }
        public static QueryProduto Produto
        {
            get
            {
                if (produto == null)
                {
                    produto = new QueryProduto();
                }
                return produto;
            }
        }
        public static QueryVenda Venda
        {
            get
            {
                if (venda == null)
                {
                    venda = new QueryVenda();
                }
                return venda;
            }
        }
        #endregion

    }
}
