/*
 * Lookup for a stock subgroup that is found by its group code plus its subgroup number, not by its
 * key code. SetLookup saves the group set by the caller, clears the object, restores the group,
 * puts the typed number into Numero and loads the row through DatabaseLoader. It then writes the
 * name or a not-found text to the repository. The shown value and the search return column are
 * both the number.
 */
using System;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.Estoque.EM;
using Market.Model.Search.Estoque.EM;

namespace Market.Model.Lookup.Estoque.EM {

    /// <summary>
    /// Classe de atributos para pesquisa por lookup do subgrupo de estoque
    /// </summary>
    [Table("produto", "tb_depto_subgrupo", "SubGrupo", false)]
    public class LookupSubGrupo : BaseLookupObj<Market.Model.Entity.Estoque.EM.SubGrupo> {

        #region Persistence

        [Field(Name = "cd_depto_grupo", Description = "Grupo", NotNull = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Grupo")]
        public int CodigoGrupo {
            get { return this.codigoGrupo; }
            set { this.SetPropertyValue(ref this.codigoGrupo, value, "CodigoGrupo"); }
        }
        private int codigoGrupo;

        [Field(Name = "cd_depto_subgrupo", Description = "SubGrupo", IsPK = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "SubGrupo")]
        public int? Codigo {
            get { return this.codigo; }
            set { this.SetPropertyValue(ref this.codigo, value, "Codigo"); }
        }
        private int? codigo;

        [Field(Name = "nr_depto_subgrupo", Description = "Número do subgrupo", NotNull = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "SubGrupo")]
        public int? Numero {
            get { return this.numero; }
            set { this.SetPropertyValue(ref this.numero, value, "Numero"); }
        }
        private int? numero;

        [Field(Name = "nm_depto_subgrupo", Description = "Nome do subgrupo", NotNull = true, Domain = typeof(DmVarchar50))]
        [FieldView(DisplayText = "Nm.SubGrupo")]
        public string Nome {
            get { return this.nome; }
            set { this.SetPropertyValue(ref this.nome, value, "Nome"); }
        }
        private string nome;

        #endregion

        public LookupSubGrupo() {
        }

        protected override string getDsLookup() {
            return this.Nome;
        }

        protected override void limparAtributos() {
            // Sets the group field directly and skips SetPropertyValue, while the other three
            // fields go through their setters.
            this.codigoGrupo = 0;
            this.Codigo = null;
            this.Numero = null;
            this.Nome = null;
        }

        protected override string getValorLookup() {
            // A null number and a zero number both give an empty string, since null == 0 is false
            // and "" + null is "". A number of 12 gives "12".
            return (this.Numero == 0) ? "" : "" + this.Numero;
        }

        public override void SetLookup(IMKTLookupRepository repository,Object lookup, ref bool executaLookup) {
            // The group is saved so it survives Limpar and the load still filters by the caller's
            // group.
            int codigoGrupo = this.CodigoGrupo;
            if (codigoGrupo == 0) throw new LookupException("Informe o grupo.");
            this.Limpar();
            this.CodigoGrupo = codigoGrupo;
            this.Numero = Convert.ToInt32(lookup);
            if (DatabaseLoader.Load(this, false, null, null)) {
                repository.LookupTexto = this.DsLookup;
            } else {
                repository.LookupTexto = "(NÃO LOCALIZADO)";
            }
            // This is not in a finally, so a failing conversion or load leaves executaLookup
            // unchanged.
            executaLookup = false;
        }

        protected override Type getTipoConsulta() {
            return typeof(ConsultaSubGrupo);
        }

        protected override string getCampoRetornoConsulta() {
            // Returns the number column, matching getValorLookup and SetLookup, rather than the
            // key column cd_depto_subgrupo.
            return "nr_depto_subgrupo";
        }
    }
}
