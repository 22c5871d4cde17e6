using System;

using Market.Lib.Persistence.Database;
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence;

namespace Market.Model.Entity.Sistema.Consulta
{
    /// <summary>
    /// Padrão consulta item total.
    /// </summary>
    [Table( "sistema", "tb_padrao_consulta_item_total", "Padrões consulta item total" )]
    public class PadraoConsultaItemTotal : BaseDadoUsuarioDataHora
    {

        #region Enumeradores
        /// <summary>
        /// The values are stored as ints in tp_total and tp_total_grupo. Nenhum = 0 is the default,
        /// so do not renumber the members.
        /// </summary>
        public enum TipoTotal
        {
            Nenhum=0,
            Soma=1,
            Maximo=2,
            Minimo=3,
            Media=4,
            Contagem = 5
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
        /// Tipo do total da coluna.
        /// </summary>
        private TipoTotal tipo;
        #endregion

        #region Construtores
        /// <summary>
        /// Construtor padrão.
        /// </summary>
        public PadraoConsultaItemTotal()
        {
        }
        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="padraoConsulta">Padrão de consulta.</param>
        /// <param name="index">Index do item.</param>
        /// <param name="tipo">Tipo do total.</param>
        public PadraoConsultaItemTotal(PadraoConsulta padraoConsulta, int index, TipoTotal tipo)
        {
            // These assignments go through the properties, so SetPropertyValue runs during
            // construction.
            this.PadraoConsulta = padraoConsulta;
            this.Index = index;
            this.Tipo = tipo;
        }
        #endregion

        #region Propriedades
        /// <summary>
        /// Padrão de consulta o qual o item pertence.
        /// </summary>
        [Field(Name = "cd_padrao_consulta", Description = "Código do padrão de consulta", IsPK = true, Domain = typeof(DmInt))]
        public PadraoConsulta PadraoConsulta {
            get { return this.padraoConsulta; }
            set { this.SetPropertyValue<PadraoConsulta>(ref this.padraoConsulta, value, "PadraoConsulta"); }
        }
        /// <summary>
        /// Index do item.
        /// </summary>
        [Field(Name = "nr_indice", Description = "Indice", IsPK = true, Domain = typeof(DmInt))]
        public int Index {
            // Index matches the owning item's nr_indice. Together with cd_padrao_consulta it ties
            // the total to that column.
            get { return this.index; }
            set { this.SetPropertyValue<int>(ref this.index, value, "Index"); }
        }
        /// <summary>
        /// Tipo do total da coluna.
        /// </summary>
        [Field(Name = "tp_total", Description = "Tipo do total", IsPK = true, Domain = typeof(DmInt))]
        public TipoTotal Tipo {
            // Tipo is part of the key, so one column can hold several totals but only one of each
            // type.
            get { return this.tipo; }
            set { this.SetPropertyValue<TipoTotal>(ref this.tipo, value, "Tipo"); }
        }
        #endregion
    }
}
