using System;
using System.Collections.Generic;
using Market.Lib.Persistence.Database.Engine;
using Market.Model.Entity.Sistema.Consulta;

namespace Market.Model.DataBase.Sistema.Query {
    public class QueryConsulta {

        /// <summary>
        /// Retorna os padrões de consulta de um menu.
        /// </summary>
        /// <param name="codigoMenu">Código do menu.</param>
        /// <param name="dsIdentificador">Identificador para cada Xml (Consulta/Entrada).</param>
        /// <param name="tipoConsulta">Tipo da consulta dos registros (Todos / Somente o usuario).</param>
        /// <param name="codigoUsuario">Codigo do usuario.</param>
        /// <returns>Lista de padrões de consulta.</returns>
        public List<PadraoConsulta> PadroesConsulta( int codigoMenu, string dsIdentificador, int tipoConsulta, int codigoUsuario ) {

            string sql = "SELECT " +
                            "* " +
                            "FROM sistema.tb_padrao_consulta " +
                            "where cd_menu = " + codigoMenu.ToString() + " and " +
                            "ds_identificador = '" + dsIdentificador.Replace( "'", "''" ) + "' and " +
                            "tp_consulta = " + tipoConsulta.ToString() + " and " +
                            "(( cd_usuario = " + codigoUsuario.ToString() + " ) or (cd_usuario is null) ) " +
                            " order by coalesce( cd_usuario, 0 ), nm_padrao ";

            return DatabaseLoader.LoadAll<PadraoConsulta>( sql );
        }
    }
}
