using System.Linq;

using Market.Lib.Persistence.Database;

using Market.Lib.Persistence;

using Market.Model.Lookup.Sistema;
using Market.Model.Lookup.Sistema.Acesso;
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence;

namespace Market.Model.Entity.Sistema
{
    /// <summary>
    /// Menus favoritos de cada usuário.
    /// </summary>
    [TableAttribute("sistema", "tb_menu_favorito", "Menu favorito")]
    public class MenuFavorito : BaseDado
    {
        /// <summary>
        /// Usuário do favorito.
        /// </summary>
        private Lookup.Sistema.Acesso.LookupUsuario usuario;
        /// <summary>
        /// Menu que representa a linha.
        /// </summary>
        private LookupMenu menu;
        /// <summary>
        /// Tipo da cor do favorito.
        /// </summary>
        private TipoCorFavorito tipoCor;
        /// <summary>
        /// Nome do grupo.
        /// </summary>
        private string grupo = string.Empty;
        /// <summary>
        /// Número da ordem do favorito no grupo.
        /// </summary>
        private int ordem = 0;

        /// <summary>
        /// Construtor padrão.
        /// </summary>
        public MenuFavorito() {
            // Both lookups are created up front, so Usuario and Menu are never null on a new
            // instance. Equals reads Menu.Codigo without a check.
            this.usuario = new Lookup.Sistema.Acesso.LookupUsuario();
            this.menu = new LookupMenu();
        }


        /// <summary>
        /// Two favourites are equal when their Menu.Codigo values match. Usuario, Grupo and Ordem
        /// are ignored.
        /// </summary>
        public override bool Equals(object obj) {

            // The argument is cast with "as". Only MenuFavorito instances are expected here.
            Model.Entity.Sistema.MenuFavorito other = obj as Model.Entity.Sistema.MenuFavorito;
            if (other == null) {
                return false;
            }
            // This compares int? values, so two favourites whose menu codes are both null also
            // compare equal.
            return other.Menu.Codigo == this.Menu.Codigo;
        }


        /// <summary>
        /// Usuario do menu.
        /// </summary>
        [Field( Name = "cd_usuario", Description = "Código do usuário", Domain = typeof( DmInt ), IsPK = true )]
        [FieldView( DisplayText = "Usuário" )]
        public Lookup.Sistema.Acesso.LookupUsuario Usuario {
            // cd_usuario together with cd_menu forms the key, which allows one favourite per user
            // and menu.
            get { return this.usuario; }
            set { this.SetPropertyValue<LookupUsuario>( ref this.usuario, value, "Usuario" ); }
        }
        /// <summary>
        /// Menu origem,
        /// </summary>
        [Field( Name = "cd_menu", Description = "Código do menu", Domain = typeof( DmInt ), IsPK = true )]
        [FieldView( DisplayText = "Menu" )]
        [LookupAttribute]
        public Lookup.Sistema.LookupMenu Menu {
            get { return this.menu; }
            set { this.SetPropertyValue<LookupMenu>( ref this.menu, value, "Menu" ); }
        }
        /// <summary>
        /// Grupo de onde o menu pertence.
        /// </summary>
        [Field( Name = "nm_grupo", Description = "Nome do grupo", Domain = typeof( DmVarchar50 ), NotNull = true )]
        [FieldView( DisplayText = "Grupo" )]
        public string Grupo {
            get { return this.grupo; }
            set { this.SetPropertyValue<string>( ref this.grupo, value, "Grupo" ); }
        }
        /// <summary>
        /// Cor do menu.
        /// </summary>
        [Field( Name = "tp_cor", Description = "Tipo de cor", Domain = typeof( DmInt ), NotNull = true )]
        [FieldView( DisplayText = "Cor" )]
        public TipoCorFavorito TipoCor {
            // The colour is stored as an int in tp_cor.
            get { return this.tipoCor; }
            set { this.SetPropertyValue<TipoCorFavorito>( ref this.tipoCor, value, "TipoCor" ); }
        }
        /// <summary>
        /// Ordem do favorito.
        /// </summary>
        [Field( Name = "nr_ordem", Description = "Ordem", Domain = typeof( DmInt ), NotNull = true )]
        [FieldView( DisplayText = "Ordem" )]
        public int Ordem {
            // Ordem sets the position within Grupo. The column is NotNull, so it defaults to 0.
            get { return this.ordem; }
            set { this.SetPropertyValue<int>( ref this.ordem, value, "Ordem" ); }
        }
    }                
}
