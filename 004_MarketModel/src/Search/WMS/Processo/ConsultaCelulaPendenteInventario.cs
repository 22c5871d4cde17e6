/*
 * Lists the storage cells that are pending inventory in one deposit. The required Deposito lookup
 * adds a condition on cd_deposito of alias c. GetSQL appends that condition through
 * GetFiltroCompletoWhere to a join between the pending-inventory view and the cell table. Each row
 * maps to RetornoConsultaCelulaPendenteInventario, which holds the cell columns selected through
 * c.* plus two flags read from the view.
 */
using Market.Model.Entity.WMS.Base;
using static Market.Model.Entity.WMS.Base.BaseDadosWMS;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Processo.Base;
using Market.Model.Lookup.WMS.Cadastro;
using Market.Model.Search.WMS.Base;

namespace Market.Model.Search.WMS.Processo {
    public class ConsultaCelulaPendenteInventario : BaseConsultaObj<RetornoConsultaCelulaPendenteInventario> {
        /// <summary>
        /// The filter's Table value "c" has to match the alias GetSQL gives wms.tb_celula, or the
        /// generated condition would name an unknown table.
        /// </summary>
        public BaseConsultaFiltroLookup Deposito = new BaseConsultaFiltroLookup() {
            Titulo = "Depósito",
            Padrao = true,
            Obrigatorio = true,
            Fields = new System.Collections.Generic.List<IBaseConsultaFields>() {
                new BaseConsultaFields() { Table = "c", Field = BaseDadosWMS.Campo_cd_deposito, Type = TypeField.tfInt }
            },
            Lookup = new LookupDeposito()
        };

        /// <summary>
        /// Joins every pending cell to its cell record, in the deposit of the filter declared above
        /// (alias c).
        /// </summary>
        public override string GetSQL() {
            // The inner join drops any pending entry whose cd_celula has no cell with that
            // cd_posicao_deposito.
            return "select c.*,\r\n" +
                            "p.is_saldo_suspeito,\r\n" +
                            "p.is_inventario_setor\r\n" +
                     "from wms.vw_celula_pendente_inventario p\r\n" +
                         "inner join wms.tb_celula c on (c.cd_posicao_deposito = p.cd_celula)" + GetFiltroCompletoWhere();
        }

        public override string GetDescricaoConteudo() {
            return "Pendente de inventariar";
        }
    }

    /// <summary>
    /// Extends Celula so the inherited cell mapping reads the c.* columns, and adds the two view
    /// flags.
    /// </summary>
    public class RetornoConsultaCelulaPendenteInventario : Entity.WMS.Cadastro.Celula {
        private bool suspeito;
        /// <summary>
        /// Bound through the Field name to the p.is_saldo_suspeito column selected by the query.
        /// </summary>
        [Field(Name = Campo_is_saldo_suspeito, Description = "Origem do saldo suspeito.", Domain = typeof(DmBooleano))]
        [FieldView(DisplayText = "Suspeito")]
        public bool Suspeito {
            get { return suspeito; }
            set { SetPropertyValue(ref suspeito, value, "Suspeito"); }
        }

        private bool inventarioSetor;
        /// <summary>
        /// Bound through the Field name to the p.is_inventario_setor column selected by the query.
        /// </summary>
        [Field(Name = Campo_is_inventario_setor, Description = "Origem de um inventário de setor.", Domain = typeof(DmBooleano))]
        [FieldView(DisplayText = "Inv.Setor")]
        public bool InventarioSetor {
            get { return inventarioSetor; }
            set { SetPropertyValue(ref inventarioSetor, value, "InventarioSetor"); }
        }
    }
}
