/*
 * Maps contabilidade.tb_plano_conta_contabil to an accounting account with an auto-increment key
 * and a required description. The key field names ConsultaPlanoContaContabil as its search type,
 * and both setters go through SetPropertyValue with the property name.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Model.Search.Contabilidade.Cadastro;

namespace Market.Model.Entity.Contabilidade.Cadastro {
    [Table("contabilidade", "tb_plano_conta_contabil", "Plano de conta contábil")]
    public class PlanoContaContabil: BaseDadoUsuarioDataHora {

        private int? codigo;
        /// <summary>
        /// Starts as an empty string, so a new instance reports an empty description rather than
        /// null.
        /// </summary>
        private string descricao = string.Empty;

        [Field( Name = "cd_plano_conta_contabil", Description = "Código do plano de conta contábil", IsPK = true, AutoIncrement = true, Domain = typeof( DmCodigo ) )]
        [FieldView(DisplayText = "Conta contábil", TypeConsulta=typeof(ConsultaPlanoContaContabil))]
        public int? Codigo {
            get { return codigo; }
            set { SetPropertyValue( ref codigo, value, "Codigo" ); }
        }
        [Field( Name = "ds_plano_conta_contabil", Description = "Descrição do plano de conta contábil", NotNull = true, Domain = typeof( DmVarchar200 ) )]
        [FieldView(DisplayText = "Descrição do plano de conta contábil")]
        public string Descricao {
            get { return descricao; }
            set { SetPropertyValue( ref descricao, value, "Descricao" ); }
        }
    }
}
