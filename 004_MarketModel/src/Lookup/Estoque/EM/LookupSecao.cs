/*
 * Maps a section row of produto.tb_depto_secao and finds a section number inside a department that
 * must already be set. SetLookup refuses to run while CodigoDepartamento is 0. Otherwise it keeps
 * the department across the reset, converts the incoming value into Numero and loads the row
 * through DatabaseLoader. It then writes either the section name or "(NÃO LOCALIZADO)" to the
 * repository text. The incoming value comes from the nr_depto_secao column returned by
 * ConsultaSecao, and limparAtributos zeroes the department and nulls the other fields.
 */
using Market.Model.Search.Estoque.EM;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.Estoque.EM;
using System;

namespace Market.Model.Lookup.Estoque.EM
{
    /// <summary>
    /// Lookup da seção
    /// </summary>
    [Table("produto", "tb_depto_secao", "Seção")]
    public class LookupSecao : BaseLookupObj<Secao>
    {
        #region Atributos
        /// <summary>
        /// Código do departamento
        /// </summary>
        [Field(Name = "cd_depto", Description = "Código do departamento", Domain = typeof(DmCodigo))]
        [FieldView(DisplayText ="Código Departamento")]
        public int CodigoDepartamento
        {
            get { return codigoDepartamento; }
            set { SetPropertyValue<int>(ref codigoDepartamento, value, "CodigoDepartamento"); }
        }
        /// <summary>
        /// Plain int, so 0 means no department, and SetLookup rejects that state.
        /// </summary>
        private int codigoDepartamento;

        /// <summary>
        /// Código
        /// </summary>
        [Field(Name = "cd_depto_secao", Description = "Código da seção", IsPK = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText="Código")]
        public int? Codigo
        {
            get { return codigo; }
            set { SetPropertyValue<int?>(ref codigo, value, "Codigo"); }
        }
        private int? codigo;

        /// <summary>
        /// Número
        /// </summary>
        [Field(Name = "nr_depto_secao", Description = "Número da seção", Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Seção")]
        public int? Numero
        {
            get { return numero; }
            set { SetPropertyValue<int?>(ref numero, value, "Numero"); }
        }
        /// <summary>
        /// Unlike the department and group numbers, this one carries no NotNull flag.
        /// </summary>
        private int? numero;

        /// <summary>
        /// Nome
        /// </summary>
        [Field(Name = "nm_depto_secao", Description = "Nome da seção", NotNull = true, Domain = typeof(DmVarchar50))]
        [FieldView(DisplayText = "Nm.Seção")]
        public string Nome
        {
            get { return nome; }
            set { SetPropertyValue<string>(ref nome, value, "Nome"); }
        }
        private string nome;
        #endregion

        #region Funções
        protected override string getValorLookup()
        {
            // A null Numero gives an empty string, so a cleared section shows no value.
            return Numero.ToString();
        }

        /// <summary>
        /// Limpa os atributos
        /// </summary>
        protected override void limparAtributos()
        {
            // Written to the field directly, not through the CodigoDepartamento setter used by the
            // other fields.
            codigoDepartamento = 0;            
            Codigo = null;
            Numero = null;
            Nome = null;            
        }

        /// <summary>
        /// Nome da seção
        /// </summary>
        protected override string getDsLookup()
        {
            return Nome;
        }

        /// <summary>
        /// Executa a lookup a partir de um valor
        /// </summary>
        /// <param name="lookup">Valor obtido da consulta</param>
        /// <param name="executaLookup">Executa a lookup</param>
        public override void SetLookup(IMKTLookupRepository repository, object lookup, ref bool executaLookup)
        {
            // Read from the field before Limpar, because limparAtributos sets it to 0. It is
            // written back after the reset so the department is still set when the row is loaded.
            int cdDepto = codigoDepartamento;
            if (cdDepto == 0)
            {
                // Thrown before anything is cleared, so the current section and executaLookup stay
                // as they were.
                throw new LookupException("Informe o departamento.");
            }

            Limpar();
            CodigoDepartamento = cdDepto;
            // Convert.ToInt32 of null gives 0. Non-numeric text throws after the reset.
            Numero = Convert.ToInt32(lookup);
            if (DatabaseLoader.Load(this, false))
            {
                repository.LookupTexto = DsLookup;
            }
            else
            {
                repository.LookupTexto = "(NÃO LOCALIZADO)";
            }
            // Set through ref on both the found and not-found paths.
            executaLookup = false;
        }

        protected override string getCampoRetornoConsulta()
        {
            // Same column as Numero, so the search returns the section number that SetLookup
            // converts, not the Codigo key.
            return "nr_depto_secao";
        }

        protected override Type getTipoConsulta()
        {
            return typeof(ConsultaSecao);
        }
        #endregion
    }
}
