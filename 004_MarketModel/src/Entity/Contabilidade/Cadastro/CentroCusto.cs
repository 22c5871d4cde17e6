/*
 * Maps contabilidade.tb_centro_custo to a cost centre with an auto-increment key, a required name
 * and a required department. The department is held as a LookupDepartamento object but stored in
 * the cd_depto column, and the key's FieldView names ConsultaCentroCusto as its search type. All
 * three setters go through SetPropertyValue.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Model.Lookup.Estoque.EM;
using Market.Model.Search.Contabilidade.Cadastro;

namespace Market.Model.Entity.Contabilidade.Cadastro {
    [Table("contabilidade", "tb_centro_custo", "Centro de custo")]
    public class CentroCusto: BaseDadoUsuarioDataHora {

        private int? codigo;
        /// <summary>
        /// Starts as an empty string, so a new instance reports an empty name rather than null.
        /// </summary>
        private string nome = string.Empty;
        /// <summary>
        /// Null until assigned; nothing in this class creates it.
        /// </summary>
        private LookupDepartamento departamento;

        [Field( Name = "cd_centro_custo", Description = "Código do centro de custo", IsPK = true, AutoIncrement = true, Domain = typeof( DmCodigo ) )]
        [FieldView(DisplayText = "Centro Custo", TypeConsulta=typeof(ConsultaCentroCusto))]
        public int? Codigo {
            get { return codigo; }
            set { SetPropertyValue( ref codigo, value, "Codigo" ); }
        }
        [Field( Name = "nm_centro_custo", Description = "Nome centro de custo", NotNull = true, Domain = typeof( DmVarchar50 ) )]
        [FieldView(DisplayText = "Nm.Centro de custo")]
        public string Nome {
            get { return nome; }
            set { SetPropertyValue( ref nome, value, "Nome" ); }
        }
        [Field( Name = "cd_depto", Description = "Código do departamento", NotNull = true, Domain = typeof( DmCodigo ) )]
        [FieldView(DisplayText = "Departamento")]
        public LookupDepartamento Departamento {
            get { return departamento; }
            set { SetPropertyValue( ref departamento, value, "Departamento" ); }
        }
    }
}
