/*
 * Lists the payable titles of one stock entry, with a readable title type, total discounts and
 * linked boleto data, and describes each result column for display. GetSQL reads
 * movimento.tb_entrada_pagar filtered by CdEntrada and fills the derived columns with correlated
 * subqueries. CarregarDicionario registers a caption and a data type under each resulting column
 * name, matching the aliases the select produces.
 */
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Search.Estoque.Entrada
{
    public class ConsultaEntradaPagar : BaseConsulta
    {
        /// <summary>
        /// CdEntrada is concatenated as an integer into the where clause. Left at 0, it selects
        /// titles whose cd_entrada is 0.
        /// </summary>
        public int CdEntrada { get; set; }

        public override string GetDescricaoConteudo()
        {
            return "Pagar";
        }

        /// <summary>
        /// ds_tipo maps tp_titulo 1, 2 and 3 to NORMAL, GNRE and FRETE. With no else branch, any
        /// other code gives null. No inherited filter from GetFiltroCompleto and no ordering are
        /// applied.
        /// </summary>
        public override string GetSQL()
        {
            // The discount is the sum of discount rows matching the same entry, title number and
            // digit. Coalesce turns "no rows" into 0, so a title with discounts of 10 and 5 shows
            // 15, and one with none shows 0. The boleto number and value each look up
            // tb_entrada_pagar_boleto by cd_entrada_pagar_boleto, and both are null when the title
            // has no linked boleto. is_gnre_paga_pelo_fornecedor is returned as stored, with no
            // conversion call.
            return "" +
              " SELECT cast (case " +
              "               when tp_titulo = 1 then 'NORMAL' " +
              "               when tp_titulo = 2 then 'GNRE' " +
              "               when tp_titulo = 3 then 'FRETE' " +
              "            end as dm_varchar20) as ds_tipo, " +

              "         coalesce(( " +
              "                   select sum(d.vl_desconto) " +
              "                   FROM movimento.tb_entrada_pagar_desconto d " +
              "                   where d.cd_entrada = p.cd_entrada and " +
              "                         d.nr_titulo = p.nr_titulo and " +
              "                         d.nr_digito = p.nr_digito  " +
              "         ), 0) as vl_desconto,  " +

              "        ( " +
              "          SELECT b.nr_documento " +
              "          FROM movimento.tb_entrada_pagar_boleto b " +
              "          where b.cd_entrada_pagar_boleto = p.cd_entrada_pagar_boleto " +
              "        ) as nr_documento_boleto, " +

              "        ( " +
              "          SELECT b.vl_boleto " +
              "          FROM movimento.tb_entrada_pagar_boleto b " +
              "          where b.cd_entrada_pagar_boleto = p.cd_entrada_pagar_boleto " +
              "        ) as vl_boleto, " +

              "         nr_titulo, " +
              "         nr_digito, " +
              "         nr_dre_reduzido, " +
              "         is_gnre_paga_pelo_fornecedor, " +
              "         dt_emissao, " +
              "         dt_vencimento, " +
              "         vl_titulo, " +
              "         vl_adicional, " +
              "         nr_titulo_carteira, " +
              "         nr_titulo_portador, " +
              "         nr_titulo_tipo, " +
              "         ds_obs, " +
              "         nr_dias, " +
              "         cd_base_fornecedor " +
              " FROM movimento.tb_entrada_pagar p " +
              " where p.cd_entrada = " + CdEntrada

            ;
        }

        public override void CarregarDicionario()
        {
            this.Dicionario.Add(new ColumnInfo("ds_tipo", "Tipo", "", DataType.Varchar));
            this.Dicionario.Add(new ColumnInfo("vl_desconto", "Vl.Desconto", "", DataType.Numeric));
            this.Dicionario.Add(new ColumnInfo("nr_documento_boleto", "Nr.Boleto", "", DataType.Integer));
            this.Dicionario.Add(new ColumnInfo("vl_boleto", "Vl.Boleto", "", DataType.Numeric));
            this.Dicionario.Add(new ColumnInfo("nr_titulo", "Título", "", DataType.Integer));
            // nr_digito is the only column here given a non-empty third argument, "Dígito", while
            // its caption is shortened.
            this.Dicionario.Add(new ColumnInfo("nr_digito", "Díg.", "Dígito", DataType.Integer));
            this.Dicionario.Add(new ColumnInfo("nr_dre_reduzido", "DRE", "", DataType.Varchar));
            this.Dicionario.Add(new ColumnInfo("is_gnre_paga_pelo_fornecedor", "GNRE Paga", "", DataType.Boolean));
            this.Dicionario.Add(new ColumnInfo("dt_emissao", "Dt.Emissão", "", DataType.DateTime));
            this.Dicionario.Add(new ColumnInfo("dt_vencimento", "Dt.Vencimento", "", DataType.DateTime));
            this.Dicionario.Add(new ColumnInfo("vl_titulo", "Vl.Título", "", DataType.Numeric));
            this.Dicionario.Add(new ColumnInfo("vl_adicional", "Vl.Adicional", "", DataType.Numeric));
            this.Dicionario.Add(new ColumnInfo("nr_titulo_carteira", "Carteira", "", DataType.Varchar));
            this.Dicionario.Add(new ColumnInfo("nr_titulo_portador", "Portador", "", DataType.Varchar));
            this.Dicionario.Add(new ColumnInfo("nr_titulo_tipo", "Tp.Título", "", DataType.Varchar));
            this.Dicionario.Add(new ColumnInfo("ds_obs", "Observação", "", DataType.Varchar));
            this.Dicionario.Add(new ColumnInfo("nr_dias", "Dias", "", DataType.Integer));
            this.Dicionario.Add(new ColumnInfo("cd_base_fornecedor", "Fornecedor", "", DataType.Integer));
        }

    }



}
