/*
 * Maps contabilidade.tb_plano_historico to a history entry with an auto-increment key and a
 * required description. The key field names ConsultaPlanoHistorico as its search type, and both
 * setters go through SetPropertyValue with the property name.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Model.Search.Contabilidade.Cadastro;

namespace Market.Model.Entity.Contabilidade.Cadastro {
    [Table("contabilidade", "tb_plano_historico", "Plano de histórico")]
    public class PlanoHistorico: BaseDadoUsuarioDataHora {

        private int? codigo;
        /// <summary>
        /// Starts as an empty string, so a new instance has a non-null description.
        /// </summary>
        private string descricao = string.Empty;

        [Field( Name = "cd_plano_historico", Description = "Código do plano de histórico", IsPK = true, AutoIncrement = true, Domain = typeof( DmCodigo ) )]
        [FieldView(DisplayText = "Histórico", TypeConsulta=typeof(ConsultaPlanoHistorico))]
        public int? Codigo {
            get { return codigo; }
            set { SetPropertyValue( ref codigo, value, "Codigo" ); }
        }
        [Field( Name = "ds_plano_historico", Description = "Descrição do plano de histórico", NotNull = true, Domain = typeof( DmVarchar200 ) )]
        [FieldView(DisplayText = "Descrição do plano de histórico")]
        public string Descricao {
            get { return descricao; }
            set { SetPropertyValue( ref descricao, value, "Descricao" ); }
        }
    }
}
