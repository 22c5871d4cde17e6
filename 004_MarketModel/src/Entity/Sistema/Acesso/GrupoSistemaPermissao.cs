/*
 * Links one group to one menu with one permission type. All three columns form the primary key. A
 * group holding several permission types on the same menu therefore has one row per type, and the
 * same triple cannot be stored twice.
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.Sistema.Acesso
{
    [Table("sistema", "tb_grupo_permissao", "Grupo de permissões", false)]
    public class GrupoSistemaPermissao : BaseDadoUsuarioDataHora
    {
        private GrupoSistema grupo;
        [Field("cd_grupo", "Código do grupo", typeof(DmInt), IsPK = true)]
        [SuppressLookup]
        public GrupoSistema Grupo
        {
            get { return grupo; }
            set { SetPropertyValue<GrupoSistema>(ref grupo, value, "Grupo"); }
        }
        
        
        private Menu menu;
        [Field("cd_menu", "Código do menu", typeof(DmInt), IsPK = true)]
        [SuppressLookup]
        public Menu Menu
        {
            get { return menu; }
            set { SetPropertyValue<Menu>(ref menu, value, "Menu"); }
        }

        /// <summary>
        /// Stored as an integer in tp_permissao; UsuarioLogado.Permite compares it with ==, so a
        /// match needs this exact value.
        /// </summary>
        private PermissaoMenu permissoes;
        [Field("tp_permissao", "Tipo de permissão", typeof(DmInt), IsPK = true)]
        public PermissaoMenu Permissoes
        {
            get { return permissoes; }
            set { SetPropertyValue<PermissaoMenu>(ref permissoes, value, "Permissoes"); }
        }
    }
}
