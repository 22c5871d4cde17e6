/*
 * Lists inbound loads (tp_carga = Entrada) from wms.tb_carga for one store, newest first by
 * dh_inc. GetSQL builds the extra conditions in sequence: the store filter, then the period
 * through AddFiltroWhere, then a situation clause chosen from Situacao.Item. The Situacao list has
 * no Fields, so it adds no SQL by itself; only the switch turns its value into conditions on
 * tp_situacao, is_enderecada or tp_situacao_crossdocking. Todas adds no situation condition.
 */
using System;
using System.Collections.Generic;
using Market.Model.Entity.WMS.Recebimento;
using Market.Model.Entity.WMS.Cadastro;
using Market.Lib.Functions;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.WMS.Base;
using Market.Model.Lookup.Cadastro.Loja;
using System.Linq;
using Market.Model.Search.WMS.Base;
using Market.Model.Search;

namespace Market.Model.Search.WMS.Recebimento {
    public class ConsultaCargaEntrada : BaseConsultaObj<CargaEntrada> {
        #region Enum
        public enum TipoConsultaSituacaoCargaEntrada {
            [Enum("Todas as situações")]
            Todas,
            [Enum("Somente cargas em processo de conferência cega")]
            SomenteEmConferencia,
            [Enum("Somente cargas com o endereçamento pedente")]
            SomentePendenteEnderecamento,
            [Enum("Somente cargas com o CrossDocking pendente")]
            SomentePendenteCrossDocking
        }
        #endregion

        /// <summary>
        /// Required store filter on nr_loja. The field sets no alias because the query reads a
        /// single table.
        /// </summary>
        public BaseConsultaFiltroLookup Loja = new BaseConsultaFiltroLookup() {
            Titulo = "Lj.Depósito",
            Padrao = true,
            Obrigatorio = true,
            Fields = new List<IBaseConsultaFields>() {
                new BaseConsultaFields() { Field = BaseDadosWMS.Campo_nr_loja, Type = TypeField.tfInt }
            },
            Lookup = new LookupNrLoja()
        };

        /// <summary>
        /// Starts on SomenteEmConferencia. With no Fields, its value reaches the SQL only through
        /// the switch in GetSQL.
        /// </summary>
        public BaseConsultaFiltroLista Situacao = new BaseConsultaFiltroLista() {
            Titulo = "Situação carga",
            Padrao = true,
            Obrigatorio = true,
            ValorPadrao = TipoConsultaSituacaoCargaEntrada.SomenteEmConferencia,
            EnumType = typeof(TipoConsultaSituacaoCargaEntrada)
        };

        /// <summary>
        /// Both field initializers run when the search object is created, so the preset range is
        /// the calendar month of creation time. Padrao is false.
        /// </summary>
        public BaseConsultaFiltroPeriodo Periodo = new BaseConsultaFiltroPeriodo() {
            Titulo = "Período",
            Padrao = false,
            DtInicial = DateTimeHelper.InicioMes(DateTime.Now),
            DtFinal = DateTimeHelper.FinalMes(DateTime.Now),
            Fields = new List<IBaseConsultaFields>() {
                new BaseConsultaFields() { Field = "dh_inc" }
            }
        };
        
        public override string GetSQL() {
            // Begins with " and " because the where clause already holds the tp_carga condition.
            string sqlFiltro = " and " + Loja.GetFiltro();

            sqlFiltro = AddFiltroWhere(sqlFiltro, Periodo);

            // The cast assumes Item holds a TipoConsultaSituacaoCargaEntrada value. Todas has no
            // case and adds nothing.
            switch((TipoConsultaSituacaoCargaEntrada)Situacao.Item) {
                case TipoConsultaSituacaoCargaEntrada.SomenteEmConferencia:
                    // Open, in-progress and recount conferences count as "in conference" (the
                    // list opens the recount screen for the last); a finalized one does not.
                    sqlFiltro = sqlFiltro + " and (tp_situacao in (  " + ((int)TipoSituacaoCarga.Nenhum) + " , " + ((int)TipoSituacaoCarga.EmProcessoED) + " , " + ((int)TipoSituacaoCarga.Recontagem) + ") ) ";
                    break;
                case TipoConsultaSituacaoCargaEntrada.SomentePendenteEnderecamento:
                    // Pending addressing means the conference is finished (EDConcluido) and the
                    // load is not yet marked is_enderecada.
                    sqlFiltro = sqlFiltro + " and ( (tp_situacao = " + ((int)TipoSituacaoCarga.EDConcluido) + " ) and ( not is_enderecada ) ) ";
                    break;
                case TipoConsultaSituacaoCargaEntrada.SomentePendenteCrossDocking:
                    // Keeps only loads whose crossdocking situation is EmProcesso, whatever their
                    // conference situation.
                    sqlFiltro = sqlFiltro + $" and ( tp_situacao_crossdocking = {((int)TipoSituacaoCrossDocking.EmProcesso)} ) ";
                    break;
            }

            string sql = "select * from wms.tb_carga \r\n" +
                    "                    where tp_carga = " + ((int)TipoCarga.Entrada).ToString() +
                    sqlFiltro +
                    " order by dh_inc desc";

            return sql;
        }
    }
}
