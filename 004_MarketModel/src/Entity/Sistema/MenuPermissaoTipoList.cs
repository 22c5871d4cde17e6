using System;
using System.Collections.Generic;

namespace Market.Model.Entity.Sistema
{
    /// <summary>
    /// Lista do tipos de permissão.
    /// </summary>
    public class MenuPermissaoTipoList : List<MenuPermissaoTipo>
    {

        /// <summary>
        /// Conversão para enum permissão.
        /// </summary>
        /// <param name="p">Permissões a converter.</param>
        public static implicit operator MenuPermissaoTipoList( PermissaoMenu? p ) {
            // The conversion passes a null menu, so every entry it builds has Menu set to null.
            return GetPermissaoList( null, p );
        }

        /// <summary>
        /// Retornar a lista de permissões.
        /// </summary>
        /// <param name="m">Menu que agrega as permissões.</param>
        /// <param name="permissoes">Enum das permissões.</param>
        /// <returns>Lista de permissões do menu.</returns>
        public static MenuPermissaoTipoList GetPermissaoList( Menu m, PermissaoMenu? permissoes ) {

            MenuPermissaoTipoList list = new MenuPermissaoTipoList();
            // A null argument gives an empty list. Any value gives one entry per member of
            // PermissaoMenu, whichever flags the value holds.
            if( permissoes.HasValue ) {
                foreach( PermissaoMenu p in Enum.GetValues( typeof( PermissaoMenu ) ) ) {
                    list.Add( new MenuPermissaoTipo( m, p ) );
                }
            }
            return list;
        }

        /// <summary>
        /// Converte a lista de permissões do menu em um tipo enum.
        /// </summary>
        public PermissaoMenu? GetEnumPermissoes() {
            // An empty list gives null, which mirrors the null input accepted by GetPermissaoList.
            if( this.Count == 0 ) {
                return null;
            }
            // The entry types are combined with a bitwise OR. For example, flag values 1 and 4
            // give 5.
            PermissaoMenu permissoes = this[ 0 ].Tipo;
            for( int x = 1; x < this.Count; x++ ) {
                permissoes |= this[ x ].Tipo;
            }
            return permissoes;
        }

        /// <summary>
        /// Determina se um determinado menu tem permissão para a permissao dada por argumento.
        /// </summary>
        /// <param name="menu">Menu de referencia.</param>
        /// <param name="permissao">Permissão.</param>
        /// <returns>Retorna true se tem, caso contrário false.</returns>
        public bool Permite( Menu menu, PermissaoMenu permissao ) {
            foreach( var m in this ) {
                // Every entry needs a non-null Menu here. The match is on menu code and exact
                // permission type.
                if( m.Menu.Codigo == menu.Codigo
                    && m.Tipo == permissao ) {
                    return true;
                }
            }
            return false;
        }
    }
}
