/*
 * Lists system users ordered by name. When CdGrupo is positive, the result is cut to the users
 * linked to that group in tb_usuario_grupo, and the inherited filter is left out. Otherwise the
 * Pesquisa fields (the user code as an integer and the name as text) feed the filter from
 * GetFiltroCompletoWhere.
 */
using System;
using System.Collections.Generic;
using Market.Model.Entity.Sistema.Acesso;
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence.Database;
using Market.Model.Entity.Sistema;
using Market.Model.Lookup;
using Market.Model.Lookup.Sistema;
using Market.Lib;

namespace Market.Model.Search.Sistema.Acesso
{
    public class ConsultaUsuario : BaseConsultaObj<Usuario>
    {
        public BaseConsultaFiltroPesquisa Pesquisa = new BaseConsultaFiltroPesquisa()
        {
            Titulo = "Pesquisa",
            Padrao = true,
            Fields = new List<IBaseConsultaFields>()
            { 
                new BaseConsultaFields()
                {
                    Field = "cd_usuario",
                    Type = TypeField.tfInt  
                },
                new BaseConsultaFields()
                {
                    Field = "nm_usuario",
                    Type = TypeField.tfString  
                }                                              
            }            
        };

        /// <summary>
        /// Zero, which is the default, or any negative value means no group restriction.
        /// </summary>
        public int CdGrupo { get; set; }

        public override string GetSQL()
        {
            string sql = "select * FROM sistema.tb_sys_usuario";
            // The branches exclude each other. With CdGrupo set to 3 the clause becomes where
            // cd_usuario in (... where x.cd_grupo = 3 ), and any Pesquisa values are ignored.
            if (CdGrupo > 0)
            {
                sql += @" where cd_usuario in ( SELECT x.cd_usuario FROM sistema.tb_usuario_grupo x
                                              where x.cd_grupo = " + this.CdGrupo + " )";
            }
            else
            {
                sql += GetFiltroCompletoWhere();
            }

            sql += " order by nm_usuario";

            return sql;
        }
    }
}
