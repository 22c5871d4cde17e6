/*
 * Lists every depot position together with its depot and, where they exist, its box, pallet and
 * cell details, for a generic search whose columns come from a dictionary. GetSQL wraps a
 * left-joined select in a derived table aliased x. The filters therefore name x.cd_barra,
 * x.cd_posicao_deposito and x.cd_deposito, and the computed barcode can be filtered like a column.
 * CarregarDicionario registers the entity types behind the joined columns, plus the computed
 * cd_barra, which belongs to no entity.
 */
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Lookup.WMS.Cadastro;
using System;
using System.Collections.Generic;

namespace Market.Model.Search.WMS.Cadastro
{
    public class ConsultaPosicaoDeposito : BaseConsulta
    {
        public ConsultaPosicaoDeposito()
            : base()
        {
        }

        public override string GetDescricaoConteudo()
        {
            return "Posições no depósito";
        }

        /// <summary>
        /// Filters on the computed barcode, which exists only inside the derived table x.
        /// </summary>
        public BaseConsultaFiltroPesquisa CodBarra = new BaseConsultaFiltroPesquisa()
        {
            Titulo = "Cód.Barra",
            Padrao = true,
            Fields = new List<IBaseConsultaFields>() { 
                new BaseConsultaFields(){Field="x.cd_barra",Type=TypeField.tfString}
            }
        };

        public BaseConsultaFiltroPesquisa Codigo = new BaseConsultaFiltroPesquisa()
        {
            Titulo = "Código",
            Padrao = true,
            Fields = new List<IBaseConsultaFields>() { 
                new BaseConsultaFields(){Field="x.cd_posicao_deposito",Type=TypeField.tfInt}
            }
        };

        public BaseConsultaFiltroLookup Deposito = new BaseConsultaFiltroLookup()
        {
            Titulo = "Deposito",
            Padrao = false,
            Fields = new List<IBaseConsultaFields>() {
                new BaseConsultaFields(){Field="x.cd_deposito",Type=TypeField.tfInt}
            },
            Lookup = new LookupDeposito()
        };

        /// <summary>
        /// Left joins keep positions that are not a box, pallet or cell, with those columns left
        /// null. cd_barra is the code followed by the check digit as text, so 5120 and 7 give
        /// "51207". The type and situation columns come from ObjConsulta.GetSQLCaseEnum on alias p.
        /// cd_usuario_deposito takes the box value and falls back to the pallet value through
        /// coalesce.
        /// </summary>
        public override string GetSQL()
        {
            //Select
            String Sql = "select * from (SELECT \r\n" +
                              "                              p.cd_posicao_deposito,\r\n" +
                              "                              (cast( p.cd_posicao_deposito as public.dm_varchar14 ) || CAST( p.nr_digito_verificador as public.dm_varchar4)) as cd_barra," + ObjConsulta.GetSQLCaseEnum(typeof(TipoPosicaoDeposito), "tp_posicao_deposito", "p", true) + "," + ObjConsulta.GetSQLCaseEnum(typeof(SituacaoPosicaoDeposito), "tp_situacao", "p", true) + ",                              \r\n" +
                              "                              p.cd_deposito,\r\n" +
                              "                              d.nm_deposito,\r\n" +
                              "                              d.nr_loja,\r\n" +                              
                              "                              p.cd_posicao_deposito_superior,\r\n" +
                              "                              p.is_cheio,\r\n" +
                              "                              p.nr_digito_verificador,  \r\n" +
                              "                              coalesce( c.cd_usuario_deposito, a.cd_usuario_deposito ) as cd_usuario_deposito,  \r\n" +

                              //Celula
                              "                              e.cd_setor ,\r\n" +
                              "                              s.nm_setor,\r\n" +
                              "                              e.nr_rua ,\r\n" +
                              "                              e.tp_lado ,\r\n" +
                              "                              e.nr_nivel ,\r\n" +
                              "                              e.nr_coluna ,\r\n" +
                              "                              e.cd_tipo_armazenamento  ,\r\n" +
                              "                              t.ds_tipo_armazenamento\r\n" +
                            //From
                            "                            FROM wms.tb_posicao_deposito p\r\n" +
                            "                            left join wms.tb_deposito d on (d.cd_deposito = p.cd_deposito)\r\n" +
                            "                            left join wms.tb_caixa c on (c.cd_posicao_deposito = p.cd_posicao_deposito )\r\n" +
                            "                            left join wms.tb_palete a on (a.cd_posicao_deposito = p.cd_posicao_deposito )\r\n" +
                            "                            left join wms.tb_celula e on (e.cd_posicao_deposito = p.cd_posicao_deposito )\r\n" +
                            "                            left join wms.tb_setor s on (s.cd_setor = e.cd_setor)\r\n"+
                            "                            left join wms.tb_tipo_armazenamento t on (t.cd_tipo_armazenamento = e.cd_tipo_armazenamento) ) x ";

                            // Conditions are applied outside the derived table, on alias x, which
                            // is why every filter field here carries the x. prefix.
                            String Where = this.GetFiltroCompleto();
                            if (!Where.Equals(String.Empty))
                            {
                                Sql = Sql + " where " + Where;
                            }
                            return Sql;
        }

        /// <summary>
        /// Each type added here describes the columns taken from its table. cd_barra is computed in
        /// GetSQL, so it gets its own ColumnInfo as a varchar titled "Cód.Barra".
        /// </summary>
        public override void CarregarDicionario()
        {
            //Carrega o dicionário
            Dicionario.Add(typeof(PosicaoDeposito));
            Dicionario.Add(typeof(Deposito));
            Dicionario.Add(typeof(Caixa));
            Dicionario.Add(typeof(Palete));
            Dicionario.Add(typeof(Celula));
            Dicionario.Add(typeof(Setor));
            Dicionario.Add(typeof(TipoArmazenamento));            

            Dicionario.Add(new ColumnInfo("cd_barra", "Cód.Barra", "", DataType.Varchar));            
        }
    }
}
