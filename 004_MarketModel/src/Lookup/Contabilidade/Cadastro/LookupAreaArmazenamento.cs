/*
 * Lookup over the storage-area table, keyed by an auto-incremented code. SetLookup turns the typed
 * value into that code, clears the object, loads the row through DatabaseLoader, and writes either
 * the name or a not-found text into the repository. The overrides give the code as the value and
 * the name as the description, and point searching to ConsultaAreaArmazenamento with the key
 * column.
 */
using System;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Search.WMS.Cadastro;

namespace Market.Model.Lookup.Contabilidade.Cadastro {
    /// <summary>
    /// Classe para lookup do área de armazenamento
    /// </summary>
    [Table("wms", "tb_area_armazenamento", "Área de armazenamento", false)]
    public class LookupAreaArmazenamento : BaseLookupObj<AreaArmazenamento> {
        private string nome = string.Empty;

        #region Persistence

        /// <summary>
        /// Captura ou atribui o código
        /// </summary>
        [Field(Name = "cd_area_armazenamento", IsPK = true, AutoIncrement = true, Domain = typeof(DmCodigo))]
        public int? Codigo {
            get { return this.codigo; }
            set { this.SetPropertyValue(ref this.codigo, value, "Codigo"); }
        }
        private int? codigo;

        [Field(Name = "nm_area_armazenamento", NotNull = true, Domain = typeof(DmVarchar200))]
        public String Nome {
            get { return this.nome; }
            set { this.SetPropertyValue(ref this.nome, value, "Nome"); }
        }

        #endregion
        /// <summary>
        /// Codigo is a nullable int, so a cleared code yields an empty string and a code of 7
        /// yields "7".
        /// </summary>
        protected override string getValorLookup() {
            return this.Codigo.ToString();
        }

        protected override void limparAtributos() {
            this.Codigo = null;
            this.Nome = string.Empty;
        }

        protected override string getDsLookup() {
            return this.Nome.ToString();
        }

        public override void SetLookup(IMKTLookupRepository repository, Object lookup, ref bool executaLookup) {
            // This check runs before Limpar, so it tests the code left over from the previous
            // lookup, not the value being typed now.
            if (this.codigo == 0) {
                throw new LookupException("ERRO INTERNO: Informe o depósito.");
            }
            try {
                this.Limpar();
                // Convert.ToInt32 accepts strings and boxed numbers. A null lookup becomes 0 and a
                // non-numeric string throws, and the finally below still runs in that case.
                this.Codigo = Convert.ToInt32(lookup);
                if (DatabaseLoader.Load(this, true, null, null)) {
                    repository.LookupTexto = this.DsLookup;
                } else {
                    repository.LookupTexto = "(NÃO LOCALIZADO)";
                }
            } finally {
                executaLookup = false;
            }
        }

        protected override string getCampoRetornoConsulta() {
            return "cd_area_armazenamento";
        }

        protected override Type getTipoConsulta() {
            return typeof(ConsultaAreaArmazenamento);
        }
    }
}
