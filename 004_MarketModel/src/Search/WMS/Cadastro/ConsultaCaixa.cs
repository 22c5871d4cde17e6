/*
 * Declares the filters for searching boxes (Caixa): a barcode or code search, a required depot,
 * and an optional situation list that starts at Depositado. There is no GetSQL override here, so
 * the query comes from the BaseConsultaObj<Caixa> base.
 */
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Lookup.WMS.Cadastro;
using System.Collections.Generic;

namespace Market.Model.Search.WMS.Cadastro
{
    public class ConsultaCaixa : BaseConsultaObj<Caixa>
    {
        /// <summary>
        /// The first field rebuilds the barcode text as the position code followed by its check
        /// digit. For example, position 1234 with digit 5 is compared as "12345". The second field
        /// matches the bare numeric code.
        /// </summary>
        public BaseConsultaFiltroPesquisa Pesquisa = new BaseConsultaFiltroPesquisa()
        {
            Titulo = "Cód.Barra",
            Padrao = true,
            Fields = new List<IBaseConsultaFields>() { 
                new BaseConsultaFields(){Field="cast(  cast(  cd_posicao_deposito as public.dm_varchar15) ||  cast( nr_digito_verificador as public.dm_varchar1) as public.dm_varchar15)",Type=TypeField.tfString},
                new BaseConsultaFields(){Field="cd_posicao_deposito",Type=TypeField.tfInt}
            }
        };

        /// <summary>
        /// Obrigatorio is set, so the depot filter is flagged as required.
        /// </summary>
        public BaseConsultaFiltroLookup Deposito = new BaseConsultaFiltroLookup()
        {
            Titulo = "Depósito",
            Padrao = true,
            Obrigatorio = true,
            Fields = new List<IBaseConsultaFields>() {
                new BaseConsultaFields(){Field="cd_deposito",Type=TypeField.tfInt}
            },
            Lookup = new LookupDeposito()
        };

        public BaseConsultaFiltroLista Situacao = new BaseConsultaFiltroLista()
        {
            Titulo = "Situação",
            Padrao = false,
            Descricao = "Situação da caixa.",
            ValorPadrao = SituacaoPosicaoDeposito.Depositado,
            Fields = new List<IBaseConsultaFields>() { 
                new BaseConsultaFields(){Field="tp_situacao",Type=TypeField.tfInt}
            },
            EnumType = typeof(SituacaoPosicaoDeposito)
        };
    }
}
