/*
 * Lists the items counted in one cell during one inventory. The Inventario and Celula lookups are
 * both required and both point at alias c, the counted-item table. GetSQL puts each GetFiltro()
 * straight into the where clause joined by "and", with no check for empty, so both filters must
 * produce a condition. Product columns come from vw_produto_wms through p.*, and validity and
 * supplier lot come from the deposit lot table. Barcode, pallet and box are computed for each row
 * by database functions. Rows map to RetornoConsultaInventarioCelulaItens.
 */
using Market.Model.Entity.WMS.Base;
using static Market.Model.Entity.WMS.Base.BaseDadosWMS;
using System;
using System.Collections.Generic;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.WMS.Processo.Inventario;
using Market.Model.Lookup.WMS.Cadastro;
using Market.Model.Lookup.WMS.Processo.Inventario;
using Market.Model.Search.WMS.Base;

namespace Market.Model.Search.WMS.Processo {
    public class ConsultaInventarioCelulaItens : BaseConsultaObj<RetornoConsultaInventarioCelulaItens> {
        /// <summary>
        /// Matches cd_inventario on the counted rows (alias c).
        /// </summary>
        public BaseConsultaFiltroLookup Inventario = new BaseConsultaFiltroLookup() {
            Titulo = "Inventário",
            Padrao = true,
            Obrigatorio = true,
            Fields = new List<IBaseConsultaFields>() {
                new BaseConsultaFields() { Table = "c", Field = BaseDadosWMS.Campo_cd_inventario, Type = TypeField.tfInt }
            },
            Lookup = new LookupInventarioWMS()
        };

        /// <summary>
        /// Matches cd_celula on the counted rows (alias c), so the result is narrowed to one cell
        /// within the chosen inventory.
        /// </summary>
        public BaseConsultaFiltroLookup Celula = new BaseConsultaFiltroLookup() {
            Titulo = "Célula",
            Padrao = true,
            Obrigatorio = true,
            Fields = new List<IBaseConsultaFields>() {
                new BaseConsultaFields() { Table = "c", Field = BaseDadosWMS.Campo_cd_celula, Type = TypeField.tfInt }
            },
            Lookup = new LookupCelula()
        };

        public override string GetSQL() {
            // Because both joins are inner joins, a counted row is left out when its product is
            // missing from vw_produto_wms or its cd_lote_deposito has no lot row. The pallet and
            // box functions take the counted row's cd_posicao_deposito, and the barcode function
            // takes its nr_produto.
            return "SELECT \r\n" +
                            $"p.*,\r\n" +
                            "c.nr_produto,\r\n" +
                            $"(select produto.fn_get_codbarra_padrao(c.nr_produto)) as cd_barra,\r\n" +
                            "l.dt_validade,\r\n" +
                            "l.nr_lote_fornecedor,\r\n" +
                            "c.qt_unitario,\r\n" +
                            "c.cd_posicao_deposito,\r\n" + 
                            $"( select wms.fn_get_cd_palete_posicao_deposito ( c.cd_posicao_deposito ) ) as cd_palete, \r\n" +
                            $"( select wms.fn_get_cd_caixa_posicao_deposito ( c.cd_posicao_deposito ) ) as cd_caixa, \r\n" +
                            "c.cd_inventario,\r\n" +
                            "c.cd_celula\r\n" +
                     "FROM wms.tb_inventario_celula_contado c\r\n" +
                     $"    inner join wms.vw_produto_wms p on (p.nr_produto = c.nr_produto)\r\n" +
                     "    inner join wms.tb_lote_deposito l on (l.cd_lote_deposito = c.cd_lote_deposito) \r\n" +
                     $"where {Inventario.GetFiltro()} and " + 
                     $"      {Celula.GetFiltro()}";
        }
    }

    /// <summary>
    /// Adds name, barcode, pallet and box to the counted-item entity. The Field names bind them to
    /// columns in the query result.
    /// </summary>
    public class RetornoConsultaInventarioCelulaItens : InventarioWMSCelulaContado {
        [Field(Name = Campo_nm_produto, Domain = typeof(DmNome))]
        [FieldView(DisplayText = "Nm.Produto")]
        public string NmProduto { get; set; }

        [Field(Name = Campo_cd_barra, Domain = typeof(DmVarchar15))]
        [FieldView(DisplayText = "Cd.Barra")]
        public string CdBarra { get; set; }

        /// <summary>
        /// A long, not a nullable type, filled from the cd_palete column that the query computes.
        /// </summary>
        [Field(Name = Campo_cd_palete, Domain = typeof(DmBigInt))]
        [FieldView(DisplayText = "PL")]
        public long CdPalete { get; set; }

        [Field(Name = Campo_cd_caixa, Domain = typeof(DmBigInt))]
        [FieldView(DisplayText = "CX")]
        public long CdCaixa { get; set; }
    }
}
