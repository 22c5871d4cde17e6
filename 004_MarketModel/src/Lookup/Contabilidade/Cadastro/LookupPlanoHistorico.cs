/*
 * Lookup of a history plan entry keyed by cd_plano_historico. Value loads the matching
 * PlanoHistorico entity, and the search type is ConsultaPlanoHistorico.
 */
using System;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.Contabilidade.Cadastro;
using Market.Model.Search.Contabilidade.Cadastro;

namespace Market.Model.Lookup.Contabilidade.Cadastro {
    /// <summary>
    /// Classe para lookup do Plano de histórico
    /// </summary>
    [Table("contabilidade", "tb_plano_historico", "Plano de histórico", false)]
    public class LookupPlanoHistorico : BaseLookupObj<PlanoHistorico> {
        private int? codigo;
        [Field(Name = "cd_plano_historico", IsPK = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Histórico")]
        public int? Codigo {
            get { return this.codigo; }
            // The generic argument of SetPropertyValue is inferred from the field, so it is left
            // out here.
            set { this.SetPropertyValue(ref this.codigo, value, "Codigo"); }
        }

        private string descricao = string.Empty;
        /// <summary>
        /// This is the only non-key mapped field, so it is what the inherited getDsLookup returns
        /// as the display text.
        /// </summary>
        [Field(Name = "ds_plano_historico", NotNull = true, Domain = typeof(DmVarchar200))]
        [FieldView(DisplayText = "Descrição do plano de histórico")]
        public string Descricao {
            get { return this.descricao; }
            set { this.SetPropertyValue(ref this.descricao, value, "Descricao"); }
        }

        protected override Type getTipoConsulta() {
            return typeof(ConsultaPlanoHistorico);
        }
    }
}
