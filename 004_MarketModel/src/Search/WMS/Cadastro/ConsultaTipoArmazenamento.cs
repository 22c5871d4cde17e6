/*
 * Searches storage types, optionally limited to those linked to one deposit. GetSQL reads
 * wms.tb_tipo_armazenamento, then either restricts by the deposit link table or applies the normal
 * filter WHERE, and sorts by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Lookup.WMS.Cadastro;

namespace Market.Model.Search.WMS.Cadastro
{
    /// <summary>
    /// Consulta do tipo de armazenamento.
    /// </summary>
    public class ConsultaTipoArmazenamento : BaseConsultaObj<TipoArmazenamento>
    {
        /// <summary>
        /// It has no Fields list, so it acts only through GetSQL, which inserts the lookup's
        /// ToString text as the deposit code.
        /// </summary>
        public BaseConsultaFiltroLookup Deposito = new BaseConsultaFiltroLookup
        {
            Titulo = "Depósito",
            Lookup = new LookupDeposito()
        };
        public BaseConsultaFiltroPesquisa Pesquisa = new BaseConsultaFiltroPesquisa
        {
            Titulo = "Pesquisa",
            Padrao = true,
            Fields = new List<IBaseConsultaFields> 
            { 
                new BaseConsultaFields
                {
                    Field = "cd_tipo_armazenamento",
                    Type = TypeField.tfInt
                },        
                new BaseConsultaFields
                {
                    Field = "nm_tipo_armazenamento",
                    Type = TypeField.tfString
                } 
            }
        };

        public override string GetSQL()
        {
            // When the lookup text is non-empty, the link-table IN clause replaces
            // GetFiltroCompletoWhere entirely, so Pesquisa is not applied in that case. For
            // example, deposit 3 gives "where cd_tipo_armazenamento in (select ... where
            // x.cd_deposito = 3)".
            return @"select * from wms.tb_tipo_armazenamento" +
                   (Deposito.Lookup.ToString() != "" ? 
                    @" where cd_tipo_armazenamento in ( SELECT x.cd_tipo_armazenamento
                                                               FROM wms.tb_deposito_tipo_armazenamento x
                                                               where x.cd_deposito = " + Deposito.Lookup.ToString() + " )" : GetFiltroCompletoWhere()) + 
                   @" order by nm_tipo_armazenamento";
        }
    }
}
