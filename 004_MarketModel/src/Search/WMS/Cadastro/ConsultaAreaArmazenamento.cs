/*
 * Builds the storage-area search over wms.tb_area_armazenamento. GetSQL uses one source of
 * conditions: when CdDeposito and CdProdutoDeposito are both set, the areas linked to that product
 * in that depot; otherwise, when CdCelula is set, the areas linked to that cell; otherwise the
 * declared Pesquisa, Deposito and Setor filters through GetFiltroCompletoWhere. The three
 * properties therefore take precedence over the filters and must be set before GetSQL is called.
 */
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Lookup.WMS.Cadastro;
using System;
using System.Collections.Generic;

namespace Market.Model.Search.WMS.Cadastro
{
    public class ConsultaAreaArmazenamento : BaseConsultaObj<AreaArmazenamento>
    {
        /// <summary>
        /// Zero or less means unset. It only takes effect when CdProdutoDeposito is also above
        /// zero.
        /// </summary>
        public Int32 CdDeposito { get; set; }
        public Int32 CdProdutoDeposito { get; set; }
        /// <summary>
        /// Used only when the depot and product pair is not fully set. For example, 42 yields the
        /// areas that have a tb_celula_area_armazenamento row with cd_posicao_deposito = 42.
        /// </summary>
        public long CdCelula { get; set; }

        public BaseConsultaFiltroPesquisa Pesquisa = new BaseConsultaFiltroPesquisa()
        {
            Titulo = "Pesquisa",
            Padrao = true,
            Fields = new List<IBaseConsultaFields>() { 
                new BaseConsultaFields(){Field="cd_area_armazenamento",Type=TypeField.tfInt},
                new BaseConsultaFields(){Field="nm_area_armazenamento",Type=TypeField.tfString}
            }
        };

        public BaseConsultaFiltroLookup Deposito = new BaseConsultaFiltroLookup()
        {
            Titulo = "Depósito",
            Padrao = true,
            Fields = new List<IBaseConsultaFields>() {
                new BaseConsultaFields(){Field="cd_deposito",Type=TypeField.tfInt}
            },
            Lookup = new LookupDeposito()
        };

        public BaseConsultaFiltroLookup Setor = new BaseConsultaFiltroLookup()
        {
            Titulo = "Setor",
            Padrao = false,
            Fields = new List<IBaseConsultaFields>() {
                new BaseConsultaFields(){Field="cd_setor",Type=TypeField.tfInt}
            },
            Lookup = new LookupSetor()
        };

        public override string GetSQL()
        {
            String Sql = "select * from wms.tb_area_armazenamento a ";

            String Where = "";
            // Depot and product must both be positive. With only one of them set, this branch is
            // skipped and CdCelula or the filters decide instead.
            if (CdDeposito > 0 && CdProdutoDeposito > 0)
            {
                Where = " where ( cd_area_armazenamento in ( select x.cd_area_armazenamento from wms.tb_produto_area_armazenamento x \r\n" +
                                                                     "                                                                     where x.cd_deposito = " + CdDeposito + " and \r\n" +
                                                                           "                                                                           x.nr_produto = " + CdProdutoDeposito + " ) )";
            }
            else if (CdCelula > 0)
            {
                Where = " where ( cd_area_armazenamento in ( select x.cd_area_armazenamento from wms.tb_celula_area_armazenamento x \r\n" +
                                                                     "                                                                     where x.cd_posicao_deposito = " + CdCelula + " ) )";
            }
            else
            {
                // No " where " is added in this branch, so the text returned by
                // GetFiltroCompletoWhere is appended exactly as it comes back.
                Where = GetFiltroCompletoWhere();
            }            

            // The name ordering applies to all three branches.
            Sql = Sql + Where + " order by nm_area_armazenamento";

            return Sql;
        }
    }
}
