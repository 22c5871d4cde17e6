/*
 * Maps produto.tb_depto_secao to a product section under a department, with an auto-increment
 * internal code, a required section number and a required name. The department is a
 * LookupDepartamento stored in cd_depto. There is no constructor, so Departamento stays null until
 * assigned and no lookup events are wired.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Model.Lookup.Estoque.EM;

namespace Market.Model.Entity.Estoque.EM {
    [Table("produto", "tb_depto_secao", "Seção")]
    public class Secao: BaseDadoUsuario {

        private LookupDepartamento departamento;
        private int? codigo;
        private int? numero;
        private string nome = string.Empty;

        [Field( Name = "cd_depto", Description = "Departamento da seção", NotNull = true, Domain = typeof( DmCodigo ) )]
        [FieldView(DisplayText = "Depto")]
        public LookupDepartamento Departamento {
            get { return departamento; }
            set { SetPropertyValue( ref this.departamento, value, "Departamento" ); }
        }
        /// <summary>
        /// Codigo is the generated key shown as Código, while Numero is the number shown under the
        /// Seção label.
        /// </summary>
        [Field( Name = "cd_depto_secao", Description = "Código da seção", IsPK = true, AutoIncrement = true, Domain = typeof( DmCodigo ) )]
        [FieldView(DisplayText = "Código")]
        public int? Codigo {
            get { return codigo; }
            set { SetPropertyValue( ref codigo, value, "Codigo" ); }
        }
        [Field( Name = "nr_depto_secao", Description = "Número da seção", NotNull = true, Domain = typeof( DmCodigo ) )]
        [FieldView(DisplayText = "Seção")]
        public int? Numero {
            get { return numero; }
            set { SetPropertyValue( ref numero, value, "Numero" ); }
        }
        [Field( Name = "nm_depto_secao", Description = "Nome da seção", NotNull = true, Domain = typeof( DmVarchar50 ) )]
        [FieldView(DisplayText = "Nm.Seção")]
        public string Nome {
            get { return nome; }
            set { SetPropertyValue( ref nome, value, "Nome" ); }
        }
    }
}
