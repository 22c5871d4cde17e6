/*
 * Maps produto.tb_depto_grupo to a product group under a department and a section, both held as
 * lookup objects stored in their code columns. The constructor creates the section lookup and
 * subscribes to its BeforeLookupChanged event. Before the section lookup changes, the handler
 * copies the department's code into it, so the section lookup carries the department currently
 * chosen.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Model.Lookup;
using Market.Model.Lookup.Estoque.EM;

namespace Market.Model.Entity.Estoque.EM {
    [Table("produto", "tb_depto_grupo", "Grupo")]
    public class Grupo: BaseDadoUsuario {

        /// <summary>
        /// Not created by the constructor, so it stays null until assigned; the section handler
        /// checks for that.
        /// </summary>
        private LookupDepartamento departamento;
        private LookupSecao secao;
        private int? codigo;
        private int? numero;
        private string nome = string.Empty;

        [Field( Name = "cd_depto", Description = "Departamento do grupo", NotNull = true, Domain = typeof( DmCodigo ) )]
        [FieldView(DisplayText = "Depto")]
        public LookupDepartamento Departamento {
            get { return departamento; }
            set { SetPropertyValue( ref departamento, value, "Departamento" ); }
        }
        [Field( Name = "cd_depto_secao", Description = "Seção do grupo", NotNull = true, Domain = typeof( DmCodigo ) )]
        [FieldView(DisplayText = "Seção")]
        public LookupSecao Secao {
            get { return secao; }
            set { SetPropertyValue( ref secao, value, "Secao" ); }
        }
        [Field( Name = "cd_depto_grupo", Description = "Grupo", IsPK = true, AutoIncrement = true, Domain = typeof( DmCodigo ) )]
        [FieldView(DisplayText = "Grupo")]
        public int? Codigo {
            get { return codigo; }
            set { SetPropertyValue( ref codigo, value, "Codigo" ); }
        }
        [Field( Name = "nr_depto_grupo", Description = "Número do grupo", NotNull = true, Domain = typeof( DmCodigo ) )]
        [FieldView(DisplayText = "Grupo")]
        public int? Numero {
            get { return numero; }
            set { SetPropertyValue( ref numero, value, "Numero" ); }
        }
        [Field( Name = "nm_depto_grupo", Description = "Nome do grupo", NotNull = true, Domain = typeof( DmVarchar50 ) )]
        [FieldView(DisplayText = "Nm.Grupo")]
        public string Nome {
            get { return nome; }
            set { SetPropertyValue( ref nome, value, "Nome" ); }
        }

        /// <summary>
        /// The subscription is made only on the LookupSecao created here; a lookup assigned later
        /// through Secao gets no handler from this class.
        /// </summary>
        public Grupo() {
            this.secao = new LookupSecao();
            this.secao.BeforeLookupChanged += new BeforeLookupChangedEvent( OnSecaoBeforeLookupChangedEvent );
        }

        /// <summary>
        /// With no department set, CodigoDepartamento is left as it was; with a department whose
        /// Codigo is null, it is set to 0.
        /// </summary>
        private void OnSecaoBeforeLookupChangedEvent( object sender, LookupEventArgs e ) {
            if (this.departamento != null)
                this.secao.CodigoDepartamento = departamento.Codigo.GetValueOrDefault();
        }        
    }
}
