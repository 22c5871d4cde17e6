/*
 * Lists the items of one stock entry with their tax codes, quantities and per-item money totals,
 * and describes each result column for display. GetSQL builds a single select over the entry item
 * table keyed by CdEntrada, looking up the product number, product name and destination
 * description through correlated subqueries and SQL functions. CarregarDicionario then registers a
 * caption and a data type under each output column name. The two lists are tied together only by
 * these names, so renaming an alias in the select needs the same change in the dictionary.
 */
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Search.Estoque.Entrada
{
    public class ConsultaEntradaItem : BaseConsulta
    {
        /// <summary>
        /// CdEntrada is the only selection criterion and is concatenated into the where clause as
        /// an integer. Left unset, its value of 0 yields "where cd_entrada = 0".
        /// </summary>
        public int CdEntrada { get; set; }

        public override string GetDescricaoConteudo()
        {
            return "Itens";
        }

        /// <summary>
        /// Returns one row per item of the chosen entry. Unlike the department queries, it adds no
        /// inherited filter from GetFiltroCompleto and no order by, so row order is left to the
        /// database. Unqualified columns such as nr_ncm and qt_item resolve to tb_entrada_item, the
        /// only table in the outer FROM, while the product subqueries use their own alias p.
        /// </summary>
        public override string GetSQL()
        {
            // Each _tot column multiplies a per-unit value by i.qt_unitario and casts the result
            // to dm_valor6. For example, vl_frete_unitario 0.50 with qt_unitario 12 gives
            // vl_frete_tot 6.00. ds_icms shows the credit type code itself when tp_credito_icms is
            // ST or IS, and otherwise the credit percentage rounded to two decimals as text, so
            // 17.0049 shows as 17.00. qt_embalagem is truncated, so 6.9 becomes 6. The product
            // number and name each run a separate lookup on tb_produto and come back null when no
            // product matches.
            return "" +
              " select                                                                                                                      " +
              "         nr_item,                                                                                                                  " +
              "         (select movimento.fn_get_ds_tipo_destino_entrada(cd_tipo_destino) ) as ds_tipo_destino,                                   " +
              "         (select p.nr_produto from produto.tb_produto p where p.cd_produto = i.cd_produto ) as nr_produto,                         " +
              "         (select p.nm_produto from produto.tb_produto p where p.cd_produto = i.cd_produto ) as nm_produto,                         " +
              "         nr_ncm,                                                                                                                   " +
              "         nr_cst,                                                                                                                   " +
              "         nr_csosn,                                                                                                                 " +
              "         cd_movimento_tipo,                                                                                                        " +
              "         i.nr_cfop,                                                                                                                " +
              "         i.nr_cfop_entrada,                                                                                                        " +
              "         qt_item,                                                                                                                  " +
              "         qt_unitario,                                                                                                              " +
              "         tp_embalagem,                                                                                                             " +
              "         trunc(qt_embalagem) as qt_embalagem,                                                                                      " +
              "         qt_fracionado,                                                                                                            " +
              "         per_credito_icms,                                                                                                         " +
              "         per_base_reducao1,                                                                                                        " +
              "         cast (case                                                                                                                " +
              "                      when i.tp_credito_icms in ('ST', 'IS') then cast (i.tp_credito_icms as                                     dm_varchar6) " +
              "                      else cast (round(i.per_credito_icms, 2) as dm_varchar6)                                                    " +
              "               end as dm_varchar6) as ds_icms,                                                                                     " +
              "         cast (vl_seguro_unitario * i.qt_unitario as dm_valor6) as vl_seguro_tot,                                                  " +
              "         cast (vl_bonificacao_unitario * i.qt_unitario as dm_valor6) as vl_bonificacao_tot,                                        " +
              "         cast (vl_icms_st_final_unitario * i.qt_unitario as dm_valor6) as vl_st_tot,                                               " +
              "         cast (vl_desc_liquido_unitario * i.qt_unitario as dm_valor6) as vl_desconto_tot,                                          " +
              "         cast (vl_ipi_unitario * i.qt_unitario as dm_valor6) as vl_ipi_tot,                                                        " +
              "         cast (vl_frete_unitario * i.qt_unitario as dm_valor6) as vl_frete_tot,                                                    " +
              "         cast (vl_cred_icms_frete_unitario * i.qt_unitario as dm_valor6) as vl_cred_frete_tot,                                     " +
              "         cast (vl_vendor_unitario * i.qt_unitario as dm_valor6) as vl_vendor_tot,                                                  " +
              "         cast (vl_desp_ass_unitario * i.qt_unitario as dm_valor6) as vl_desp_ass_tot,                                              " +
              "         cast (vl_credito_icms_unitario * i.qt_unitario as dm_valor6) as vl_credito_icms_tot,                                      " +
              "         cast (vl_custo_faturado * i.qt_unitario as dm_valor6) as vl_custo_faturado_tot,                                           " +
              "         cast (vl_custo_entrada * i.qt_unitario as dm_valor6) as vl_custo_entrada_tot,                                             " +
              "         cast (i.vl_gmt * i.qt_unitario as dm_valor6) as vl_gmt_tot,                                                               " +
              "         cast (i.vl_carga_media * i.qt_unitario as dm_valor6) as vl_carga_media_tot,                                               " +
              "         i.pr_carga_media,                                                                                                           " +
              "         i.pr_credito_sobre_st,                                                                                                  " +
              "         i.vl_credito_sobre_st,                                                                                                    " +
              "         i.vl_difal,                                                                                                               " +
              "         sistema.fn_get_converte_booleano( i.is_nao_limitar_cred_icms_trib_saida ) as is_nao_limitar_cred_icms_trib_saida,         " +
              "         sistema.fn_get_converte_booleano( i.is_aprov_cred_icms_zero ) as is_aprov_cred_icms_zero,                                 " +
              "         sistema.fn_get_converte_booleano( i.is_st_via_gnre ) as is_st_via_gnre                                                  " +
              "  from movimento.tb_entrada_item i                                                                                          " +
              "  where cd_entrada = " + CdEntrada

            ;
        }

        /// <summary>
        /// Registers a caption and data type for each output column of GetSQL, passing an empty
        /// third argument for every column. The three is_ flags are typed Boolean because GetSQL
        /// passes them through sistema.fn_get_converte_booleano. qt_embalagem is typed Integer,
        /// which matches the truncation applied in the select.
        /// </summary>
        public override void CarregarDicionario()
        {
            this.Dicionario.Add(new ColumnInfo("nr_ncm", "NCM", "", DataType.Varchar));
            this.Dicionario.Add(new ColumnInfo("nr_cst", "CST", "", DataType.Varchar));
            this.Dicionario.Add(new ColumnInfo("nr_csosn", "CSOSN", "", DataType.Varchar));
            this.Dicionario.Add(new ColumnInfo("cd_movimento_tipo", "Mvto", "", DataType.Integer));
            this.Dicionario.Add(new ColumnInfo("nr_item", "Item", "", DataType.Integer));
            // ds_tipo_destino is not a stored column. Its text is whatever
            // movimento.fn_get_ds_tipo_destino_entrada returns for the item's cd_tipo_destino.
            this.Dicionario.Add(new ColumnInfo("ds_tipo_destino", "Destino", "", DataType.Varchar));
            // nr_produto and nm_produto are not stored on the item; they come from the product
            // lookup keyed by i.cd_produto.
            this.Dicionario.Add(new ColumnInfo("nr_produto", "Produto", "", DataType.Integer));
            this.Dicionario.Add(new ColumnInfo("nm_produto", "Nome", "", DataType.Varchar));
            this.Dicionario.Add(new ColumnInfo("nr_cfop", "CFOP", "", DataType.Varchar));
            this.Dicionario.Add(new ColumnInfo("nr_cfop_entrada", "CFOP E.", "", DataType.Varchar));
            // qt_unitario is the multiplier behind every _tot column below, so it is kept distinct
            // from qt_item.
            this.Dicionario.Add(new ColumnInfo("qt_item", "Qtd.", "", DataType.Numeric));
            this.Dicionario.Add(new ColumnInfo("qt_unitario", "Qtd.un", "", DataType.Numeric));
            this.Dicionario.Add(new ColumnInfo("tp_embalagem", "TE", "", DataType.Varchar));
            this.Dicionario.Add(new ColumnInfo("qt_embalagem", "QE", "", DataType.Integer));
            this.Dicionario.Add(new ColumnInfo("qt_fracionado", "QF", "", DataType.Integer));
            this.Dicionario.Add(new ColumnInfo("per_credito_icms", "%Créd.ICMS", "", DataType.Numeric));
            this.Dicionario.Add(new ColumnInfo("per_base_reducao1", "%Red.BC", "", DataType.Numeric));
            // ds_icms is Varchar because it holds either a type code or a formatted percentage.
            this.Dicionario.Add(new ColumnInfo("ds_icms", "ICMS", "", DataType.Varchar));
            this.Dicionario.Add(new ColumnInfo("vl_seguro_tot", "Vl.Seguro", "", DataType.Numeric));
            this.Dicionario.Add(new ColumnInfo("vl_bonificacao_tot", "Vl.Bonif.", "", DataType.Numeric));
            this.Dicionario.Add(new ColumnInfo("vl_st_tot", "Vl.ST", "", DataType.Numeric));
            this.Dicionario.Add(new ColumnInfo("vl_desconto_tot", "Vl.Desc.", "", DataType.Numeric));
            this.Dicionario.Add(new ColumnInfo("vl_ipi_tot", "Vl.IPI", "", DataType.Numeric));
            this.Dicionario.Add(new ColumnInfo("vl_frete_tot", "Vl.Frete", "", DataType.Numeric));
            this.Dicionario.Add(new ColumnInfo("vl_cred_frete_tot", "Vl.Créd.Frete", "", DataType.Numeric));
            this.Dicionario.Add(new ColumnInfo("vl_vendor_tot", "Vl.Vendor", "", DataType.Numeric));
            this.Dicionario.Add(new ColumnInfo("vl_desp_ass_tot", "Vl.Outras", "", DataType.Numeric));
            this.Dicionario.Add(new ColumnInfo("vl_credito_icms_tot", "Vl.Créd.ICMS", "", DataType.Numeric));
            // The CMV and entry cost totals are also per-unit costs multiplied by qt_unitario, not
            // costs stored as totals.
            this.Dicionario.Add(new ColumnInfo("vl_custo_faturado_tot", "Vl.CMV", "", DataType.Numeric));
            this.Dicionario.Add(new ColumnInfo("vl_custo_entrada_tot", "Vl.Entrada", "", DataType.Numeric));
            this.Dicionario.Add(new ColumnInfo("vl_gmt_tot", "Vl.GMT", "", DataType.Numeric));
            this.Dicionario.Add(new ColumnInfo("vl_carga_media_tot", "Vl.Carga Média", "", DataType.Numeric));
            // pr_carga_media, pr_credito_sobre_st, vl_credito_sobre_st and vl_difal are selected
            // as stored, without multiplication by quantity.
            this.Dicionario.Add(new ColumnInfo("pr_carga_media", "%Carga Média", "", DataType.Numeric));
            this.Dicionario.Add(new ColumnInfo("pr_credito_sobre_st", "%Créd.Sob.ST", "", DataType.Numeric));
            this.Dicionario.Add(new ColumnInfo("vl_credito_sobre_st", "Vl.Créd.Sob.ST", "", DataType.Numeric));
            this.Dicionario.Add(new ColumnInfo("vl_difal", "Vl.DIFAL", "", DataType.Numeric));
            this.Dicionario.Add(new ColumnInfo("is_nao_limitar_cred_icms_trib_saida", "Não Lim.Créd.Trib.", "", DataType.Boolean));
            this.Dicionario.Add(new ColumnInfo("is_aprov_cred_icms_zero", "Não Apr.Crédito", "", DataType.Boolean));
            this.Dicionario.Add(new ColumnInfo("is_st_via_gnre", "ST via GNRE", "", DataType.Boolean));

        }
    }
}
