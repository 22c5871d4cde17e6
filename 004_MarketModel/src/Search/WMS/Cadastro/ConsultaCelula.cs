/*
 * Searches warehouse cells in wms.tb_celula and returns them as selectable rows of
 * ConsultaCelulaRetorno. Most filters name cell columns directly and are combined by
 * GetFiltroCompleto. The storage-area filter names no column and is added by GetSQL as an exists
 * subquery on wms.tb_celula_area_armazenamento. The default order follows the physical layout:
 * street, side, column, then level.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Lookup.Contabilidade.Cadastro;
using Market.Model.Lookup.WMS.Cadastro;
using System;
using System.Collections.Generic;

namespace Market.Model.Search.WMS.Cadastro
{
    public class ConsultaCelula : BaseConsultaObj<ConsultaCelulaRetorno>
    {
        /// <summary>
        /// Matches either the numeric position code or the barcode text formed by the code followed
        /// by its check digit. For example, code 870 with digit 3 gives "8703".
        /// </summary>
        public BaseConsultaFiltroPesquisa Pesquisa = new BaseConsultaFiltroPesquisa()
        {
            Titulo = "Pesquisa",
            Padrao = true,
            Fields = new List<IBaseConsultaFields>() { 
                new BaseConsultaFields(){Field="cd_posicao_deposito",Type=TypeField.tfInt},
                new BaseConsultaFields(){Field="(cast(cd_posicao_deposito  as public.dm_varchar14) ||  cast( nr_digito_verificador  as public.dm_varchar1)   )",Type=TypeField.tfString}
            }
        };

        public BaseConsultaFiltroLookup Deposito = new BaseConsultaFiltroLookup()
        {
            Titulo = "Deposito",
            Padrao = true,
            Obrigatorio = true,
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

        /// <summary>
        /// Fields is null, so this filter names no column of tb_celula. GetSQL reads its ValorInt
        /// and applies it through the link table instead.
        /// </summary>
        public BaseConsultaFiltroLookup AreaArmazenamento = new BaseConsultaFiltroLookup()
        {
            Titulo = "Área amzto",
            TituloCompleto = "Área de armazenamento",
            Padrao = true,
            Fields = null,
            Lookup = new LookupAreaArmazenamento()
        };

        public BaseConsultaFiltroLista Classificacao = new BaseConsultaFiltroLista()
        {
            Titulo = "Class.Giro",
            Padrao = false,
            Descricao = "Classificação no giro do estoque dos produtos que preferencialmente devem ser armazenados na célula.",
            ValorPadrao = ClassificacaoGiroEstoque.GiroAlto,
            Fields = new List<IBaseConsultaFields>() { 
                new BaseConsultaFields(){Field="tp_classificacao_giro",Type=TypeField.tfInt}
            },
            EnumType = typeof(ClassificacaoGiroEstoque)
        };

        /// <summary>
        /// Street accepts 0 to 999, while Nivel and Coluna below accept 0 to 99. All three start at
        /// 0.
        /// </summary>
        public BaseConsultaFiltroNumero Rua = new BaseConsultaFiltroNumero()
        {
            Titulo = "Rua",
            Padrao = false,
            ValorMaximo = 999,
            ValorMinimo = 0,
            ValorPadrao = 0,
            Fields = new List<IBaseConsultaFields>(){
                new BaseConsultaFields(){Field = "nr_rua",Type=TypeField.tfInt}
            }
        };

        /// <summary>
        /// Side maps to a text column (tfString), unlike Classificacao, whose enum maps to an
        /// integer column.
        /// </summary>
        public BaseConsultaFiltroLista Lado = new BaseConsultaFiltroLista()
        {
            Titulo = "Lado",
            Padrao = false,
            ValorPadrao = LadoRuaDeposito.Direito,
            Fields = new List<IBaseConsultaFields>() { 
                new BaseConsultaFields(){Field="tp_lado",Type=TypeField.tfString}
            },
            EnumType = typeof(LadoRuaDeposito)
        };

        public BaseConsultaFiltroNumero Nivel = new BaseConsultaFiltroNumero()
        {
            Titulo = "Nível",
            Padrao = false,
            ValorMaximo = 99,
            ValorMinimo = 0,
            ValorPadrao = 0,
            Fields = new List<IBaseConsultaFields>(){
                new BaseConsultaFields(){Field = "nr_nivel",Type=TypeField.tfInt}
            }
        };

        public BaseConsultaFiltroNumero Coluna = new BaseConsultaFiltroNumero()
        {
            Titulo = "Coluna",
            Padrao = false,
            ValorMaximo = 99,
            ValorMinimo = 0,
            ValorPadrao = 0,
            Fields = new List<IBaseConsultaFields>(){
                new BaseConsultaFields(){Field = "nr_coluna",Type=TypeField.tfInt}
            }
        };

        public BaseConsultaFiltroLookup TipoArmazenamento = new BaseConsultaFiltroLookup()
        {
            Titulo = "Tipo Armazto",
            Padrao = false,
            Fields = new List<IBaseConsultaFields>() {
                new BaseConsultaFields(){Field="cd_tipo_armazenamento",Type=TypeField.tfInt}
            },
            Lookup = new LookupTipoArmazenamento()
        };

        /// <summary>
        /// Check filter on the is_cheia flag. Its field sets no Type.
        /// </summary>
        public BaseConsultaFiltroCheck Cheia = new BaseConsultaFiltroCheck()
        {
            Titulo = "Tot.Ocupada",
            Padrao = false,
            Descricao = "Consultar todas as células que estão totalmente ocupadas.",
            Fields = new List<IBaseConsultaFields>(){
                new BaseConsultaFields(){Field = "is_cheia"}
            }
        };

        public override string GetSQL()
        {
            String Sql = "select * from wms.tb_celula c ";
            // GetFiltroCompleto yields the bare condition without the where keyword. The keyword
            // is added further down, after the area clause has been joined.
            String Where = GetFiltroCompleto();
            // A value of zero or less means no area was chosen.
            if (AreaArmazenamento.ValorInt > 0)
            {
                // " and " is joined only when other filters already produced text, so the
                // condition never begins with a dangling "and".
                if (!Where.Equals(String.Empty))
                {
                    Where += " and ";
                }

                // exists keeps each cell at most once, however many link rows match. For example,
                // area 7 keeps the cells that have a link row with cd_area_armazenamento = 7.
                Where += "exists( SELECT 1\r\n" +
                        "                            FROM wms.tb_celula_area_armazenamento x\r\n" +
                        "                            where x.cd_posicao_deposito = c.cd_posicao_deposito and\r\n                                  x.cd_area_armazenamento = " + AreaArmazenamento.ValorInt +
                                            "\r\n                            limit 1 )";
            }
            // With no condition at all, every row of tb_celula is returned.
            if (!Where.Equals(String.Empty))
            {
                Sql = Sql + " where " + Where;
            }
            return Sql;
        }

        /// <summary>
        /// Default ordering supplied to the base: street, side, column, then level.
        /// </summary>
        protected override string[] getOrderByDefault()
        {
            return new string[] { "nr_rua", "tp_lado", "nr_coluna", "nr_nivel" };
        }
    }

    /// <summary>
    /// Result row for the cell search: every Celula property plus a Selecionado flag shown as
    /// "Selecionar", which satisfies IRetornoSelecionavel so rows can be ticked.
    /// </summary>
    public class ConsultaCelulaRetorno : Celula, IRetornoSelecionavel
    {
        [FieldView(DisplayText = "Selecionar")]
        public Boolean Selecionado { get; set; }
    }
}
