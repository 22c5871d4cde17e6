/*
 * Maps the cadastro.tb_base table to an entity with a nullable auto-increment key and a required
 * name. Both setters go through the inherited SetPropertyValue, passing the property name as a
 * literal.
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.Cadastro {
    [Table("cadastro", "tb_base", "Base dos cadastros")]
    public class BaseCadastro: BaseDadoUsuarioDataHora {

        /// <summary>
        /// Stays null on a new instance until the database assigns the auto-incremented cd_base
        /// value.
        /// </summary>
        private int? codigo;
        private string nome = string.Empty;

        [Field( Name = "cd_base", Description = "Código do registro base", IsPK = true, AutoIncrement = true, Domain = typeof( DmCodigo ) )]
        [FieldView(DisplayText = "Base")]
        public int? Codigo {
            get { return codigo; }
            set { SetPropertyValue( ref codigo, value, "Codigo" ); }
        }
        [Field( Name = "nm_base", Description = "Nome do base", NotNull = true, Domain = typeof( DmNome ) )]
        [FieldView(DisplayText = "Nm.Base")]
        public string Nome {
            get { return nome; }
            set { SetPropertyValue( ref nome, value, "Nome" ); }
        }
    }
}
