/*
 * Maps cadastro.tb_uf to a state keyed by its code, with both columns marked for a combo list: the
 * code as the value and the name as the displayed text.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Functions;

namespace Market.Model.Entity.Cadastro.Endereco {
    [Table("cadastro", "tb_uf", "UF")]
    public class UF: BaseDado {

        /// <summary>
        /// AutoIncrement is false, so the code has to be filled in before a save.
        /// </summary>
        [ComboList(TitleColumn = "UF", IsValueMember=true)]
        [Field( Name = "cd_uf", Description = "Unidade federativa", IsPK = true, AutoIncrement = false, Domain = typeof( DmChar2 ) )]
        [FieldView(DisplayText = "UF")]
        public string Sigla { get; set; }

        [ComboList(TitleColumn = "Nome", IsDisplayMember = true)]
        [Field( Name = "nm_uf", Description = "Nome unidade federativa", NotNull = true, Domain = typeof( DmVarchar40 ) )]
        [FieldView(DisplayText = "Nm.UF")]
        public string Nome { get; set; }
    }
}
