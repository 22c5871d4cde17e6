/*
 * Lists system groups ordered by name. When CdUsuario is positive, the result is cut to the groups
 * linked to that user in tb_usuario_grupo, and the inherited filter is left out. Otherwise the
 * Pesquisa fields (the code as an integer and the name as text) feed the filter from
 * GetFiltroCompletoWhere.
 */
using System;
using System.Collections.Generic;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.Sistema;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Lookup.Sistema;
using Market.Lib;
using Market.Lib.Persistence.Database;

namespace Market.Model.Search.Sistema.Acesso
{
    public class ConsultaGrupoSistema : BaseConsultaObj<GrupoSistema>
    {
        public BaseConsultaFiltroPesquisa Pesquisa = new BaseConsultaFiltroPesquisa()
        {
            Titulo = "Pesquisa",
            Padrao = true,
            Fields = new List<IBaseConsultaFields>()
            { 
                new BaseConsultaFields()
                {
                    Field = "cd_grupo",
                    Type = TypeField.tfInt  
                },
                new BaseConsultaFields()
                {
                    Field = "nm_grupo",
                    Type = TypeField.tfString  
                }                                              
            }            
        };

        /// <summary>
        /// Zero, which is the default, or any negative value means no user restriction.
        /// </summary>
        public int CdUsuario { get; set; }

        public override string GetSQL()
        {
            string sql = "SELECT * FROM sistema.tb_grupo ";
            // The branches exclude each other. With CdUsuario set to 7 the clause becomes where
            // cd_grupo in (... where x.cd_usuario = 7 ), and any Pesquisa values are ignored.
            if (CdUsuario > 0)
            {
                sql += @" where cd_grupo in ( SELECT x.cd_grupo FROM sistema.tb_usuario_grupo x
                                              where x.cd_usuario = " + this.CdUsuario + " )" ;
            }
            else
            {
                sql += GetFiltroCompletoWhere();
            }

            sql += " order by nm_grupo";

            return sql;
        }
    }
}
