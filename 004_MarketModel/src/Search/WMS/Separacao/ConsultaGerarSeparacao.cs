/*
 * Lists requests still waiting to become picking orders and, for one of them, the products it asks
 * for. ConsultaGerarSeparacao supplies the filters and a newest-first sort. Those filters are a
 * required origin store and a search over code or destination name. Its rows are described by
 * ConsultaGerarSeparacaoRetorno, mapped to wms.vw_pendente_gerar_separacao, and can be ticked
 * through Selecionado. ConsultaGerarSeparacaoItem then takes a cd_registro, the same column a row
 * exposes as Codigo, and returns one line per product with the requested quantity summed and the
 * default barcode attached.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Model.Business.Entity.WMS.Recebimento.Enderecamento;
using Market.Model.Entity;
using Market.Model.Entity.WMS.Separacao;
using Market.Model.Lookup.Cadastro.Loja;
using Market.Model.Lookup.WMS.Cadastro;
using Market.Model.Search.WMS.Base;
using Market.Model.Search.WMS.Cadastro;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Market.Model.Search.WMS.Separacao
{
    public class ConsultaGerarSeparacaoItem : BaseConsultaObj<ConsultaGerarSeparacaoItemRetorno>
    {
        /// <summary>
        /// Must be set before GetSQL runs. It is written into the SQL as a number, so at its
        /// default of zero the query matches only rows whose cd_registro is 0.
        /// </summary>
        public int CdRegistro { get; set; }

        /// <summary>
        /// Groups the pending lines by product so that a product asked for on several lines shows
        /// once: lines of 4 and 6 units give one row with qt_unitario 10. The inner join drops
        /// products absent from wms.vw_produto_wms. The barcode function runs once per grouped
        /// product rather than once per line.
        /// </summary>
        public override string GetSQL()
        {
            return 
                @"select *, produto.fn_get_codbarra_padrao( x.nr_produto ) as cd_barra
                     from (
                            select i.nr_produto,
                                   sum(i.qt_solicitacao) as qt_unitario
                            from wms.vw_pendente_gerar_separacao_item i
                            where i.cd_registro = " + CdRegistro + @"
                            group by 1
                          ) x
                          inner join wms.vw_produto_wms p on (p.nr_produto = x.nr_produto)
                     order by p.nm_produto";
        }

        public override string GetDescricaoConteudo()
        {
            return "Itens com separação pendente";
        }

    }

    public class ConsultaGerarSeparacaoItemRetorno : ConsultaBaseProdutoRetorno
    { 
    
    }


    public class ConsultaGerarSeparacao : BaseConsultaObj<ConsultaGerarSeparacaoRetorno>
    {
       

        /// <summary>
        /// Required filter on nr_loja_origem, with LookupNrLoja supplying the stores to choose
        /// from.
        /// </summary>
        public BaseConsultaFiltroLookup LojaOrigem = new BaseConsultaFiltroLookup()
        {
            Titulo = "Lj.Origem", 
            Padrao = true,
            Obrigatorio = true,
            Fields= new List<IBaseConsultaFields>()
            {
                new BaseConsultaFields()
                {
                    Field = "nr_loja_origem",
                    Type = TypeField.tfInt
                }
            },
            Lookup = new LookupNrLoja()
        };

        /// <summary>
        /// Offers cd_registro, compared as an integer, and nm_destino, compared as text, as the
        /// columns the search value can match.
        /// </summary>
        public BaseConsultaFiltroPesquisa Pesquisa = new BaseConsultaFiltroPesquisa()
        {
            Titulo = "Pesquisa",
            Padrao = true,
            Fields = new List<IBaseConsultaFields>()
            {
                new BaseConsultaFields()
                {
                     Field = "cd_registro",
                     Type = TypeField.tfInt
                },
                new BaseConsultaFields()
                {
                    Field = "nm_destino",
                    Type = TypeField.tfString
                }
            }
        };

        /// <summary>
        /// Newest pending entries come first, by their inclusion time dh_inc.
        /// </summary>
        protected override string[] getOrderByDefault()
        {
            return new string[] { "dh_inc desc" };
        }
    }

    [Table("wms", "vw_pendente_gerar_separacao", "Pendentes para a separação", true)]
    public class ConsultaGerarSeparacaoRetorno : BaseDado, IRetornoSelecionavel
    {
        /// <summary>
        /// The only property here without a Field mapping, so no column fills it. It is a plain
        /// flag for the row selection that IRetornoSelecionavel marks.
        /// </summary>
        [FieldView(DisplayText = "Selecionar")]
        public bool Selecionado { get; set; }


        /// <summary>
        /// cd_separacao_solicitada, tp_origem and cd_registro are all flagged IsPK, so together
        /// they form the row key, and any one of them may repeat across pending rows.
        /// </summary>
        [Field(Name = "cd_separacao_solicitada", IsPK = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Cd.Solicitação")]
        public int Solicitacao { get; set; }
       
        [Field(Name = "tp_origem", IsPK = true, NotNull = true, Domain = typeof(DmSmallInt))]
        [FieldView( DisplayText = "Origem")]
        public TipoOrigemSeparacao Origem { get; set; }

        [Field(Name = "cd_registro", IsPK = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Código")]
        public int Codigo { get; set; }


        [Field(Name = "cd_base_destino", Domain = typeof(DmCodigo))]
        public int CdBaseDestino { get; set; }

        [Field(Name = "cd_destino", Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Destino")]
        public int Destino { get; set; }

        [Field(Name = "nm_destino", Domain = typeof(DmNome))]
        [FieldView(DisplayText = "Nm.Destino")]
        public string NmDestino { get; set; }

        [Field(Name = "cd_usuario_gravacao", Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Usuário")]
        public int CdUsuario { get; set; }

        [Field(Name = "nm_usuario_gravacao", Domain = typeof(DmNome))]
        [FieldView(DisplayText = "Nm.Usuário")]
        public string NmUsuario { get; set; }

        [Field(Name = "dh_inc", Domain = typeof(DmDataHora))]
        [FieldView(DisplayText = "Dh.Inclusão")]
        public DateTime DhInclusao { get; set; }
    }
}
