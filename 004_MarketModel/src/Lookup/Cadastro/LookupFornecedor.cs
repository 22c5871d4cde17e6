using System;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Search.Cadastro.Base;

namespace Market.Model.Lookup.Cadastro
{
    /// <summary>
    /// Lookup do fornecedor: o código é o cd_base do cadastro base (cd_base_fornecedor), com o nome da base.
    /// Não há entidade de fornecedor; search ConsultaFornecedor.
    /// </summary>
    [Table("cadastro", "tb_base", "Fornecedor")]
    public class LookupFornecedor : BaseLookup
    {
        private int? codigo;
        [Field(Name = "cd_base", IsPK = true, Domain = typeof(DmCodigo))]
        public int? Codigo
        {
            get { return codigo; }
            set { SetPropertyValue<int?>(ref codigo, value, "Codigo"); }
        }

        private string nome = string.Empty;
        [Field(Name = "nm_base", Domain = typeof(DmNome))]
        public string Nome
        {
            get { return nome; }
            set { SetPropertyValue<string>(ref nome, value, "Nome"); }
        }

        protected override Type getTipoConsulta()
        {
            return typeof(ConsultaFornecedor);
        }

        protected override string getCampoRetornoConsulta()
        {
            return "cd_base_fornecedor";
        }
    }
}
