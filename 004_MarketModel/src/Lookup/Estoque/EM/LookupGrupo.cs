/*
 * Maps a group row of produto.tb_depto_grupo and finds a group number inside a section that must
 * already be set. SetLookup refuses to run while CodigoSecao is 0. Otherwise it keeps the section
 * across the reset, converts the incoming value into Numero and loads the row through
 * DatabaseLoader. It then writes either the group name or "(NÃO LOCALIZADO)" to the repository
 * text. The incoming value comes from the nr_depto_grupo column returned by ConsultaGrupo, and
 * limparAtributos zeroes the section along with the other fields.
 */
using Market.Model.Search.Estoque.EM;
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Forms.Search;
using Market.Model.Entity.Estoque.EM;
using System;
using Market.Lib.Persistence.Database.Engine;

namespace Market.Model.Lookup.Estoque.EM
{
    /// <summary>
    /// Lookup do grupo
    /// </summary>
    [Table("produto", "tb_depto_grupo", "Grupo")]
    public class LookupGrupo : BaseLookupObj<Grupo>
    {
        #region Atributos
        /// <summary>
        /// Seção
        /// </summary>
        [Field(Name = "cd_depto_secao", Description = "Seção do grupo", NotNull = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Seção")]
        public int CodigoSecao
        {
            get { return codigoSecao; }
            set { SetPropertyValue<int>(ref codigoSecao, value, "CodigoSecao"); }
        }
        /// <summary>
        /// Plain int, so 0 stands for no section, and SetLookup treats 0 as missing.
        /// </summary>
        private int codigoSecao;

        /// <summary>
        /// Código
        /// </summary>
        [Field(Name = "cd_depto_grupo", Description = "Grupo", IsPK = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Grupo")]
        public int? Codigo
        {
            get { return codigo; }
            set { SetPropertyValue<int?>(ref codigo, value, "Codigo"); }
        }
        private int? codigo;

        /// <summary>
        /// Número
        /// </summary>
        [Field(Name = "nr_depto_grupo", Description = "Número do grupo", NotNull = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Grupo")]
        public int? Numero
        {
            get { return numero; }
            set { SetPropertyValue<int?>(ref numero, value, "Numero"); }
        }
        private int? numero;

        /// <summary>
        /// Nome
        /// </summary>
        [Field(Name = "nm_depto_grupo", Description = "Nome do grupo", NotNull = true, Domain = typeof(DmVarchar50))]
        [FieldView(DisplayText="Nm.Grupo")]
        public string Nome
        {
            get { return nome; }
            set { SetPropertyValue<string>(ref nome, value, "Nome"); }
        }
        private string nome;
        #endregion

        #region Funções
        protected override string getDsLookup()
        {
            return Nome;
        }

        /// <summary>
        /// Limpa os atributos
        /// </summary>
        protected override void limparAtributos()
        {
            // Written to the field directly, not through the CodigoSecao setter that the other
            // fields go through.
            codigoSecao = 0;
            Codigo = null;
            Numero = null;
            Nome = null;
            NotifyLookupChanged(string.Empty, string.Empty, false);
        }

        protected override string getValorLookup()
        {
            // A null Numero is not equal to 0, so it reaches ToString and still yields an empty
            // string. Only an explicit 0 takes the other branch, which also yields an empty
            // string.
            if (Numero != 0)
            {
                return Numero.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Executa a lookup a partir de um valor
        /// </summary>
        /// <param name="lookup">Valor obtido da consulta</param>
        /// <param name="executaLookup">Executa a lookup</param>
        public override void SetLookup(IMKTLookupRepository repository, object lookup, ref bool executaLookup)
        {
            // The section is copied before Limpar because limparAtributos zeroes codigoSecao. It
            // is set back right after, so the section chosen by the caller is still in place when
            // DatabaseLoader.Load runs.
            int cdSecao = CodigoSecao;
            if (cdSecao == 0)
            {
                // Thrown before any field is cleared, so the current group stays as it was and
                // executaLookup is left untouched.
                throw new LookupException("Informe a seção.");
            }

            Limpar();
            CodigoSecao = cdSecao;
            // Convert.ToInt32 of null gives 0. Text that is not a number throws after the reset
            // has already run.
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
            return typeof(ConsultaGrupo);
        }

        protected override string getCampoRetornoConsulta()
        {
            // Matches Numero's column, so the search returns the group number rather than the
            // Codigo key.
            return "nr_depto_grupo";
        }
        #endregion
    }
}
