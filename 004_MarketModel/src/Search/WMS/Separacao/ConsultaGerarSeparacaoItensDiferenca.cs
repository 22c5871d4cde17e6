/*
 * Lists the products whose requested quantity for pending separation exceeds the balance in the
 * origin store's depots. GetSQL builds the aggregate as a derived table aliased xx, and
 * GetFiltroCompletoWhere applies the filters on the outer select. The Pesquisa filter's fields
 * point at xx. Result rows map into ConsultaGerarSeparacaoItensDiferencaRetorno by column name
 * through the Field attributes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Market.Model.Entity;
using Market.Lib.Persistence.Database.Map;
namespace Market.Model.Search.WMS.Separacao
{
    public class ConsultaGerarSeparacaoItensDiferenca : BaseConsultaObj<ConsultaGerarSeparacaoItensDiferencaRetorno>
    {
        /// <summary>
        /// Codes of the requested separations to restrict the query to. Null means no restriction,
        /// while a non-null empty list is rejected.
        /// </summary>
        public List<int> Solicitacoes { get; set; }

        /// <summary>
        /// Numeric text matches xx.nr_produto exactly, and any non-blank text also matches
        /// xx.nm_produto by prefix. The table name xx is the alias given to the derived table in
        /// GetSQL.
        /// </summary>
        public BaseConsultaFiltroPesquisa Pesquisa = new BaseConsultaFiltroPesquisa()
        {
            Titulo = "Pesquisa",
            Padrao = true,
            Fields = new List<IBaseConsultaFields>{ new BaseConsultaFields() {Table="xx", Field="nr_produto", Type = TypeField.tfInt},
                                                              new BaseConsultaFields() {Table="xx", Field="nm_produto", Type = TypeField.tfString}}
        };
        /// <summary>
        /// The aggregate is wrapped in an outer select so that the filters and the ordering can
        /// refer to computed columns such as nm_produto. That column exists only after
        /// produto.fn_get_nm_produto runs in the inner select.
        /// </summary>
        public override string GetSQL()
        {
            string strSolicitacoes = string.Empty;
            if (Solicitacoes != null)
            {
                foreach (int s in Solicitacoes)
                {
                    // Each code is wrapped in a cast to public.dm_codigo. For example, [5, 7]
                    // builds "cast (5 as public.dm_codigo),cast (7 as public.dm_codigo)," before
                    // the trailing comma is removed.
                    strSolicitacoes += "cast (" + s +" as public.dm_codigo)," ;
                }


                // Removes the trailing comma that the loop leaves after the last code.
                if (strSolicitacoes.Length > 0)
                    strSolicitacoes = strSolicitacoes.Substring(0, strSolicitacoes.Length - 1);

                // This is reached only when Solicitacoes is non-null but empty, since any code
                // leaves text behind. Without the exception, the IN restriction would be omitted
                // and every pending request would be listed.
                if (strSolicitacoes == string.Empty)
                    throw new Market.Model.Business.BusinessException("Nenhum registro de origem informado.");
            }

            // Balance is summed from depots of the origin store, skipping frozen cells, and a
            // missing balance becomes 0. The requested quantity is summed per product and origin
            // store over the pending lines. Only rows with qt_solicitacao > qt_saldo are kept, so
            // qt_diferenca is always negative. For example, a request of 10 against a balance of 4
            // gives -6.
            return "select * from ( select w.nr_produto,\r\n                                                   produto.fn_get_codbarra_padrao(w.nr_produto ) as cd_barras, \r\n                                                   produto.fn_get_nm_produto(w.nr_produto) as nm_produto,\r\n                                                   w.qt_solicitacao,\r\n                                                   w.qt_saldo,\r\n                                                   (w.qt_saldo - w.qt_solicitacao) as qt_diferenca\r\n                                            from (\r\n                                                   select i.nr_produto,\r\n                                                          sum(i.qt_solicitacao) as qt_solicitacao,\r\n                                                          coalesce((\r\n                                                                     select sum(s.qt_unitario)\r\n                                                                     from wms.vw_saldo_deposito s\r\n                                                                          inner join wms.tb_celula c on (c.cd_posicao_deposito = wms.fn_get_cd_celula_posicao_deposito(s.cd_posicao_deposito))\r\n                                                                     where s.cd_deposito in (\r\n                                                                                              select x.cd_deposito\r\n                                                                                              from wms.tb_deposito x\r\n                                                                                              where x.nr_loja = i.nr_loja_origem\r\n                                                                           ) and\r\n                                                                           not c.is_congelada and\r\n                                                                           s.nr_produto = i.nr_produto\r\n                                                          ), 0) as qt_saldo\r\n                                                   from wms.vw_pendente_gerar_separacao_item i\r\n                                                   where i.qt_solicitacao > 0 \r\n                                                      " + (strSolicitacoes != string.Empty ? "  and i.cd_separacao_solicitada in (" + strSolicitacoes + ")" : "") + "\r\n                                                   group by i.nr_produto, i.nr_loja_origem\r\n                                                 ) w\r\n                                            where w.qt_solicitacao > w.qt_saldo ) xx " + GetFiltroCompletoWhere() + " order by xx.nm_produto";

 
        }

        public override string GetDescricaoConteudo()
        {
            return "Itens solicitados sem saldo no depósito.";
        }
    }

    /// <summary>
    /// Row type filled from the query's columns using the names in each Field attribute; FieldView
    /// supplies the column headings. QtDiferenca is computed in SQL as qt_saldo minus
    /// qt_solicitacao.
    /// </summary>
    public class ConsultaGerarSeparacaoItensDiferencaRetorno : Market.Model.Entity.BaseDado
    {

        /// <summary>
        /// nr_produto is also the column that the Pesquisa filter compares numerically.
        /// </summary>
        [Field(Name = "nr_produto", Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Produto")]
        public int Produto { get; set; }

        [Field(Name = "cd_barras", Domain = typeof(DmVarchar15))]
        [FieldView(DisplayText = "Cd.Barras")]
        public string CdBarras { get; set; }

        [Field(Name = "nm_produto", Domain = typeof(DmNome))]
        [FieldView(DisplayText = "Nm.Produto")]
        public string NmProduto { get; set; }

        [Field(Name = "qt_solicitacao", Domain = typeof(DmQtd))]
        [FieldView(DisplayText = "Qt.Solicitação")]
        public decimal QtSolicitacao { get; set; }

        [Field(Name = "qt_saldo", Domain = typeof(DmQtd))]
        [FieldView(DisplayText = "Qt.Saldo WMS")]
        public decimal QtSaldoWMS { get; set; }

        [Field(Name = "qt_diferenca", Domain = typeof(DmQtd))]
        [FieldView(DisplayText = "Qt.Diferença")]
        public decimal QtDiferenca { get; set; }
    }
}
