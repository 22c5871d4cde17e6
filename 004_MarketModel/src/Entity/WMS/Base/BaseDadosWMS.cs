/*
 * Holds one string constant per column name, each value being the text after its Campo_ prefix, so
 * mappings and query filters can share the name instead of repeating literals. These are const
 * fields, so their values are compiled into every assembly that uses them. Changing a value here
 * only takes effect in callers once those callers are recompiled.
 */
namespace Market.Model.Entity.WMS.Base
{
    /// <summary>
    /// Nomes das colunas das tabelas do WMS usados nos mapeamentos e filtros das consultas.
    /// </summary>
    public static class BaseDadosWMS
    {
        public const string Campo_cd_barra = "cd_barra";
        /// <summary>
        /// Differs from Campo_cd_barra only by the trailing s and names a different column, so
        /// choosing the wrong one filters or maps the wrong column.
        /// </summary>
        public const string Campo_cd_barras = "cd_barras";
        public const string Campo_cd_caixa = "cd_caixa";
        public const string Campo_cd_celula = "cd_celula";
        public const string Campo_cd_deposito = "cd_deposito";
        public const string Campo_cd_inventario = "cd_inventario";
        public const string Campo_cd_palete = "cd_palete";
        public const string Campo_dt_validade = "dt_validade";
        public const string Campo_is_inventario_setor = "is_inventario_setor";
        public const string Campo_is_saldo_suspeito = "is_saldo_suspeito";
        public const string Campo_nm_produto = "nm_produto";
        public const string Campo_nr_coluna = "nr_coluna";
        public const string Campo_nr_loja = "nr_loja";
        public const string Campo_nr_lote_fornecedor = "nr_lote_fornecedor";
        public const string Campo_nr_nivel = "nr_nivel";
        public const string Campo_nr_produto = "nr_produto";
        public const string Campo_nr_rua = "nr_rua";
        public const string Campo_qt_acerto = "qt_acerto";
        public const string Campo_qt_congelado = "qt_congelado";
        public const string Campo_qt_contado = "qt_contado";
        public const string Campo_qt_crossdocking = "qt_crossdocking";
        public const string Campo_qt_crossdocking_pendente = "qt_crossdocking_pendente";
        public const string Campo_qt_enderecado = "qt_enderecado";
        public const string Campo_qt_pendente = "qt_pendente";
        public const string Campo_tp_lado = "tp_lado";
        public const string Campo_tp_situacao = "tp_situacao";
    }
}
