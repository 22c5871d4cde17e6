/*
 * Setor search with two default filters: Pesquisa matching cd_setor or nm_setor, and a Deposito
 * lookup on cd_deposito. This class builds no SQL, so the query comes from BaseConsultaObj<Setor>.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Lookup.WMS.Cadastro;

namespace Market.Model.Search.WMS.Cadastro
{
    /// <summary>
    /// Consulta de setores.
    /// </summary>
    public class ConsultaSetor : BaseConsultaObj<Setor>
    {
        /// <summary>
        /// A single search box covering both the numeric code and the name, with no table prefix on
        /// either field.
        /// </summary>
        public BaseConsultaFiltroPesquisa Pesquisa = new BaseConsultaFiltroPesquisa
        {
            Titulo = "Pesquisa",
            Padrao = true,
            Fields = new List<IBaseConsultaFields> 
            { 
                new BaseConsultaFields
                {
                    Field = "cd_setor",
                    Type = TypeField.tfInt
                },        
                new BaseConsultaFields
                {
                    Field = "nm_setor",
                    Type = TypeField.tfString
                } 
            }
        };
        /// <summary>
        /// Shown by default, this lets results be limited to one deposit's sectors, picked through
        /// LookupDeposito.
        /// </summary>
        public BaseConsultaFiltroLookup Deposito = new BaseConsultaFiltroLookup
        {
            Titulo = "Depósito",
            Padrao = true,
            Fields = new List<IBaseConsultaFields> 
            { 
                new BaseConsultaFields
                {
                    Field = "cd_deposito",
                    Type = TypeField.tfInt
                } 
            },
            Lookup = new LookupDeposito()
        };
    }
}
