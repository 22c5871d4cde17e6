using Market.Lib.Persistence.Database;
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Functions;

namespace Market.Model.Entity.Sistema
{
    /// <summary>
    /// Menu resumo de permissões utilizado na mostra na visão de permissões.
    /// </summary>
    public class MenuResumoPermissao : BaseDado
    {

        /// <summary>
        /// Código do menu.
        /// </summary>
        [Field( Name = "cd_menu", Description = "Código do menu", Domain = typeof( DmCodigo ) )]
        public int? Codigo {
            // One row per menu and permission. Codigo and CodigoMenuPai let the permissions view
            // nest menus under their parents.
            get;
            set;
        }
        /// <summary>
        /// Nome do menu.
        /// </summary>
        [Field( Name = "nm_menu", Description = "Nome do menu ou permissão", Domain = typeof( DmVarchar500 ) )]
        public string Nome {
            // The column is DmVarchar500 because it holds either a menu name or a permission name.
            get;
            set;
        }

        /// <summary>
        /// Icone do menu.
        /// </summary>
        [Field( Name = "tp_icone", Description = "Tipo do ícone", Domain = typeof( DmInt ) )]
        public IconeMenu IconeMenu {
            get;
            set;
        }

        /// <summary>
        /// Codigo do menu pai.
        /// </summary>
        [Field( Name = "cd_menu_pai", Description = "Menu pai", Domain = typeof( DmCodigo ) )]
        public int? CodigoMenuPai {
            get;
            set;
        }

        /// <summary>
        /// Permissão para o menu.
        /// </summary>
        [Field( Name = "tp_permissao", Description = "Tipo de permissão", Domain = typeof( DmInt ) )]
        public PermissaoMenu Permissao {
            // The permission is stored as an int in tp_permissao.
            get;
            set;
        }

        /// <summary>
        /// Permissão para o menu habilitada.
        /// </summary>
        [Field( Name = "is_permite", Description = "Se a permissão está habilitada", Domain = typeof( DmBooleano ) )]
        public bool Permite {
            // Permite tells whether the permission named in tp_permissao is enabled for this row.
            get;
            set;
        }
    }
}
