/*
 * Lookup over the accounting chart table, mapping the key code and the required description with
 * the labels used to display them. Searching goes through ConsultaPlanoContaContabil, and the
 * class overrides nothing else.
 */
using System;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.Contabilidade.Cadastro;
using Market.Model.Search.Contabilidade.Cadastro;

namespace Market.Model.Lookup.Contabilidade.Cadastro {
    /// <summary>
    /// Classe para lookup do Plano de conta contábil
    /// </summary>
    [Table("contabilidade", "tb_plano_conta_contabil", "Plano de conta contábil", false)]
    public class LookupPlanoContaContabil : BaseLookupObj<PlanoContaContabil> {
        /// <summary>
        /// Starts as an empty string rather than null, so a fresh object has an empty description
        /// until a load or a setter changes it.
        /// </summary>
        private string descricao = string.Empty;

        #region Persistence

        /// <summary>
        /// Captura ou atribui o código
        /// </summary>
        [Field(Name = "cd_plano_conta_contabil", IsPK = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Conta contábil")]
        public int? Codigo {
            get { return this.codigo; }
            set { this.SetPropertyValue(ref this.codigo, value, "Codigo"); }
        }
        private int? codigo;
                
        /// <summary>
        /// Captura ou atribui a Descricao do planoContaContabil
        /// </summary>
        [Field(Name = "ds_plano_conta_contabil", NotNull = true, Domain = typeof(DmVarchar200))]
        [FieldView(DisplayText = "Descrição do plano de conta contábil")]
        public string Descricao {
            get { return this.descricao; }
            set { this.SetPropertyValue(ref this.descricao, value, "Descricao"); }
        }

        #endregion

        protected override Type getTipoConsulta() {
            return typeof(ConsultaPlanoContaContabil);
        }
    }
}
