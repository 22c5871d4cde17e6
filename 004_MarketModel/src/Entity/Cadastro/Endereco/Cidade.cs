/*
 * Maps cadastro.tb_cidade to a city with a nullable auto-increment key, a required name and a
 * required state code. The properties are plain auto-properties and do not call SetPropertyValue.
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.Cadastro.Endereco {
    [Table("cadastro", "tb_cidade", "Cidade")]
    public class Cidade: BaseDadoUsuarioDataHora {

        [Field( Name = "cd_cidade", IsPK = true, Description = "Código da cidade", AutoIncrement = true, Domain = typeof( DmInt ) )]
        [FieldView(DisplayText = "Cidade")]
        public int? Codigo { get; set; }
        [Field( Name = "nm_cidade", NotNull = true, Description = "Nome da cidade", Domain = typeof( DmVarchar40 ) )]
        [FieldView(DisplayText = "Nm.Cidade")]
        public string Nome { get; set; }
        /// <summary>
        /// Holds a cd_uf code, the same column that is the key of UF.
        /// </summary>
        [Field( Name = "cd_uf", NotNull = true, Description = "Unidade federativa da cidade", Domain = typeof( DmVarchar2 ) )]
        [FieldView(DisplayText = "UF")]
        public string Estado { get; set; }
    }
}
