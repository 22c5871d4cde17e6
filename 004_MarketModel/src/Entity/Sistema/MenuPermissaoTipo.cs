/*
 * Maps one permission type granted on a menu to the sistema.tb_menu_permissao_tipo table, with the
 * menu and the permission type together forming the key. MenuPermissaoTipoList builds these
 * entries and checks them by menu code and type.
 */
using System.Data.SqlClient;

using Market.Lib.Functions;
using Market.Lib.Persistence.Database;

using Market.Model.Lookup.Sistema;
using Market.Model.Entity.Sistema.Acesso;
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Forms.Search;
using Market.Lib.Forms.Search;
using Market.Lib.Functions;
using Market.Lib.Persistence;

namespace Market.Model.Entity.Sistema
{
    /// <summary>
    /// Armazena o tipo de permissões de acesso ao menu.
    /// </summary>
    [Table("sistema", "tb_menu_permissao_tipo", "Tipo das permissões do menu")]
    public class MenuPermissaoTipo : BaseDado
    {
        /// <summary>
        /// MenuPermissaoTipoList.Permite reads Codigo through this menu, so an entry whose menu is
        /// null never matches.
        /// </summary>
        private Menu menu;
        private PermissaoMenu tipo;

        /// <summary>
        /// Menu de origem.
        /// </summary>
        [Field( Name = "cd_menu", Domain = typeof( DmInt), IsPK = true, Description = "Menu" )]
        [SuppressLookup]
        public Menu Menu
        {
            get { return this.menu; }
            set { this.SetPropertyValue<Menu>( ref this.menu, value, "Menu"); }
        }
        /// <summary>
        /// Tipo da permissao nova.
        /// </summary>
        [Field( Name = "tp_permissao", Domain = typeof( DmInt ), IsPK = true, Description = "Tipo de permissão" )]
        public PermissaoMenu Tipo {
            get { return this.tipo; }
            set { this.SetPropertyValue<PermissaoMenu>( ref this.tipo, value, "Tipo" ); }
        }

        /// <summary>
        /// Leaves menu null and tipo at its enum default.
        /// </summary>
        public MenuPermissaoTipo() {
        }

        /// <summary>
        /// Assigns the fields directly instead of going through the setters. GetPermissaoList calls
        /// it, with a null menu when the list comes from the implicit conversion.
        /// </summary>
        public MenuPermissaoTipo( Menu menu, PermissaoMenu tipo )
        {
            this.menu = menu;
            this.tipo = tipo;
        }
    }
}
