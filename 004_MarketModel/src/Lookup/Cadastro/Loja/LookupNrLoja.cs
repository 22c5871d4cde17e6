/*
 * Lookup of a store keyed by nr_loja. SetLookup converts the typed value to int and stores it in
 * Numero, loading fills Codigo and Nome, and Value fetches the Loja whose nr_loja matches. Equals
 * and GetHashCode compare only the key, so two instances with the same number are equal whatever
 * their Codigo holds.
 */
using System;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Search.Cadastro;

namespace Market.Model.Lookup.Cadastro.Loja
{
    /// <summary>
    /// Lookup da loja pelo número (nr_loja), search ConsultaLoja.
    /// </summary>
    [Table("cadastro", "tb_loja", "Loja")]
    public class LookupNrLoja : BaseLookupObj<Market.Model.Entity.Cadastro.Loja.Loja>
    {
        private int? numero;
        [Field(Name = "nr_loja", IsPK = true, Domain = typeof(DmInt))]
        public int? Numero
        {
            get { return numero; }
            set { SetPropertyValue<int?>(ref numero, value, "Numero"); }
        }

        private int? codigo;
        [Field(Name = "cd_loja", Domain = typeof(DmInt))]
        public int? Codigo
        {
            get { return codigo; }
            set { SetPropertyValue<int?>(ref codigo, value, "Codigo"); }
        }

        private string nome = string.Empty;
        [Field(Name = "nm_loja", Domain = typeof(DmVarchar50))]
        public string Nome
        {
            get { return nome; }
            set { SetPropertyValue<string>(ref nome, value, "Nome"); }
        }

        /// <summary>
        /// Displays the store name instead of the number the user typed.
        /// </summary>
        protected override string getDsLookup()
        {
            return Nome;
        }

        protected override Type getTipoConsulta()
        {
            return typeof(ConsultaLoja);
        }
    }
}
