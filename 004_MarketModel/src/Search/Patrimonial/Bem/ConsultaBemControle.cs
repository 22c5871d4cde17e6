/*
 * Builds the search over acquisition controls for fixed-asset goods. Each control in
 * patrimonial.tb_bem_controle is joined to its good, patrimonial account plan and cost center, and
 * returns depreciation, tax credit, invoice and audit data. Several enum-coded columns are turned
 * into readable text by SQL fragments from ObjConsulta.GetSQLCaseEnum. Other names come from
 * scalar subqueries or database functions. GetSQL adds the filter text from GetFiltroCompleto as a
 * where clause and sorts by the good's name. CarregarDicionario combines several entity mappings
 * with two hand-declared columns. Filters cover code or name, an acquisition date range, and
 * lookups on account plan, cost center and aggregated good.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Market.Model.Entity.Sistema.Acesso;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.Patrimonial.Bem;
using Market.Model.Entity.Patrimonial;
using Market.Model.Entity.Estoque.Entrada;
using Market.Model.Entity.Cadastro.Loja;
using Market.Model.Entity.Contabilidade.Cadastro;
using Market.Lib.Functions;

namespace Market.Model.Search.Patrimonial.Bem
{
    public class ConsultaBemControle : BaseConsulta
    {
        /// <summary>
        /// The description returned here is fixed text with no dependence on the active filters.
        /// </summary>
        public override string GetDescricaoConteudo()
        {
            return "Controles de aquisição do bem do ativo imobilizado";
        }

        /// <summary>
        /// The statement is built in two stages. A fixed select with enum-case fragments is spliced
        /// in by string concatenation, and then the optional where and the order by are appended.
        /// </summary>
        public override string GetSQL()
        {
            // Each ObjConsulta.GetSQLCaseEnum call is placed as one item of the select list for a
            // column of alias b. Its fragments must therefore stay separated by the commas written
            // around them. All three joins are inner joins, so a control whose account plan, cost
            // center or good is missing is left out. Store name, merchandise origin and PIS/COFINS
            // credit base come from correlated subqueries and are null when no row matches. Names
            // of the aggregated good, the supplier and the two users come from database functions.
            string SQL = @"SELECT b.cd_bem_controle,                                                                            
                                       a.cd_bem,                                                                                           
                                       a.nm_bem,                                                                                  
                                       b.nr_loja,                                                                                 
                                       (select l.nm_loja from cadastro.tb_loja l where l.nr_loja = b.nr_loja) as nm_loja,                                  
                                       b.dt_aquisicao,                                                                            
                                       b.cd_plano_conta_patrimonial,                                                              
                                       p.ds_plano_conta_patrimonial,                                                              
                                       b.cd_centro_custo,                                                                         
                                       c.nm_centro_custo,                                    
                                       " + ObjConsulta.GetSQLCaseEnum(typeof(TipoBem), "tp_bem", "b", true) + @", " + ObjConsulta.GetSQLCaseEnum(typeof(ClassificacaoBem), "tp_classificacao", "b", true) + @", 
                                       b.cd_bem_agregado,                                                                          
                                       (  select patrimonial.fn_get_nm_bem(b.cd_bem_agregado)   ) as nm_bem_agregado,              
                                       b.ds_funcao,                                                                                                            
                                       b.cd_entrada,                                                                               
                                       b.nr_nota_fiscal,                                                                           
                                       b.nr_serie_nota_fiscal,                                                                     
                                       b.dt_emissao,                                                                               
                                       b.ds_chave_acesso,                                                                          
                                       b.cd_base_fornecedor,                                                                       
                                       (  select cadastro.fn_get_nm_base(b.cd_base_fornecedor)  ) as nm_base_fornecedor,           
                                       b.is_deprecia,                                                                              
                                       b.is_deprecicao_total_ini_mes,                                                              
                                       b.dt_inicio_depreciacao,                                                                    
                                       b.vl_residual_fiscal,                                                                       
                                       b.pr_taxa_depreciacao_fiscal,                                                               
                                       b.is_deprecia_soc,                                                                          
                                       b.is_deprecicao_total_ini_mes_soc,                                                          
                                       b.dt_inicio_depreciacao_soc,                                                                
                                       b.vl_residual_soc,                                                                   
                                       b.pr_taxa_depreciacao_soc,                                                           
                                        " + ObjConsulta.GetSQLCaseEnum(typeof(CalculoBaseCredidoPISCOFINSBem), "tp_calculo_base_credito", "b", true) + @", 
                                       (select x.ds_origem_mercadoria from fiscal.tb_origem_mercadoria x where x.nr_origem_mercadoria = b.nr_origem_mercadoria )  as ds_origem_mercadoria, 
                                       ( select x.ds_base_credito_pis_cofins from produto.tb_base_credito_pis_cofins x where x.nr_base_credito_pis_cofins = b.nr_base_credito_pis_cofins ) as ds_base_credito_pis_cofins, " + ObjConsulta.GetSQLCaseEnum(typeof(EspecieBem), "tp_especie", "b", true) + ", " + ObjConsulta.GetSQLCaseEnum(typeof(UtilizacaoBem), "tp_utilizacao", "b", true) + @", 
                                       b.vl_aquisicao,                                                                                                       
                                       b.nr_meses_periodo_calculo,                                                                
                                       b.nr_cst_pis_cofins,                                                                        " + ObjConsulta.GetSQLCaseEnum(typeof(VinculoCreditoPISCOFINS), "tp_vinculo_credito", "b", true) + @", 
                                       b.ds_complementar,                                                                                                     
                                       b.nr_modelo,                                                                                                                                       
                                       b.pr_cred_icms,                                                                             
                                       b.vl_cred_icms,                                                                             
                                       b.vl_st,                                                                                    
                                       b.vl_cred_icms_frete,                                                                       
                                       b.vl_icms_diferencial_aliquota,                                                             
                                       b.vl_depreciado_soc,                                                                        
                                       b.vl_depreciado,                                                                            
                                       b.vl_creditado,                                                                             
                                       b.dh_inc,                                                                                   
                                       b.cd_usuario_gravacao,                                                                      
                                       (sistema.fn_get_nm_usuario(b.cd_usuario_gravacao)) as nm_usuario_gravacao,                  
                                       b.dh_alt,                                                                                   
                                       b.cd_usuario_alteracao,                                                                     
                                       (sistema.fn_get_nm_usuario(b.cd_usuario_alteracao)) as                                      
                                        nm_usuario_alteracao                                                                       
                                FROM patrimonial.tb_bem_controle b                                                                                            
                                     inner join patrimonial.tb_plano_conta_patrimonial p on ( p.cd_plano_conta_patrimonial = b.cd_plano_conta_patrimonial) 
                                     inner join contabilidade.tb_centro_custo c on (c.cd_centro_custo = b.cd_centro_custo)                                 
                                     inner join patrimonial.tb_bem a on (a.cd_bem = b.cd_bem)                    ";

            // Filter text refers to columns by the aliases b, a, p and c of the joins above. With
            // text X, the query becomes ... where X order by nm_bem; with empty text, no where is
            // added.
            string SQLComplemento = GetFiltroCompleto();
            if (!SQLComplemento.Equals(string.Empty))
                SQL = SQL + " where " + SQLComplemento;

            // nm_bem has no alias and is selected only from a, so the sort is by the good's name.
            SQL += " order by nm_bem";

            return SQL;
        }

        /// <summary>
        /// The dictionary mixes entity mappings with hand-declared columns. The mappings cover the
        /// control itself, cost center, store, patrimonial account plan, entry and good. Columns
        /// produced only by subqueries, with no entity behind them, are declared afterwards.
        /// </summary>
        public override void CarregarDicionario()
        {
            this.Dicionario.Add(typeof(BemControle));
            this.Dicionario.Add(typeof(CentroCusto));
            this.Dicionario.Add(typeof(Loja));
            this.Dicionario.Add(typeof(PlanoContaPatrimonial));
            this.Dicionario.Add(typeof(Entrada));

            // The full name is needed because inside namespace Market.Model.Search.Patrimonial.Bem
            // a bare Bem resolves to the namespace, not to the entity type.
            this.Dicionario.Add(typeof(Market.Model.Entity.Patrimonial.Bem.Bem));
            // This entry and the next describe ds_origem_mercadoria and
            // ds_base_credito_pis_cofins, the two subquery columns that the added entity types do
            // not cover.
            this.Dicionario.Add(new ColumnInfo("ds_origem_mercadoria", "Origem", "", DataType.Varchar));
            this.Dicionario.Add(new ColumnInfo("ds_base_credito_pis_cofins", "Base crédito PIS/COFINS", "", DataType.Varchar));
        }

        /// <summary>
        /// Default search by control code, good code or good name. The aliases b and a must match
        /// the joins in GetSQL.
        /// </summary>
        public BaseConsultaFiltroPesquisa Pesquisa = new BaseConsultaFiltroPesquisa()
        {
            Titulo = "Pesquisa",
            Padrao = true,
            Fields = new List<IBaseConsultaFields>
            {
                new BaseConsultaFields { Field = "b.cd_bem_controle", Type = TypeField.tfInt },
                new BaseConsultaFields { Field = "a.cd_bem", Type = TypeField.tfInt },
                new BaseConsultaFields { Field = "a.nm_bem", Type = TypeField.tfString },
            }
        };

        /// <summary>
        /// DtInicial and DtFinal are computed from DateTime.Now once, when the search object is
        /// created, through DateTimeHelper.InicioAno and FinalAno. An instance kept alive across a
        /// year change therefore keeps the range of the day it was created. The range applies to
        /// b.dt_aquisicao.
        /// </summary>
        public BaseConsultaFiltroPeriodo Periodo = new BaseConsultaFiltroPeriodo()
        {
            Titulo = "Data aquisição",
            Padrao = true,
            Fields = new List<IBaseConsultaFields>
            {
                new BaseConsultaFields { Field = "b.dt_aquisicao" },
            },
            DtInicial = DateTimeHelper.InicioAno(DateTime.Now),
            DtFinal = DateTimeHelper.FinalAno(DateTime.Now),
        };

        /// <summary>
        /// Shown by default. A value picked through LookupPlanoContaPatrimonial is compared with
        /// b.cd_plano_conta_patrimonial. Each search instance gets its own lookup object.
        /// </summary>
        public BaseConsultaFiltroLookup ContaPatrimonial = new BaseConsultaFiltroLookup()
        {
            Titulo = "Conta patrimonial",
            TituloCompleto = "Plano de conta patrimonial",
            Padrao = true,
            Fields = new List<IBaseConsultaFields>
            {
                new BaseConsultaFields { Field = "b.cd_plano_conta_patrimonial", Type = TypeField.tfInt },
            },
            Lookup = new Market.Model.Lookup.Patrimonial.LookupPlanoContaPatrimonial(),
        };

        /// <summary>
        /// Not shown by default. It filters b.cd_centro_custo with a value chosen through
        /// LookupCentroCusto.
        /// </summary>
        public BaseConsultaFiltroLookup CentroCusto = new BaseConsultaFiltroLookup()
        {
            Titulo = "Centro custo",
            Padrao = false,
            Fields = new List<IBaseConsultaFields>
            {
                new BaseConsultaFields { Field = "b.cd_centro_custo", Type = TypeField.tfInt },
            },
            Lookup = new Market.Model.Lookup.Contabilidade.Cadastro.LookupCentroCusto(),
        };

        /// <summary>
        /// Not shown by default. It filters on b.cd_bem_agregado, choosing the value through
        /// LookupBemControle, so the lookup and the compared column are of different tables.
        /// </summary>
        public BaseConsultaFiltroLookup BemAgregado = new BaseConsultaFiltroLookup()
        {
            Titulo = "Agregado a",
            Padrao = false,
            Fields = new List<IBaseConsultaFields>
            {
                new BaseConsultaFields { Field = "b.cd_bem_agregado", Type = TypeField.tfInt },
            },
            Lookup = new Market.Model.Lookup.Patrimonial.Bem.LookupBemControle(),
        };

    }
}
