/*
 * Raw SQL lookups for products: tax data per product and store, the highest department, section,
 * group and subgroup numbers, and helpers that create or resolve products. Each method builds its
 * SQL by concatenation, runs it through DatabaseUtils.ExecuteDataTable and reads the first row
 * with DataTableHelper.
 */
using Market.Lib.Functions;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Entity;
using Market.Model.Entity.Estoque.Cadastro;
using System.Data;

namespace Market.Model.DBFunctions.Estoque.Query
{
    public class QueryProduto
    {
        /// <summary>
        /// Returns the table itself, which the caller then owns. Its columns are nr_cst_entrada and
        /// nr_base_credito_pis_cofins.
        /// </summary>
        public DataTable PISCOFINSCadastroProduto(int numeroProduto, int numeroLoja, IConnection connection)
        {
            return DatabaseUtils.ExecuteDataTable("SELECT nr_cst_entrada, nr_base_credito_pis_cofins   FROM produto.vw_produto_pis_cofins_loja    where nr_produto = " + numeroProduto.ToString() + "  and nr_loja = " + numeroLoja.ToString(), connection);
        }

        /// <summary>
        /// The four Max methods differ only in table and parent filter: sections per department
        /// code, groups per section code, and subgroups per group code. Each reads its single
        /// aggregate row from column nr_max.
        /// </summary>
        public int MaxNumeroDepartamento(IConnection connection)
        {
            using (DataTable dt = DatabaseUtils.ExecuteDataTable("select max(nr_depto) as nr_max from produto.tb_depto ", connection))
            {
                return DataTableHelper.GetInt(dt, 0, "nr_max");
            }
        }

        public int MaxNumeroSecao(int codigoDepto, IConnection connection)
        {
            using (DataTable dt = DatabaseUtils.ExecuteDataTable("select max(nr_depto_secao) as nr_max from produto.tb_depto_secao where cd_depto = " + codigoDepto.ToString(), connection))
            {
                return DataTableHelper.GetInt(dt, 0, "nr_max");
            }
        }

        public int MaxNumeroGrupo(int codigoSecao, IConnection connection)
        {
            using (DataTable dt = DatabaseUtils.ExecuteDataTable("select max(nr_depto_grupo) as nr_max from produto.tb_depto_grupo where cd_depto_secao = " + codigoSecao.ToString(), connection))
            {
                return DataTableHelper.GetInt(dt, 0, "nr_max");
            }
        }

        public int MaxNumeroSubGrupo(int codigoGrupo, IConnection connection)
        {
            using (DataTable dt = DatabaseUtils.ExecuteDataTable("select max(nr_depto_subgrupo) as nr_max from produto.tb_depto_subgrupo where cd_depto_grupo = " + codigoGrupo.ToString(), connection))
            {
                return DataTableHelper.GetInt(dt, 0, "nr_max");
            }
        }

        public Produto GetNovoProdutoSimplesTeste(string nome)
        {
            // Single quotes in nome are doubled so the value stays inside its SQL literal, so
            // O'Neil becomes O''Neil. A null nome is sent as an empty string. The returned code is
            // then loaded into a full Produto.
            using (DataTable dt = DatabaseUtils.ExecuteDataTable("select produto.fn_get_cd_produto_simples_teste ('" + (nome ?? string.Empty).Replace("'", "''") + "') as cd_produto "))
            {
                Produto produto = new Produto { Codigo = DataTableHelper.GetInt(dt, 0, "cd_produto") };
                produto.Load();
                return produto;
            }
        }

        public int GetCdFiguraNCMPadraoTeste()
        {
            using (DataTable dt = DatabaseUtils.ExecuteDataTable("select cd_ncm_figura_mva from produto.vw_ncm_figura_mva limit 1"))
            {
                return DataTableHelper.GetInt(dt, 0, "cd_ncm_figura_mva");
            }
        }

        public int? GetNrProdutoDeCodBarra(string cdbarra)
        {
            using (DataTable dt = DatabaseUtils.ExecuteDataTable("select produto.fn_get_nr_produto_from_cd_codbarra('" + (cdbarra ?? string.Empty).Replace("'", "''") + "') as nr_produto"))
            {
                // A result of zero or less is returned as null: 0 gives null and 1234 gives 1234.
                // The barcode is quoted the same way as nome above.
                return dt != null && DataTableHelper.GetInt(dt, "nr_produto") > 0 ? DataTableHelper.GetInt(dt, "nr_produto") : (int?)null;
            }
        }
    }
}
