/*
 * Lists the ERP movements from wms.vw_mvto_erp that have no invoice issue date yet, newest first
 * by dh_inc, limited by the required store filter.
 */
using Market.Lib.Functions;
using Market.Model.Entity.WMS.Processo.MovimentoERP;
using Market.Model.Lookup.Cadastro.Loja;
using System;
using System.Collections.Generic;

namespace Market.Model.Search.WMS.Processo
{
    public class ConsultaMvtoERPPendente : BaseConsultaObj<MvtoERP>
    {
        public BaseConsultaFiltroLookup Loja = new BaseConsultaFiltroLookup()
        {
            Titulo = "Loja",
            Obrigatorio = true,
            Padrao = true,
            Fields = new List<IBaseConsultaFields>() {
                new BaseConsultaFields(){Field="nr_loja",Type=TypeField.tfInt}
            },
            Lookup = new LookupNrLoja()
        };

        public override string GetSQL()
        {
            // The text from GetFiltroCompleto is placed directly after the fixed " and ", between
            // the invoice-date test and the ordering.
            return "select * from wms.vw_mvto_erp where dt_emissao_nota_fiscal is null and " + this.GetFiltroCompleto() + " order by dh_inc desc ";
        }
    }
}
