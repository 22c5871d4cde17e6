using System;
using System.Collections.Generic;

using Market.Lib.Persistence.Database;
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence;

using Market.Model.Entity.Sistema;

namespace Market.Model.Entity.Sistema.Consulta
{
    /// <summary>
    /// Padrão consulta item.
    /// </summary>
    [Table( "sistema", "tb_padrao_consulta_item", "Padrões consulta item" )]
    public class PadraoConsultaItem : BaseDadoUsuarioDataHora
    {
        #region Enumeradores
        /// <summary>
        /// Tipo da ordenação.
        /// </summary>
        public enum TipoOrdem
        {
            /// <summary>
            /// These explicit values are what tp_ordem stores, with 0 meaning no ordering. Do not
            /// renumber them.
            /// </summary>
            Nenhum=0,
            Descendente = 1,
            Ascendente = 2
        }
        #endregion

        #region Variáveis locais
        /// <summary>
        /// Padrão de consulta o qual o item pertence.
        /// </summary>
        private PadraoConsulta padraoConsulta;
        /// <summary>
        /// Index do item.
        /// </summary>
        private int index;
        /// <summary>
        /// Coluna.
        /// </summary>
        private string coluna;
        /// <summary>
        /// Tipo de ordenação da coluna ao abrir a consulta.
        /// </summary>
        private TipoOrdem ordem;
        /// <summary>
        /// Largura da coluna.
        /// </summary>
        private int largura;
        /// <summary>
        /// Indice do grupo.
        /// </summary>
        private int indiceGrupo;
        /// <summary>
        /// Tipo do conteúdo da coluna.
        /// </summary>
        private ColumnInfo.TypeValueColumn tipoConteudoColuna;
        /// <summary>
        /// Tipo do total da coluna.
        /// </summary>
        private PadraoConsultaItemTotal.TipoTotal tipo = PadraoConsultaItemTotal.TipoTotal.Nenhum;
        /// <summary>
        /// Totais da coluna.
        /// </summary>
        private List<PadraoConsultaItemTotal> totais;
        #endregion


        /// <summary>
        /// Padrão de consulta o qual o item pertence.
        /// </summary>
        [Field(Name = "cd_padrao_consulta", Description = "Código do padrão de consulta", IsPK = true, Domain = typeof(DmInt))]
        public PadraoConsulta PadraoConsulta {
            // cd_padrao_consulta together with nr_indice is the key, allowing one item per column
            // position in a pattern.
            get { return this.padraoConsulta; }
            set { this.SetPropertyValue<PadraoConsulta>(ref this.padraoConsulta, value, "PadraoConsulta"); }
        }
        /// <summary>
        /// Index do item.
        /// </summary>
        [Field(Name = "nr_indice", Description = "Indice do item é o mesmo que o index das colunas. Onde cada coluna deve ficar na consulta.", IsPK = true, Domain = typeof(DmInt))]
        public int Index {
            // Index is the column's position in the query, as the field description states.
            get { return this.index; }
            set { this.SetPropertyValue<int>(ref this.index, value, "Index"); }
        }
        /// <summary>
        /// Coluna.
        /// </summary>
        [Field(Name = "nm_coluna", Description = "Nome da coluna", NotNull = true, Domain = typeof(DmVarchar100))]
        public string DataPropertyName {
            // The property name differs from its backing field and from the column nm_coluna. The
            // string passed to SetPropertyValue must match the property name.
            get { return this.coluna; }
            set { this.SetPropertyValue<string>(ref this.coluna, value, "DataPropertyName"); }
        }
        /// <summary>
        /// Tipo de ordenação da coluna ao abrir a consulta.
        /// </summary>
        [Field(Name = "tp_ordem", Description = "Tipo de ordenação", NotNull = true, Domain = typeof(DmInt))]
        public TipoOrdem Ordem {
            get { return this.ordem; }
            set { this.SetPropertyValue<TipoOrdem>(ref this.ordem, value, "Ordem"); }
        }
        /// <summary>
        /// Largura da coluna.
        /// </summary>
        [Field(Name = "nr_largura", Description = "Largura da coluna", NotNull = true, Domain = typeof(DmInt))]
        public int Largura {
            // The column width is NotNull, so it is 0 unless set.
            get { return this.largura; }
            set { this.SetPropertyValue<int>(ref this.largura, value, "Largura"); }
        }
        /// <summary>
        /// Indice do grupo.
        /// </summary>
        [Field(Name = "nr_indice_grupo", Description = "Indice do grupo", NotNull = true, Domain = typeof(DmInt))]
        public int IndiceGrupo {
            // IndiceGrupo is NotNull and defaults to 0.
            get { return this.indiceGrupo; }
            set { this.SetPropertyValue<int>(ref this.indiceGrupo, value, "IndiceGrupo"); }
        }
        /// <summary>
        /// Tipo do conteúdo da coluna.
        /// </summary>
        [Field(Name = "tp_conteudo_coluna", Description = "Tipo do conteúdo da coluna", NotNull = true, Domain = typeof(DmInt))]
        public ColumnInfo.TypeValueColumn TypeValueColumn {
            get { return this.tipoConteudoColuna; }
            set { this.SetPropertyValue<ColumnInfo.TypeValueColumn>(ref this.tipoConteudoColuna, value, "TypeValueColumn"); }
        }

        /// <summary>
        /// Tipo do total da coluna.
        /// </summary>
        [Field(Name = "tp_total_grupo", Description = "Tipo de total do grupo", NotNull = true, Domain = typeof(DmInt))]
        public PadraoConsultaItemTotal.TipoTotal TipoTotalGrupo {
            // The tipo field defaults to TipoTotal.Nenhum, which is stored as 0 in tp_total_grupo.
            get { return this.tipo; }
            set { this.SetPropertyValue<PadraoConsultaItemTotal.TipoTotal>(ref this.tipo, value, "TipoTotalGrupo"); }
        }

        #region Propriedades Details
        /// <summary>
        /// Tipos de totais da coluna.
        /// </summary>
        [FieldDetail]
        public List<PadraoConsultaItemTotal> Totais {
            // The totals are detail rows and stay null until assigned.
            get { return this.totais; }
            set { this.SetPropertyValue<List<PadraoConsultaItemTotal>>(ref this.totais, value, "Totais"); }
        }

        #endregion


    }
}
