using System;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.Contabilidade.Cadastro;
using Market.Model.Search.Contabilidade.Cadastro;

namespace Market.Model.Lookup.Contabilidade.Cadastro {
    /// <summary>
    /// Classe para lookup do Centro de Custo
    /// </summary>
    [Table("contabilidade", "tb_centro_custo", "Centro de custo", false)]
    public class LookupCentroCusto : BaseLookupObj<CentroCusto>
    {
        /// <summary>
        /// Starts empty, so the name is never null before a load.
        /// </summary>
        private string nome = string.Empty;

        #region Persistence

        /// <summary>
        /// Captura ou atribui o código
        /// </summary>
        [Field(Name = "cd_centro_custo", IsPK = true, Domain = typeof(DmCodigo))]
        public int? Codigo
        {
            get { return this.codigo; }
            set { this.SetPropertyValue(ref this.codigo, value, "Codigo"); }
        }
        private int? codigo;

        /// <summary>
        /// Captura ou atribui o Nome do centroCusto
        /// </summary>
        [Field(Name = "nm_centro_custo", NotNull = true, Domain = typeof(DmVarchar50))]
        public string Nome
        {
            get { return this.nome; }
            set { this.SetPropertyValue(ref this.nome, value, "Nome"); }
        }

        #endregion

        /// <summary>
        /// Only the search screen is set here. Code and name are read through the BaseLookupObj
        /// defaults.
        /// </summary>
        protected override Type getTipoConsulta()
        {
            return typeof(ConsultaCentroCusto);
        }
    }
}
