/*
 * Builds the SQL for a search over movimento.tb_entrada rows joined to their store, driven by the
 * filter fields declared on the class. GetSQL walks the active filters and turns each usable one
 * into a clause joined with and. The query always ends with the condition that excludes annulled
 * entries and an ordering by confirmation date. Produto and PendenteCadastroBem get hand-written
 * EXISTS and NOT EXISTS clauses, and selecting PendenteCadastroBem suppresses the Periodo clause.
 */
using Market.Lib.Functions;
using Market.Model.Entity.Cadastro.Loja;
using Market.Model.Entity.Estoque.Entrada;
using Market.Model.Lookup.Cadastro;
using Market.Model.Lookup.Cadastro.Loja;
using Market.Model.Lookup.Estoque.Produto;
using System;
using System.Globalization;

namespace Market.Model.Search.Estoque.Entrada
{
    public class ConsultaEntrada
        : BaseConsulta
    {
        public override string GetDescricaoConteudo()
        {
            return "Entradas";
        }

        /// <summary>
        /// Default filter on cd_entrada as an integer and ds_chave_acesso as text.
        /// </summary>
        public BaseConsultaFiltroPesquisa Pesquisa = new BaseConsultaFiltroPesquisa
        {
            Titulo = "Entrada/Chave",
            Padrao = true,
            Fields = { 
                         new BaseConsultaFields   {  Field = "cd_entrada", Type = TypeField.tfInt },
                         new BaseConsultaFields   {  Field = "ds_chave_acesso" , Type = TypeField.tfString }
                    }
        };

        /// <summary>
        /// The dates are computed from DateTime.Now once, when the instance is created. GetSQL
        /// drops this clause whenever PendenteCadastroBem is selected.
        /// </summary>
        public BaseConsultaFiltroPeriodo Periodo = new BaseConsultaFiltroPeriodo
        {
            Titulo = "Emissão",
            Padrao = true,
            Fields = { 
                         new BaseConsultaFields   { Field = "e.dt_nota_fiscal" }
                    },
            DtInicial =  DateTimeHelper.InicioMes(DateTime.Now),
            DtFinal = DateTimeHelper.FinalMes(DateTime.Now)
        };

        public BaseConsultaFiltroLookup Loja = new BaseConsultaFiltroLookup
        {
            Titulo = "Loja",
            Padrao = false,
            Fields = { 
                         new BaseConsultaFields   { Field = "l.nr_loja", Type = TypeField.tfInt },
                    },
            Lookup = new LookupNrLoja()
        };

        public BaseConsultaFiltroLookup Fornecedor = new BaseConsultaFiltroLookup
        {
            Titulo = "Fornecedor",
            Padrao = false,
            Fields = { 
                         new BaseConsultaFields   { Field = "e.cd_base_fornecedor", Type = TypeField.tfInt },
                    },
            Lookup = new LookupFornecedor()
        };

        /// <summary>
        /// In GetSQL its lookup text is parsed by NumeroLookup and resolved to a product code
        /// through produto.fn_get_cd_produto.
        /// </summary>
        public BaseConsultaFiltroLookup Produto = new BaseConsultaFiltroLookup
        {
            Titulo = "Produto",
            Padrao = false
            , Lookup = new LookupNrProduto()
        };

        /// <summary>
        /// Takes effect only when Produto also passes IsFiltroOK, because that Produto number is
        /// used as cd_bem.
        /// </summary>
        public BaseConsultaFiltroCheck PendenteCadastroBem = new BaseConsultaFiltroCheck
        {
            Titulo = "Pendente para o cadastro do bem",
            Padrao = false,
            Selecionado = false
        };

        public override string GetSQL()
        {
            // The inner join means an entry with no matching cadastro.tb_loja row never appears in
            // the results.
            string SQL = " SELECT " + 
                           "e.cd_entrada," +
                        "l.nr_loja," +
                        "l.ds_sigla," +
                        "l.nm_loja," +
                        "e.cd_base_fornecedor," +
                        "(select cadastro.fn_get_nm_base(e.cd_base_fornecedor) ) as nm_base_fornecedor," + 
                        "e.nr_nota_fiscal," +
                        "e.nr_serie_nota_fiscal," +
                        "e.ds_chave_acesso," +
                        "e.dt_nota_fiscal," +
                        "e.vl_nota_fiscal," +
                        "e.vl_icms," +
                        "e.vl_icms_substituicao," +
                        "e.vl_ipi," +
                        "e.vl_encargo_financeiro," +
                        "e.vl_seguro," +
                        "e.vl_despesas_acessorias," +
                        "e.vl_desconto," +
                        "e.dt_confirmacao," +
                        "e.vl_vendor," +
                        "(select sum(qt_mvto) from saldo.tb_mvto_loja_dia where dt_mvto > '2010-12-01'  ) as qt," +
                        "e.nr_modelo " +
                        "FROM movimento.tb_entrada e " +
                        "inner join cadastro.tb_loja l on (l.cd_loja = e.cd_loja) ";

            string Where = string.Empty;

            // Every active filter is walked: Produto and PendenteCadastroBem have no Fields, so
            // their own clause is empty and GetFiltros(false) would leave them out.
            foreach (IBaseConsultaFiltro filtro in GetFiltros(true))
            {
                // A filter that fails IsFiltroOK adds nothing to the query.
                if (!filtro.IsFiltroOK())
                    continue;

                // Filters are identified by comparing filtro.Nome with the field name returned by
                // Reflection.GetMemberName.
                if (filtro.Nome == Reflection.GetMemberName(()=>this.Produto) )
                {
                    // Empty lookup text skips the clause. Any other text must parse in
                    // NumeroLookup, or the exception there ends the SQL build.
                    if (!((BaseConsultaFiltroLookup)filtro).Lookup.ToString().Equals(string.Empty))
                    {
                        Where = SQLUtils.AddClause(Where, " and ", "EXISTS(select i.cd_entrada from movimento.tb_entrada_item i "+
                                                                   " where i.cd_entrada = e.cd_entrada and "+
                                                                   " i.cd_produto = (select produto.fn_get_cd_produto( " + NumeroLookup((BaseConsultaFiltroLookup)filtro) + " ) )" +
                                                                   " limit 1 " +
                                                                  " ) "
                        );
                    }
                }
                else
                if (filtro.Nome == Reflection.GetMemberName(()=>this.PendenteCadastroBem) )
                {
                    // An entry matches only when it is confirmed and has no tb_bem_controle row
                    // for that bem. For example, Produto 123 yields b.cd_bem = 123.
                    if (PendenteCadastroBem.Selecionado && Produto.IsFiltroOK() )
                    {
                        Where = SQLUtils.AddClause(Where, " and ", " (not exists(SELECT cd_entrada FROM patrimonial.tb_bem_controle  b "+
                                                                                " where b.cd_bem = " + NumeroLookup(Produto) +
                                                                                " and b.cd_entrada = e.cd_entrada) and (e.dt_confirmacao is not null) ) " );
                    }
                }
                else
                    if (filtro.Nome == Reflection.GetMemberName(() => this.Periodo))
                    {
                        // When pending entries are requested, the date range is ignored, so the
                        // search covers every emission date.
                        if (!filtro.GetFiltro().Equals(string.Empty) && !PendenteCadastroBem.Selecionado)
                        {
                            Where = SQLUtils.AddClause(Where, " and ", filtro.GetFiltro());
                        }
                    }
                    else
                     if (!filtro.GetFiltro().Equals(string.Empty))
                     {
                          // Remaining filters, such as Pesquisa, Loja and Fornecedor, use the
                          // clause they generate themselves.
                          Where = SQLUtils.AddClause(Where, " and ", filtro.GetFiltro());
                     }
            }

            // The where keyword is always emitted because the annulment condition always follows
            // it.
            SQL += " where ";


            if (!Where.Equals(string.Empty))
            {
                // The trailing and joins the filters to that condition. For example, Where "A and
                // B" gives " where A and B and  e.cd_entrada_anulacao is null".
                SQL += Where + " and ";
            }

            // Entries with cd_entrada_anulacao set are excluded, and the most recently confirmed
            // entries come first.
            SQL += " e.cd_entrada_anulacao is null " +
                    " order by e.dt_confirmacao desc ";

             return SQL;
        }

        /// <summary>
        /// Trims the lookup text, parses it as a long with the invariant culture and formats it
        /// again, so only a plain integer reaches the SQL. For example, " 042 " becomes "42".
        /// Non-numeric text throws FormatException, and values beyond the range of long throw
        /// OverflowException.
        /// </summary>
        private static string NumeroLookup(BaseConsultaFiltroLookup filtro)
        {
            return long.Parse(filtro.Lookup.ToString().Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture)
                       .ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Registers the Entrada and Loja entity types, matching the e and l aliases used in
        /// GetSQL.
        /// </summary>
        public override void CarregarDicionario()
        {
            Dicionario.Add(typeof(Model.Entity.Estoque.Entrada.Entrada));
            Dicionario.Add(typeof(Model.Entity.Cadastro.Loja.Loja));

        }

    }
}
