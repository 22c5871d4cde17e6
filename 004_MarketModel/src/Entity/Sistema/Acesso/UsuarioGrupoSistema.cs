/*
 * Links a user to one system group, keyed by both codes and inheriting from
 * BaseUsuarioGrupoSistema. UsuarioLogado calls Grupo.RecentValue() on each of these rows to reach
 * the group's permission list, so Grupo must not be null there.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Model.Lookup.Sistema.Acesso;

namespace Market.Model.Entity.Sistema.Acesso
{
    [Table("sistema", "tb_usuario_grupo", "Grupos do usuário", false)]
    public class UsuarioGrupoSistema : BaseUsuarioGrupoSistema
    {        
        private Usuario usuario;
        [Field("cd_usuario", "Usuário", IsPK = true, Domain = typeof(DmCodigo))]
        public Usuario Usuario
        {
            get { return usuario; }
            set { SetPropertyValue<Usuario>(ref usuario, value, "Usuario"); }
        }

        private LookupGrupoSistema grupo;
        [Field("cd_grupo", "Grupo do usuário", IsPK = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText="Grupo")]
        public LookupGrupoSistema Grupo
        {
            get { return grupo; }
            set { SetPropertyValue<LookupGrupoSistema>(ref grupo, value, "Grupo"); }
        }

    }
}
