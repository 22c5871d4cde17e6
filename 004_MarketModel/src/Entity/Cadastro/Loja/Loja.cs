/*
 * Maps cadastro.tb_loja to a store with an internal key, a store number, a name and a short
 * abbreviation, each kept in a private field and written through SetPropertyValue with the
 * property name. No column is marked NotNull, and the key is not auto-increment, so Codigo has to
 * be supplied by the caller.
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.Cadastro.Loja {
    [Table("cadastro", "tb_loja", "Loja")]
    public class Loja: BaseDado {

        private int? codigo;
        private int? numero;
        private string nome;
        private string sigla;

        /// <summary>
        /// Codigo carries no FieldView, while Numero is the column shown under the label Loja; both
        /// integer columns set DataType.Integer explicitly.
        /// </summary>
        [Field( Name = "cd_loja", Description = "Código interno loja", IsPK = true, Domain = typeof( DmInt ), DataType = DataType.Integer )]
        public int? Codigo {
            get { return codigo; }
            set { SetPropertyValue( ref codigo, value, "Codigo" ); }
        }
        [Field( Name = "nr_loja", Description = "Número loja", Domain = typeof( DmInt ), DataType = DataType.Integer )]
        [FieldView(DisplayText = "Loja")]
        public int? Numero {
            get { return numero; }
            set { SetPropertyValue( ref numero, value, "Numero" ); }
        }

        [Field( Name = "nm_loja", Description = "Nome da loja", Domain = typeof( DmVarchar50 ) )]
        [FieldView(DisplayText = "Nm.Loja")]
        public string Nome {
            get { return nome; }
            set { SetPropertyValue( ref nome, value, "Nome" ); }
        }
        [Field( Name = "ds_sigla", Description = "Sigla da loja. Utilizado em relatórios e consulta para ganhar espaço.", Domain = typeof( DmVarchar3 ) )]
        [FieldView(DisplayText = "Sigla")]
        public string Sigla {
            get { return sigla; }
            set { SetPropertyValue( ref sigla, value, "Sigla" ); }
        }
    }
}
