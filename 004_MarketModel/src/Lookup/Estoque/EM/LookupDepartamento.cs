/*
 * Maps a department row of produto.tb_depto into a lookup that turns a typed department number
 * into its name. A value from the ConsultaDepartamento search arrives in SetLookup as the nr_depto
 * column. SetLookup stores it in Numero, loads the row through DatabaseLoader and writes either
 * the name or "(NÃO LOCALIZADO)" into the repository text. getValorLookup and getDsLookup give the
 * number and the name for the current state, and limparAtributos sets all three fields back to
 * null.
 */
using Market.Model.Search.Estoque.EM;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.Estoque.EM;
using System;

namespace Market.Model.Lookup.Estoque.EM
{
    /// <summary>
    /// Lookup do departamento
    /// </summary>
    [Table("produto", "tb_depto", "Departamento")]
    public class LookupDepartamento : BaseLookupObj<Departamento>
    {
        #region Atributos
        /// <summary>
        /// Código
        /// </summary>
        [Field(Name = "cd_depto", Description = "Código do departamento", IsPK = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Código")]
        public int? Codigo
        {
            get { return codigo; }
            set { SetPropertyValue<int?>(ref codigo, value, "Codigo"); }
        }
        /// <summary>
        /// Primary key of the row. SetLookup leaves it null and sets only Numero before loading.
        /// </summary>
        private int? codigo;

        /// <summary>
        /// Número
        /// </summary>
        [Field(Name = "nr_depto", Description = "Número do departamento", NotNull = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Depto")]
        public int? Numero
        {
            get { return numero; }
            set { SetPropertyValue<int?>(ref numero, value, "Numero"); }
        }
        private int? numero;

        /// <summary>
        /// Nome
        /// </summary>
        [Field(Name = "nm_depto", Description = "Nome do departamento", NotNull = true, Domain = typeof(DmVarchar50))]
        [FieldView(DisplayText = "Nm.Depto")]
        public string Nome
        {
            get { return nome; }
            set { SetPropertyValue<string>(ref nome, value, "Nome"); }
        }
        private string nome;
        #endregion

        #region Funções
        /// <summary>
        /// Limpa os atributos
        /// </summary>
        protected override void limparAtributos()
        {
            Codigo = null;
            Numero = null;
            Nome = null;
            // Runs after all fields are null, so the change is announced with an empty value and
            // an empty description.
            NotifyLookupChanged(string.Empty, string.Empty, false);
        }

        /// <summary>
        /// Retorna o descrição da lookup
        /// </summary>
        protected override string getDsLookup()
        {
            return Nome;
        }

        protected override string getValorLookup()
        {
            // A null Numero gives an empty string through Nullable ToString, so a cleared lookup
            // shows no value.
            return Numero.ToString();
        }

        /// <summary>
        /// Executa a lookup a partir de um valor
        /// </summary>
        /// <param name="lookup">Valor obtido da consulta</param>
        /// <param name="executaLookup">Executa a lookup</param>
        public override void SetLookup(IMKTLookupRepository repository, object lookup, ref bool executaLookup)
        {
            // Clearing first means nothing from the previous department is left over if the new
            // number is not found.
            Limpar();
            // Convert.ToInt32 turns "15" into 15 and null into 0. Text that is not a number throws
            // after the reset but before anything is loaded.
            Numero = Convert.ToInt32(lookup);
            if (DatabaseLoader.Load(this, false))
            {
                repository.LookupTexto = DsLookup;
            }
            else
            {
                repository.LookupTexto = "(NÃO LOCALIZADO)";
            }
            // Set through ref whether or not a row was found.
            executaLookup = false;
        }

        /// <summary>
        /// Retorna o tipo da consulta
        /// </summary>
        protected override Type getTipoConsulta()
        {
            return typeof(ConsultaDepartamento);
        }

        protected override string getCampoRetornoConsulta()
        {
            // This is the same column as Numero, so the search hands back the department number
            // that SetLookup converts, not the Codigo key.
            return "nr_depto";
        }
        #endregion
    }
}
