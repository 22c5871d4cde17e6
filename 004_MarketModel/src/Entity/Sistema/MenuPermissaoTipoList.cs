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
            // A null argument gives an empty list. A value gives the one entry of the member of
            // PermissaoMenu equal to it (PermissaoMenu is no flags enum: 3 is Consultar).
            if( permissoes.HasValue ) {
                foreach( PermissaoMenu p in Enum.GetValues( typeof( PermissaoMenu ) ) ) {
                    if( p == permissoes.Value ) {
                        list.Add( new MenuPermissaoTipo( m, p ) );
                    }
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
                // Entries without a Menu never match. The match is on menu code and exact
                // permission type.
                if( m.Menu != null && m.Menu.Codigo == menu.Codigo
                    && m.Tipo == permissao ) {
                    return true;
                }
            }
            return false;
        }
    }
}
