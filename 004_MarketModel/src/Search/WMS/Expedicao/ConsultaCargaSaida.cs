/*
 * Searches outbound loads in wms.tb_carga. GetSQL fixes tp_carga to the Saida value, appends
 * whatever the inherited GetFiltroCompleto returns, and sorts newest first by dh_inc. The class
 * exposes four public filter objects: store, code or description search, a check that excludes two
 * load situations, and an inclusion period. Each filter names the column or SQL expression it
 * refers to.
 */
using System;
using Market.Lib.Persistence.Database.Map;
using System.Collections.Generic;
using Market.Lib.Functions;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Expedicao;
using Market.Model.Lookup.Cadastro.Loja;

namespace Market.Model.Search.WMS.Expedicao
{
    public class ConsultaCargaSaida : BaseConsultaObj<Market.Model.Entity.WMS.Expedicao.CargaSaida>
    {


        public BaseConsultaFiltroLookup Loja = new BaseConsultaFiltroLookup()
        {
            Titulo = "Loja",
            Padrao = true,
            Fields = new List<IBaseConsultaFields>
            {
                new BaseConsultaFields{ Field = "nr_loja", Type = TypeField.tfInt }
            },
            Lookup = new LookupNrLoja()
        };

        public BaseConsultaFiltroPesquisa Pesquisa = new BaseConsultaFiltroPesquisa()
        {
            Titulo = "Pesquisa",
            Padrao = true,
            Fields = new List<IBaseConsultaFields>
            {
                new BaseConsultaFields{Field = "cd_carga", Type = TypeField.tfInt},
                new BaseConsultaFields{Field = "ds_carga", Type = TypeField.tfString}
            }
        };

        /// <summary>
        /// This Field is a ready SQL condition rather than a column. It excludes the EDConcluido
        /// and Encerrada situations through the enums' byte values, and the filter starts selected.
        /// </summary>
        public BaseConsultaFiltroCheck SomenteNaoConcluidas = new BaseConsultaFiltroCheck()
        {
            Titulo = "Somente cargas não concluídas",
            Padrao = true,
            Fields = new List<IBaseConsultaFields>
            {
                new BaseConsultaFields{Field = "(tp_situacao <> " + ((byte)TipoSituacaoCarga.EDConcluido).ToString() + ") and (tp_situacao <> " + ((byte)TipoSituacaoCarga.Encerrada).ToString() + ")  "}
            },
            Selecionado = true
        };


        /// <summary>
        /// Field initializers run when the search object is built. The default range is therefore
        /// whatever DateTimeHelper.InicioMes and FinalMes return for that moment.
        /// </summary>
        public BaseConsultaFiltroPeriodo Periodo = new BaseConsultaFiltroPeriodo()
        {
            Titulo = "Período",
            Padrao = false,
            DtInicial = DateTimeHelper.InicioMes(DateTime.Now),
            DtFinal = DateTimeHelper.FinalMes(DateTime.Now),
            Fields = new List<IBaseConsultaFields>
            {
                new BaseConsultaFields{ Field = "dh_inc" }
            }
        };

        public override string GetSQL()
        {
            // The filter text sits between "and" and "order by", so it must be a complete SQL
            // condition on its own.
            return "select * from wms.tb_carga where tp_carga = " + ((byte)TipoCarga.Saida).ToString() + " and " + this.GetFiltroCompleto() + " order by dh_inc desc";
        }

    }
}
