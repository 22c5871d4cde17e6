using System.Linq;

using System.Data.SqlClient;

using Market.Lib.Functions;
using Market.Lib.Persistence.Database;

using Market.Lib.Forms.Search.Sistema;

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
    /// Menu do sistema de onde o usuário pode escolher as opções.
    /// </summary>
    [TableAttribute("sistema", "tb_menu", "Menu")]
    public class Menu : BaseDado
    {
        /// <summary>
        /// Nome do menu.
        /// </summary>
        private string nome = string.Empty;
        /// <summary>
        /// Nome que vai aparecer nos favoritos, esse campo deve ter no máximo dezoito caracteres.
        /// Se não colocado, o sistema formata e limita o nome nos favoritos, pegando os primeiros
        /// dezoito caracteres.
        /// </summary>
        private string nomeReduzidoFavorito = string.Empty;
        /// <summary>
        /// Caminho do formulário que é ativado ao escolher o menu.
        /// </summary>
        private string form = string.Empty;
        /// <summary>
        /// Tags de pesquisa do menu.
        /// </summary>
        private string tagsPesquisa = string.Empty;
        /// <summary>
        /// Tipo do ícone que vai aparecer no botão.
        /// </summary>
        private IconeMenu iconeMenu = IconeMenu.Nenhum;
        /// <summary>
        /// Tipo do ícone que vai aparecer no botão dos favoritos.
        /// </summary>
        private IconeFavorito iconeFavorito = IconeFavorito.Nenhum;
        /// <summary>
        /// Link do help.
        /// </summary>
        private string linkHelp = "www.help.example/gestor";

        /// <summary>
        /// Menu pai.
        /// </summary>
        private Lookup.Sistema.LookupMenu pai;
        /// <summary>
        /// Código do menu.
        /// </summary>
        private int? codigo;
        /// <summary>
        /// Ordem do menu
        /// </summary>
        private int ordem = 0;
        /// <summary>
        /// Modulo do sistema.
        /// </summary>
        private ModuloSistema moduloSistema;
        /// <summary>
        /// Permissões
        /// </summary>
        private MenuPermissaoTipoList permissoes = null;
        /// <summary>
        /// Mostra o separador acima do menu
        /// </summary>
        private bool separadorAcima = false;
        /// <summary>
        /// Indisponivel
        /// </summary>
        private bool indisponivel = false;

        /// <summary>
        /// Menu pai.
        /// </summary>
        [Field(Name = "cd_menu_pai", Description = "Menu pai", Domain = typeof(DmCodigo))]
        [FieldView(TypeConsulta = typeof(ConsultaMenu), CampoRetorno = "cd_menu", DisplayText = "Menu pai")]
        public Lookup.Sistema.LookupMenu Pai
        {
            // The parent is held as a lookup, not as a full Menu. The search screen returns
            // cd_menu as its value.
            get { return this.pai; }
            set { this.SetPropertyValue<Lookup.Sistema.LookupMenu>(ref this.pai, value, "Pai"); }
        }

        /// <summary>
        /// Código do menu.
        /// </summary>
        [Field(Name = "cd_menu", Description = "Código do menu", Domain = typeof(DmCodigo), IsPK = true, AutoIncrement = true)]
        [FieldView(TypeConsulta = typeof(ConsultaMenu), DisplayText = "Menu")]
        public int? Codigo
        {
            // This is the auto-increment primary key, so it stays null until the menu is saved.
            get { return this.codigo; }
            set { this.SetPropertyValue<int?>(ref this.codigo, value, "Codigo"); }
        }

        /// <summary>
        /// Ordem do menu
        /// </summary>
        [Field(Name = "nr_ordem", Description = "Número da ordem", Domain = typeof(DmInt), NotNull = true)]
        [FieldView(DisplayText = "Ordem")]
        public int Ordem
        {
            get { return this.ordem; }
            set { this.SetPropertyValue<int>(ref this.ordem, value, "Ordem"); }
        }

        /// <summary>
        /// Nome do menu.
        /// </summary>
        [Field(Name = "nm_menu", Description = "Nome do menu", Domain = typeof(DmVarchar50), NotNull = true)]
        [FieldView(DisplayText = "Nm.Menu")]
        public string Nome
        {
            // The field starts as an empty string, not null. The column is NotNull.
            get { return this.nome; }
            set { this.SetPropertyValue<string>(ref this.nome, value, "Nome"); }
        }

        /// <summary>
        /// Nome que vai aparecer nos favoritos, esse campo deve ter no máximo dezoito caracteres.
        /// Se não colocado, o sistema formata e limita o nome nos favoritos, pegando os primeiros
        /// dezoito caracteres.
        /// </summary>
        [Field(Name = "nm_menu_reduzido_favorito", Description = "Nome do menu que vai nos favoritos", Domain = typeof(DmVarchar18), NotNull = true)]
        [FieldView(DisplayText = "Nm.Menu favorito")]
        public string NomeReduzidoFavorito
        {
            // The column is DmVarchar18, which matches the eighteen-character limit given in the
            // summary above.
            get { return this.nomeReduzidoFavorito; }
            set { this.SetPropertyValue<string>(ref this.nomeReduzidoFavorito, value, "NomeReduzidoFavorito"); }
        }

        /// <summary>
        /// Caminho do formulario que é ativado ao escolher o menu.
        /// </summary>
        [Field(Name = "ds_form", Description = "Descrição formulário", Domain = typeof(DmVarchar1000))]
        [FieldView(DisplayText = "Descrição form")]
        public string Form
        {
            get { return this.form; }
            set { this.SetPropertyValue<string>(ref this.form, value, "Form"); }
        }

        /// <summary>
        /// Tags de pesquisa do menu.
        /// </summary>
        [Field(Name = "ds_tags_pesquisa", Description = "Tags de pesquisa do menu", Domain = typeof(DmVarchar500))]
        [FieldView(DisplayText = "Tags de pesquisa")]
        public string TagsPesquisa
        {
            get { return this.tagsPesquisa; }
            set { this.SetPropertyValue<string>(ref this.tagsPesquisa, value, "TagsPesquisa"); }
        }

        /// <summary>
        /// Icone do menu.
        /// </summary>
        [Field(Name = "tp_icone", Description = "Tipo do ícone", Domain = typeof(DmInt), NotNull = true)]
        [FieldView(DisplayText = "Tipo ícone")]
        public IconeMenu IconeMenu
        {
            // The enum is stored as an int (DmInt). Renumbering its members changes what existing
            // rows mean.
            get { return this.iconeMenu; }
            set { this.SetPropertyValue<IconeMenu>(ref this.iconeMenu, value, "IconeMenu"); }
        }

        /// <summary>
        /// Icone do menu nos favoritos.
        /// </summary>
        [Field(Name = "tp_icone_favorito", Description = "Tipo do ícone nos favoritos", Domain = typeof(DmInt), NotNull = true)]
        [FieldView(DisplayText = "Tipo ícone favorito")]
        public IconeFavorito IconeFavorito
        {
            get { return this.iconeFavorito; }
            set { this.SetPropertyValue<IconeFavorito>(ref this.iconeFavorito, value, "IconeFavorito"); }
        }

        /// <summary>
        /// Modulo do sistema
        /// </summary>
        [Field(Name = "tp_modulo_sistema", Description = "Modulo sistema", Domain = typeof(DmInt), NotNull = true)]
        [FieldView(DisplayText = "Tipo módulo sistema")]
        public ModuloSistema ModuloSistema
        {
            // This is also stored as an int and is NotNull, so every menu must belong to a module.
            get { return this.moduloSistema; }
            set { this.SetPropertyValue<ModuloSistema>(ref this.moduloSistema, value, "ModuloSistema"); }
        }

        /// <summary>
        /// Incluir separador acima do menu.
        /// </summary>
        [Field(Name = "is_separador_acima", Description = "Incluir separador no menu", Domain = typeof(DmBooleano), NotNull = true)]
        [FieldView(DisplayText = "Separador acima")]
        public bool SeparadorAcima
        {
            get { return this.separadorAcima; }
            set { this.SetPropertyValue<bool>(ref this.separadorAcima, value, "SeparadorAcima"); }
        }

        /// <summary>
        /// Indica se o menu está indisponível durante o processo de desenvolvimento do módulo.
        /// </summary>
        [Field(Name = "is_indisponivel", Description = "Deixa o menu indisponível durante o processo de desenvolvimento. Nesse caso somente usuários do sistema conseguirão acessar o menu.", Domain = typeof(DmBooleano), NotNull = true)]
        [FieldView(DisplayText = "Indisponível")]
        public bool Indisponivel
        {
            // This flag does not take part in HabilitarNoMenuPrincipal. Any handling of it happens
            // elsewhere.
            get { return this.indisponivel; }
            set { this.SetPropertyValue<bool>(ref this.indisponivel, value, "Indisponivel"); }
        }
        /// <summary>
        /// Link do help
        /// </summary>
        [Field(Name = "ds_link_help", Description = "Link do help", Domain = typeof(DmVarchar1000), NotNull = true)]
        [FieldView(DisplayText = "Link help")]
        public string LinkHelp
        {
            // The field starts with a non-empty default so that the NotNull column has a value on
            // new menus.
            get { return this.linkHelp; }
            set { this.SetPropertyValue<string>(ref this.linkHelp, value, "LinkHelp"); }
        }
        /// <summary>
        /// Tipo das permissões.
        /// </summary>
        [FieldDetail]
        public MenuPermissaoTipoList Permissoes
        {
            // This holds the detail rows from tb_menu_permissao_tipo. It starts as null, and
            // Permite checks for that case.
            get { return this.permissoes; }
            set { this.SetPropertyValue<MenuPermissaoTipoList>(ref this.permissoes, value, "Permissoes"); }
        }

        /// <summary>
        /// Verifica se o membro logado tem pelo menos uma permissão no menu 
        /// e habilita se o botão sera exibido ou não na tela inicial do 
        /// sistema, de acordo com a permissão do usuario.
        /// </summary>
        /// <returns>true se deve exibir e false caso contrário.</returns>
        public bool HabilitarNoMenuPrincipal() {
            bool enabled = false;
            // Permissions whose Menu is null are skipped. A match is made on menu code alone, so
            // any permission type is enough to show the button.
            if( !UsuarioLogado.Value.Permissoes.IsEmpty()
                && UsuarioLogado.Value.Permissoes.Find( p => p.Menu != null && p.Menu.Codigo == this.Codigo ) != null ) {
                enabled = true;
            }
            // This check comes after the lookup and forces the result to true, so a user with
            // permissions disabled sees every menu.
            if( UsuarioLogado.Value.DesativarPermissoes ) {
                enabled = true;
            }
            return enabled;
        }
        /// <summary>
        /// Determina se o menu permite a permissão informada.
        /// </summary>
        /// <param name="permissao">Permissão a verificar.</param>
        /// <returns>true se permite, caso contrário false.</returns>
        public bool Permite( PermissaoMenu permissao ) {
            // A null list means no permission has been loaded or set. The answer is false rather
            // than an exception.
            if( this.Permissoes == null ) {
                return false;
            }
            // The menu is passed along so that each entry is matched by this menu's Codigo and the
            // permission type.
            return this.Permissoes.Permite( this, permissao );
        }
    }
}
