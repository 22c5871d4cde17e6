/*
 * Lists a store's products against a chosen WMS deposit in three modes: products already
 * configured in the deposit, store products with no deposit configuration, or both together.
 * ConsultaProdutoDeposito holds the filters, and CriarInstanciaConsulta picks the item class whose
 * GetSQL concatenates those filters into one SQL string. GetSQLItem rebuilds the same SQL to
 * re-read chosen grid rows. Unconfigured rows get null deposit settings and zero-defaulted
 * quantities, so every mode fills the same row class, ConsultaProdutoDepositoEMRetorno, which adds
 * the department, section, group and subgroup names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Market.Lib.Functions;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Lookup.WMS.Cadastro;

namespace Market.Model.Search.WMS.Cadastro
{
    /// <summary>
    /// Consulta dos depósitos de um determinado produto.
    /// </summary>
    public class ConsultaProdutoDeposito : BaseConsultaObjTipo<TipoConsultaConsultaProdutoDeposito>
    {
        /// <summary>
        /// Required deposit filter on cd_deposito, with no table prefix. The unconfigured variants
        /// read the selected Deposito entity from its LookupDeposito and throw ConsultaException
        /// when none is set.
        /// </summary>
        public BaseConsultaFiltroLookup Deposito = new BaseConsultaFiltroLookup
        {
            Titulo = "Deposito",
            Padrao = false,
            Obrigatorio = true,
            Fields = new List<IBaseConsultaFields> 
            { 
                new BaseConsultaFields
                {
                    Field = "cd_deposito",
                    Type = TypeField.tfInt
                } 
            },
            Lookup = new LookupDeposito()
        };
        /// <summary>
        /// Search on product number or name, both prefixed with alias p. Every SQL below aliases
        /// its product source as p, so the same clause fits both the deposit view and the product
        /// table.
        /// </summary>
        public BaseConsultaFiltroPesquisa Pesquisa = new BaseConsultaFiltroPesquisa
        {
            Titulo = "Pesquisa",
            Padrao = true,
            Fields = new List<IBaseConsultaFields> 
            { 
                new BaseConsultaFields                
                {
                    Table = "p",
                    Field = "nr_produto",
                    Type = TypeField.tfInt
                },                 
                new BaseConsultaFields
                {
                    Table = "p",
                    Field = "nm_produto",
                    Type = TypeField.tfString
                } 
            }
        };
        /// <summary>
        /// Optional sector filter chosen through LookupSetor. It is not added to the product-table
        /// clause, which the unconfigured variants build only from Pesquisa and EM.
        /// </summary>
        public BaseConsultaFiltroLookup Setor = new BaseConsultaFiltroLookup
        {
            Titulo = "Setor",
            Padrao = false,
            Fields = new List<IBaseConsultaFields> 
            { 
                new BaseConsultaFields
                {
                    Field = "cd_setor",
                    Type = TypeField.tfInt
                } 
            },
            Lookup = new LookupSetor()
        };
        /// <summary>
        /// Merchandise-structure filter on alias p, shown by default. The unconfigured variants add
        /// it explicitly to their product-table clause.
        /// </summary>
        public ConsultaFiltroEM EM = new ConsultaFiltroEM()
        {
            Titulo = "Estrutura mercadológica",
            Table = "p",
            Padrao = true
        };
        public string GetSQLTodosProdutos()
        {
            // Wraps the whole search SQL, inner ORDER BY included, as derived table tpwx, so only
            // the nr_produto column of the current result comes out.
            return "select tpwx.nr_produto from ( " + GetSQL() + ") tpwx";
        }
        public override IBaseConsultaObjTipoItem CriarInstanciaConsulta(int codigoTipoConsulta)
        {
            // Maps the chosen mode to its SQL builder. ProdutosDeposito gives the configured list
            // and ProdutosSemDeposito the unconfigured list. Any other code, unknown values
            // included, falls to the union of both.
            switch (codigoTipoConsulta)
            {
                case (int)TipoConsultaConsultaProdutoDeposito.ProdutosDeposito :
                    return new ConsultaProdutoDepositoCadastrados();
                case (int)TipoConsultaConsultaProdutoDeposito.ProdutosSemDeposito:
                    return new ConsultaProdutoDepositoNaoCadastrados();
                default:
                    return new ConsultaProdutoDepositoMaisSemDeposito();
            }
        }
    }
    /// <summary>
    /// Consulta parametrizada dos depósitos de um determinado produto.
    /// </summary>
    public class ConsultaProdutoDepositoCadastrados : BaseConsultaObjTipoItem<ConsultaProdutoDepositoEMRetorno>
    {
        /// <summary>
        /// Método que monta a query da consulta completa
        /// </summary>
        /// <param name="objConsulta">Consulta</param>
        /// <returns>SQL da consulta</returns>
        public override string GetSQL(IBaseConsultaObjTipo objConsulta)
        {
            var consulta = (ConsultaProdutoDeposito)objConsulta;            
            // Configured products only: reads wms.vw_produto_deposito with the full filter WHERE.
            // The outer SELECT adds the four structure names through scalar subqueries, which
            // return null when a code has no match. Unlike the other modes, it does not read the
            // Deposito lookup itself.
            return
               @"select x.*, 
                         (select xx.nm_depto from produto.tb_depto xx where xx.cd_depto = x.cd_depto) as nm_depto,
                         (select xx.nm_depto_secao from produto.tb_depto_secao xx where xx.cd_depto_secao = x.cd_depto_secao) as nm_depto_secao,
                         (select xx.nm_depto_grupo from produto.tb_depto_grupo xx where xx.cd_depto_grupo = x.cd_depto_grupo) as nm_depto_grupo,
                         (select xx.nm_depto_subgrupo from produto.tb_depto_subgrupo xx where xx.cd_depto_subgrupo = x.cd_depto_subgrupo) as nm_depto_subgrupo
                        from ( SELECT 
                                       cd_deposito,
                                       nr_produto,
                                       nm_produto,
                                       cd_setor,
                                       cd_depto,
                                       cd_depto_secao,
                                       cd_depto_grupo,
                                       cd_depto_subgrupo,
                                       (select x.nm_setor from wms.tb_setor x where x.cd_setor = p.cd_setor) as nm_setor,
                                       tp_manuseio,
                                       tp_nivel_controle_lote_deposito,
                                       cd_tipo_armazenamento,
                                       (select x.nm_tipo_armazenamento from wms.tb_tipo_armazenamento x where x.cd_tipo_armazenamento = p.cd_tipo_armazenamento) as nm_tipo_armazenamento,
                                       tp_embalagem,
                                       qt_embalagem,
                                       qt_palete,                                       
                                       qt_display,
                                       nr_dias_minimo_validade_aceita,
                                       nr_dias_validade_critica,
                                       tp_classificacao_giro
                                     FROM wms.vw_produto_deposito p " + consulta.GetFiltroCompletoWhere() + ") x order by x.nm_produto";
        }

    }
    /// <summary>
    /// Consulta parametrizada dos depósitos de um determinado produto.
    /// </summary>
    public class ConsultaProdutoDepositoMaisSemDeposito : BaseConsultaObjTipoItem<ConsultaProdutoDepositoEMRetorno>
    {
        /// <summary>
        /// SQL dos dois casos, uso em consulta completa e por item (edição/exclusão).
        /// </summary>
        /// <param name="filtros1"></param>
        /// <param name="filtros2"></param>
        /// <param name="deposito"></param>
        /// <returns></returns>
        private string getSQLPrincipal(string filtros1, string filtros2, Deposito deposito)
        {
            // UNION ALL matches columns by position, so any added column must go at the same place
            // in both branches. The typed null casts give the second branch's empty columns the
            // domains of the first. The first branch returns configured rows filtered by filtros1.
            // The second returns the store's products (by Loja.Codigo) not configured in any
            // deposit of that store number (Loja.Numero) with the same troca/avaria flag, shown
            // under the selected deposit's code; missing counts become 0.
            return
                @"select x.*,
                         (select xx.nm_depto from produto.tb_depto xx where xx.cd_depto = x.cd_depto) as nm_depto,
                         (select xx.nm_depto_secao from produto.tb_depto_secao xx where xx.cd_depto_secao = x.cd_depto_secao) as nm_depto_secao,
                         (select xx.nm_depto_grupo from produto.tb_depto_grupo xx where xx.cd_depto_grupo = x.cd_depto_grupo) as nm_depto_grupo,
                         (select xx.nm_depto_subgrupo from produto.tb_depto_subgrupo xx where xx.cd_depto_subgrupo = x.cd_depto_subgrupo) as nm_depto_subgrupo
                        from (
                            SELECT cd_deposito,
                                   nr_produto,
                                   nm_produto,
                                   cd_depto,
                                   cd_depto_secao,
                                   cd_depto_grupo,
                                   cd_depto_subgrupo,
                                   cd_setor,
                                   (select x.nm_setor from wms.tb_setor x where x.cd_setor = p.cd_setor ) as nm_setor,
                                   tp_manuseio,
                                   tp_nivel_controle_lote_deposito,
                                   cd_tipo_armazenamento,
                                   ( select x.nm_tipo_armazenamento from wms.tb_tipo_armazenamento x   where x.cd_tipo_armazenamento = p.cd_tipo_armazenamento ) as nm_tipo_armazenamento,
                                   tp_embalagem,
                                   qt_embalagem,
                                   qt_palete,
                                   qt_display,
                                   nr_dias_minimo_validade_aceita,
                                   nr_dias_validade_critica,
                                   tp_classificacao_giro
                            FROM wms.vw_produto_deposito p" + filtros1 + @"
                            union all
                            SELECT cast (" + deposito.Codigo.Value + @" as public.dm_codigo) as cd_deposito,
                                   p.nr_produto,
                                   p.nm_produto,
                                   cd_depto,
                                   cd_depto_secao,
                                   cd_depto_grupo,
                                   cd_depto_subgrupo,
                                   cast (null as public.dm_codigo) as cd_setor,
                                   cast (null as public.dm_nome) as nm_setor,
                                   cast (null as public.dm_smallint) as tp_manuseio,
                                   cast (null as public.dm_smallint) as tp_nivel_controle_lote_deposito,
                                   cast (null as public.dm_codigo) as cd_tipo_armazenamento,
                                   cast (null as public.dm_nome) as nm_tipo_armazenamento,
                                   p.tp_embalagem,
                                   trunc(p.qt_embalagem) AS qt_embalagem,
                                   COALESCE(p.qt_palet_fabricante, 0) AS qt_palete,
                                   COALESCE(p.qt_display, 0) AS qt_display,
                                   COALESCE(p.nr_dias_minimo_validade_aceita, 0) AS nr_dias_minimo_validade_aceita,                                    
                                   COALESCE(p.nr_dias_validade_critica, 0) AS nr_dias_validade_critica,                                    
                                   cast (null as public.dm_smallint) as tp_classificacao_giro
                            FROM produto.tb_produto_loja pl
                                 inner join produto.tb_produto p on (p.cd_produto = pl.cd_produto)
                            where pl.cd_loja = " + deposito.Loja.Codigo.Value + @"                                  
                            and p.nr_produto not in ( select pd.nr_produto FROM wms.tb_produto_deposito pd
                                                      inner join wms.tb_deposito d on (d.cd_deposito = pd.cd_deposito)
                                                      where d.nr_loja = " + deposito.Loja.Numero.Value + @" 
                                                      and d.is_troca_avaria  = " + (deposito.TrocasAvarias ? " true " : " false ") + @"  ) " + (filtros2 != string.Empty ? " and " : "") + filtros2 +
                           @"
                           ) x order by x.nm_produto ";
        }
        /// <summary>
        /// Método que monta a query para um GRID (Edição/Exclusão)
        /// </summary>
        /// <param name="objConsulta">Consulta</param>
        /// <param name="item">Objeto dos escolhidos</param>
        /// <returns>SQL da consulta</returns>
        public override string GetSQLItem(IBaseConsultaObjTipo objConsulta, IBaseDado item)
        {
            // Rebuilds the query for chosen rows with no search filters, so the current Pesquisa
            // and EM values do not narrow it. The deposit is still needed because the second
            // branch uses its store code, store number and flag.
            var consulta = (ConsultaProdutoDeposito)objConsulta;
            Deposito deposito = null;
            // IsFiltroOK gates the read of the lookup value. An unset filter leaves deposito null,
            // and the query is refused below.
            if (consulta.Deposito.IsFiltroOK())
            {
                deposito = ((LookupDeposito)consulta.Deposito.Lookup).Value;
            }

            if (deposito == null)
            {
                throw new ConsultaException("Filtro depósito é obrigatório para a consulta.", objConsulta);
            }

            // The union is wrapped as derived table xwzzwx so getWhere can append its condition
            // for the chosen item against that alias, after the inner ORDER BY.
            return @"select xwzzwx.* from (" + this.getSQLPrincipal(string.Empty, string.Empty, deposito) + ") xwzzwx " + 
                     getWhere(item, "xwzzwx");
        }

        /// <summary>
        /// Método que monta a query da consulta completa
        /// </summary>
        /// <param name="objConsulta">Consulta</param>
        /// <returns>SQL da consulta</returns>
        public override string GetSQL(IBaseConsultaObjTipo objConsulta)
        {
            var consulta = (ConsultaProdutoDeposito)objConsulta;

            // Filters are split here. GetFiltroCompletoWhere goes to the view branch, while
            // filtros2, built by AddClause from Pesquisa and EM only, goes to the product-table
            // branch as bare conditions joined by and.
            string filtros2 = string.Empty;
            filtros2 = filtros2.AddClause(" and ", consulta.Pesquisa.GetFiltro());            
            filtros2 = filtros2.AddClause(" and ", consulta.EM.GetFiltro());
                        
            Deposito deposito = null;
            if (consulta.Deposito.IsFiltroOK())
            {
                deposito = ((LookupDeposito)consulta.Deposito.Lookup).Value;
            }

            if (deposito == null)
            {
                throw new ConsultaException("Filtro depósito é obrigatório para a consulta.", objConsulta);
            }
                        
            // Example: with search text and no EM filter, filtros2 holds only the Pesquisa clause,
            // and getSQLPrincipal puts " and " before it, right after the NOT IN condition.
            return this.getSQLPrincipal(consulta.GetFiltroCompletoWhere(), filtros2, deposito);
        }
    }
    /// <summary>
    /// Mode ProdutosSemDeposito: only the store's products with no deposit configuration, in the
    /// same row shape as the other modes.
    /// </summary>
    public class ConsultaProdutoDepositoNaoCadastrados : BaseConsultaObjTipoItem<ConsultaProdutoDepositoEMRetorno>
    {
        /// <summary>
        /// Like the union variant, this one restricts to the store's products
        /// (tb_produto_loja filtered by the deposit's cd_loja). cd_deposito is fixed at 0 because
        /// the rows belong to no deposit.
        /// </summary>
        private string getSQLPrincipal(string filtros, Deposito deposito)
        {
            // The NOT IN checks every deposit of the store number with the same troca/avaria flag,
            // not just the selected one, so a product configured in any such deposit is left out.
            // filtros gets a leading " and " only when it is non-empty.
            return
                @"select x.*,
                         (select xx.nm_depto from produto.tb_depto xx where xx.cd_depto = x.cd_depto) as nm_depto,
                         (select xx.nm_depto_secao from produto.tb_depto_secao xx where xx.cd_depto_secao = x.cd_depto_secao) as nm_depto_secao,
                         (select xx.nm_depto_grupo from produto.tb_depto_grupo xx where xx.cd_depto_grupo = x.cd_depto_grupo) as nm_depto_grupo,
                         (select xx.nm_depto_subgrupo from produto.tb_depto_subgrupo xx where xx.cd_depto_subgrupo = x.cd_depto_subgrupo) as nm_depto_subgrupo
                         from (                            
                            SELECT cast (0 as public.dm_codigo) as cd_deposito,
                                   p.nr_produto,
                                   p.nm_produto,
                                   cd_depto,
                                   cd_depto_secao,
                                   cd_depto_grupo,
                                   cd_depto_subgrupo,
                                   cast (null as public.dm_codigo) as cd_setor,
                                   cast (null as public.dm_nome) as nm_setor,
                                   cast (null as public.dm_smallint) as tp_manuseio,
                                   cast (null as public.dm_smallint) as tp_nivel_controle_lote_deposito,
                                   cast (null as public.dm_codigo) as cd_tipo_armazenamento,
                                   cast (null as public.dm_nome) as nm_tipo_armazenamento,
                                   p.tp_embalagem,
                                   trunc(p.qt_embalagem) AS qt_embalagem,
                                   COALESCE(p.qt_palet_fabricante, 0) AS qt_palete,
                                   COALESCE(p.qt_display, 0) AS qt_display,
                                   COALESCE(p.nr_dias_minimo_validade_aceita, 0) AS nr_dias_minimo_validade_aceita,
                                   COALESCE(p.nr_dias_validade_critica, 0) AS nr_dias_validade_critica,
                                   cast (null as public.dm_smallint) as tp_classificacao_giro
                            FROM produto.tb_produto_loja pl
                                 inner join produto.tb_produto p on (p.cd_produto = pl.cd_produto)
                            where pl.cd_loja = " + deposito.Loja.Codigo.Value + @"
                            and p.nr_produto not in ( select pd.nr_produto FROM wms.tb_produto_deposito pd
                                                      inner join wms.tb_deposito d on (d.cd_deposito = pd.cd_deposito)
                                                      where d.nr_loja = " + deposito.Loja.Numero.Value + @" 
                                                      and d.is_troca_avaria  = " + (deposito.TrocasAvarias ? " true " : " false ") + @"  ) " + (filtros != string.Empty ? " and " : "") + filtros +
                           @"
                           ) x order by x.nm_produto ";
        }
        /// <summary>
        /// Método que monta a query para um GRID (Edição/Exclusão)
        /// </summary>
        /// <param name="objConsulta">Consulta</param>
        /// <param name="item">Objeto dos escolhidos</param>
        /// <returns>SQL da consulta</returns>
        public override string GetSQLItem(IBaseConsultaObjTipo objConsulta, IBaseDado item)
        {
            // Follows the same pattern as the union variant's item query: the deposit is required,
            // search filters are left out, and the result is wrapped as xwzzwx for getWhere.
            var consulta = (ConsultaProdutoDeposito)objConsulta;
            Deposito deposito = null;
            if (consulta.Deposito.IsFiltroOK())
            {
                deposito = ((LookupDeposito)consulta.Deposito.Lookup).Value;
            }

            if (deposito == null)
            {
                throw new ConsultaException("Filtro depósito é obrigatório para a consulta.", objConsulta);
            }

            return @"select xwzzwx.* from (" + this.getSQLPrincipal(string.Empty, deposito) + ") xwzzwx " +
                     getWhere(item, "xwzzwx");
        }

        /// <summary>
        /// Método que monta a query da consulta completa
        /// </summary>
        /// <param name="objConsulta">Consulta</param>
        /// <returns>SQL da consulta</returns>
        public override string GetSQL(IBaseConsultaObjTipo objConsulta)
        {
            var consulta = (ConsultaProdutoDeposito)objConsulta;

            // Only Pesquisa and EM reach this SQL. There is no view part here to take
            // GetFiltroCompletoWhere.
            string filtros = string.Empty;
            filtros = filtros.AddClause(" and ", consulta.Pesquisa.GetFiltro());            
            filtros = filtros.AddClause(" and ", consulta.EM.GetFiltro());            

            Deposito deposito = null;
            if (consulta.Deposito.IsFiltroOK())
            {
                deposito = ((LookupDeposito)consulta.Deposito.Lookup).Value;
            }

            if (deposito == null)
            {
                throw new ConsultaException("Filtro depósito é obrigatório para a consulta.", objConsulta);
            }                        
            return this.getSQLPrincipal(filtros, deposito);
        }
    }
    /// <summary>
    /// Entidade de retorno da consulta de depósitos de um determinado produto.
    /// </summary>
    public class ConsultaProdutoDepositoRetorno : BaseDado, IRetornoSelecionavel
    {        
        /// <summary>
        /// Método util da interface IRetornoSelecionavel 
        /// </summary>
        [FieldView(DisplayText = "Selecionar")]
        public bool Selecionado { get; set; }

        /// <summary>
        /// Forms the row key together with nr_produto (both marked IsPK). Unconfigured rows carry
        /// the selected deposit's code in union mode and 0 in the unconfigured-only mode.
        /// </summary>
        [Field(
            Name = "cd_deposito",
            Description = "Código do depósito das configurações do produto",
            IsPK = true,
            Domain = typeof(DmCodigo)
        )]
        [FieldView(DisplayText = "Depósito")]
        public int? CdDeposito { get; set; }

        /// <summary>
        /// Holds nr_produto, the product number, despite the property name.
        /// </summary>
        [Field(
             Name = "nr_produto",
            Description = "Código do produto do depósito",
            IsPK=true,
            Domain = typeof(DmCodigo)
        )]
        [FieldView(DisplayText = "Produto")]
        public int CdProdutoDeposito { get; set; }

        [Field(
            Name = "nm_produto",
            Description = "Nome do produto do depósito",
            Domain = typeof(DmNome)
        )]
        [FieldView(DisplayText = "Nm.Produto")]
        public string NmProdutoDeposito { get; set; }

        [Field(
            Name = "tp_embalagem",
            Description = "Tipo da embalagem",
            Domain = typeof(DmChar2)
        )]
        [FieldView(DisplayText = "TE")]
        public string TE { get; set; }

        /// <summary>
        /// For unconfigured rows this comes from trunc of the product's qt_embalagem, which drops
        /// any fraction so the value fits an int.
        /// </summary>
        [Field(
            Name = "qt_embalagem",
            Description = "Quantidade de unidades de venda na embalagem do fabricante.",
            Domain = typeof(DmInt)
        )]
        [FieldView(DisplayText = "QE")]
        public int QE { get; set; }

        [Field(
            Name = "qt_display",
            Description = "Quantidade de displays dentro da embalagem do fornecedor, caso exista.",
            Domain = typeof(DmInt)
        )]
        [FieldView(DisplayText = "QD")]
        public int QD { get; set; }

        /// <summary>
        /// For unconfigured rows this comes from the product's qt_palet_fabricante, with COALESCE
        /// turning null into 0. The display and day-count columns are defaulted the same way, so
        /// these int properties never receive null.
        /// </summary>
        [Field(
            Name = "qt_palete",
            Description = "Quantidade de EMBALAGENS do produto no palete do fabricante.",
            Domain = typeof(DmInt)
        )]
        [FieldView(DisplayText = "QP")]
        public int QP { get; set; }

        [Field(
            Name = "nr_dias_minimo_validade_aceita",
            Description = "Número de dias mínimo para que a mercadoria seja aceita durante o processo de conferência cega, na entrada de mercadoria",
            Domain = typeof(DmInt)
        )]
        [FieldView(DisplayText = "Dias Val.")]
        public int NrDiasMinimoValidadeAceita { get; set; }

        [Field(
            Name = "nr_dias_validade_critica",
            Description = "Número de dias para  considerar o prazo de validade do produto crítica",
            Domain = typeof(DmInt)
        )]
        [FieldView(DisplayText = "Dias Val.Crítica")]
        public int NrDiasValidadeCritica { get; set; }

        /// <summary>
        /// Nullable because unconfigured rows return null for sector, handling, lot control,
        /// storage type and turnover class.
        /// </summary>
        [Field(
            Name = "cd_setor",
            Description = "Setor da célula.",
            Domain = typeof(DmCodigo)
        )]
        [FieldView(DisplayText = "Setor")]
        public int? Setor { get; set; }

        [Field(
            Name = "nm_setor",
            Description = "Setor da célula.",
            Domain = typeof(DmNome)
        )]
        [FieldView(DisplayText = "Nm.Setor")]
        public string NmSetor { get; set; }
        
        [Field(
            Name = "tp_manuseio",
            Description = "Tipo de manuseio do produto no depósito",
            Domain = typeof(DmSmallInt)
        )]
        [FieldView(DisplayText = "Manuseio")]
        public TipoManuseioProduto? Manuseio { get; set; }

        [Field(
            Name = "tp_nivel_controle_lote_deposito",
            Description = "Nível de controle do vencimento do produto",
            Domain = typeof(DmSmallInt)
        )]
        [FieldView(DisplayText = "Nível controle")]
        public NivelControleLoteDeposito? NivelControleValidade { get; set; }

        [Field(
            Name = "tp_classificacao_giro",
            Description = "Classificação do produto quanto ao seu giro do estoque",
            Domain = typeof(DmSmallInt)
        )]
        [FieldView(DisplayText = "Giro")]
        public ClassificacaoGiroEstoque? ClassificacaoGiroEstoque { get; set; }
        
        [Field(
            Name = "cd_tipo_armazenamento",
            Description = "Tipo de armazenamento",
            Domain = typeof(DmCodigo)
        )]
        [FieldView(DisplayText = "Tp.Armto")]
        public int? CdTipoArmazenamento { get; set; }
        
        [Field(
            Name = "nm_tipo_armazenamento",
            Description = "Tipo de armazenamento",
            Domain = typeof(DmNome)
        )]
        [FieldView(DisplayText = "Nm.Armzto")]
        public string NmTipoArmazenamento { get; set; }
    }
    /// <summary>
    /// Consulta por EM.
    /// </summary>
    public class ConsultaProdutoDepositoEMRetorno : ConsultaProdutoDepositoRetorno
    {
        /// <summary>
        /// Filled by the outer scalar subquery on cd_depto, and null when the code has no
        /// department row; the section, group and subgroup names below work the same way.
        /// </summary>
        [Field(
            Name = "nm_depto",
            Description = "Nome do departamento",
            Domain = typeof(DmNome)
        )]
        [FieldView(DisplayText = "Depto")]
        public string NmDepto { get; set; }

        [Field(
             Name = "nm_depto_secao",
            Description = "Nome da Seção",
            Domain = typeof(DmNome)
        )]
        [FieldView(DisplayText = "Seção")]
        public string NmSecao { get; set; }

        [Field(
             Name = "nm_depto_grupo",
            Description = "Nome do grupo",
            Domain = typeof(DmNome)
        )]
        [FieldView(DisplayText = "Grupo")]
        public string NmGrupo { get; set; }    
        
        [Field(
             Name = "nm_depto_subgrupo",
            Description = "Nome do subgrupo",
            Domain = typeof(DmNome)
        )]
        [FieldView(DisplayText = "SubGrupo")]
        public string NmSubGrupo { get; set; }    
    }
}
