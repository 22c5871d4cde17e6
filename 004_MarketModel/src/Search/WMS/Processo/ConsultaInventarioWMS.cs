/*
 * Searches inventories through three filters on the InventarioWMS query built by BaseConsultaObj.
 * There is a required deposit lookup, a required situation list on tp_situacao, and a period on
 * dh_inc, which has no Obrigatorio setting. No SQL is overridden here.
 */
using Market.Model.Entity.WMS.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using Market.Model.Entity.WMS.Processo.Inventario;
using Market.Model.Search.WMS.Base;
using Market.Model.Lookup.WMS.Cadastro;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Lookup.WMS.Processo.Inventario;

namespace Market.Model.Search.WMS.Processo
{
    public class ConsultaInventarioWMS : BaseConsultaObj<InventarioWMS>
    {
        public BaseConsultaFiltroLookup Deposito = new BaseConsultaFiltroLookup()
        {
            Titulo = "Depósito",
            Padrao = true,
            Obrigatorio = true,
            Fields = new List<IBaseConsultaFields>() {
                new BaseConsultaFields() { Field = BaseDadosWMS.Campo_cd_deposito, Type = TypeField.tfInt }
            },
            Lookup = new LookupDeposito()
        };

        /// <summary>
        /// The list offers the values of SituacaoInventarioWMS and starts on EmAberto. The chosen
        /// value is compared as an int (tfInt) against tp_situacao.
        /// </summary>
        public BaseConsultaFiltroLista Situacao = new BaseConsultaFiltroLista()
        {
            Titulo = "Situação", Padrao = true, Obrigatorio = true,
            ValorPadrao = SituacaoInventarioWMS.EmAberto,
            Fields = new List<IBaseConsultaFields>() {
                new BaseConsultaFields() { Field = BaseDadosWMS.Campo_tp_situacao, Type = TypeField.tfInt }
            },
            EnumType = typeof(SituacaoInventarioWMS)
        };

        /// <summary>
        /// Both dates start null, so no range is preset. The field names dh_inc with no alias or
        /// type.
        /// </summary>
        public BaseConsultaFiltroPeriodo Periodo = new BaseConsultaFiltroPeriodo()
        {
            Titulo = "Período", Padrao = true,
            DtInicial = null,
            DtFinal = null,
            Fields = new List<IBaseConsultaFields>() {
                new BaseConsultaFields() { Field = "dh_inc" }
            }
        };
    }
}
