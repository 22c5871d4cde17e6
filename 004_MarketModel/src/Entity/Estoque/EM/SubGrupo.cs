/*
 * Maps produto.tb_depto_subgrupo to a product subgroup that records its department, section and
 * group as lookup objects stored in their code columns. The constructor creates the section and
 * group lookups and hooks their BeforeLookupChanged events. Before either lookup changes, the
 * handlers push parent codes down the chain: the department code into the section lookup and, for
 * the group, the section code into the group lookup as well.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Model.Lookup;
using Market.Model.Lookup.Estoque.EM;

namespace Market.Model.Entity.Estoque.EM {
    [Table("produto", "tb_depto_subgrupo", "SubGrupo")]
    public class SubGrupo: BaseDadoUsuario {

        /// <summary>
        /// Not created by the constructor, so it is null until assigned; both handlers check for
        /// that before reading its code.
        /// </summary>
        private LookupDepartamento departamento;
        private LookupSecao secao;
        private LookupGrupo grupo;
        private int? codigo;
        private int? numero;
        private string nome = string.Empty;

        [Field( Name = "cd_depto", Description = "Departamento", NotNull = true, Domain = typeof( DmCodigo ) )]
        [FieldView(DisplayText = "Depto")]
        public LookupDepartamento Departamento {
            get { return departamento; }
            set { SetPropertyValue( ref departamento, value, "Departamento" ); }
        }
        [Field( Name = "cd_depto_secao", Description = "Seção", NotNull = true, Domain = typeof( DmCodigo ) )]
        [FieldView(DisplayText = "Seção")]
        public LookupSecao Secao {
            get { return secao; }
            set { SetPropertyValue( ref secao, value, "Secao" ); }
        }
        [Field( Name = "cd_depto_grupo", Description = "Grupo", NotNull = true, Domain = typeof( DmCodigo ) )]
        [FieldView(DisplayText = "Grupo")]
        public LookupGrupo Grupo {
            get { return grupo; }
            set { SetPropertyValue( ref grupo, value, "Grupo" ); }
        }
        [Field( Name = "cd_depto_subgrupo", Description = "SubGrupo", IsPK = true, AutoIncrement = true, Domain = typeof( DmCodigo ) )]
        [FieldView(DisplayText = "SubGrupo")]
        public int? Codigo {
            get { return codigo; }
            set { SetPropertyValue( ref codigo, value, "Codigo" ); }
        }
        [Field( Name = "nr_depto_subgrupo", Description = "Número do subgrupo", NotNull = true, Domain = typeof( DmCodigo ) )]
        [FieldView(DisplayText = "SubGrupo")]
        public int? Numero {
            get { return numero; }
            set { SetPropertyValue( ref numero, value, "Numero" ); }
        }
        [Field( Name = "nm_depto_subgrupo", Description = "Nome do subgrupo", NotNull = true, Domain = typeof( DmVarchar50 ) )]
        [FieldView(DisplayText = "Nm.SubGrupo")]
        public string Nome {
            get { return nome; }
            set { SetPropertyValue( ref nome, value, "Nome" ); }
        }

        /// <summary>
        /// The handlers are attached only to the lookups made here; a LookupSecao or LookupGrupo
        /// assigned later through the setters gets none from this class.
        /// </summary>
        public SubGrupo() {
            this.secao = new LookupSecao();
            this.secao.BeforeLookupChanged += new BeforeLookupChangedEvent( OnSecaoBeforeLookupChangedEvent );
            this.grupo = new LookupGrupo();
            this.grupo.BeforeLookupChanged += new BeforeLookupChangedEvent( OnGrupoBeforeLookupChangedEvent );
        }

        /// <summary>
        /// Copies the department code into the section lookup, writing 0 when the department's
        /// Codigo is null.
        /// </summary>
        private void OnSecaoBeforeLookupChangedEvent( object sender, LookupEventArgs e ) {
            if (this.departamento != null)
                this.secao.CodigoDepartamento = departamento.Codigo.GetValueOrDefault();
        }

        /// <summary>
        /// Refreshes the section's department code first, then copies the section's code into the
        /// group lookup, so both parent levels are current when the group lookup is about to
        /// change. A null Codigo on either gives 0. The check on secao only matters if Secao was
        /// set to null, since the constructor creates it.
        /// </summary>
        private void OnGrupoBeforeLookupChangedEvent( object sender, LookupEventArgs e ) {
            if (this.departamento != null)
                this.secao.CodigoDepartamento = departamento.Codigo.GetValueOrDefault();
            
            if (this.secao != null)
                this.grupo.CodigoSecao = secao.Codigo.GetValueOrDefault();
        }
    }
}
