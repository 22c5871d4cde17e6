/*
 * Lists the system menus that belong to the logged-in user's module, ordered by nr_ordem, with an
 * optional search on menu code and name. GetSQL appends the clauses of the active filters first
 * and the module condition after them, so the module restriction is present in every query this
 * class builds.
 */
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Entity.Sistema;
using Market.Model.Search;
using System;
using System.Collections.Generic;

namespace Market.Lib.Forms.Search.Sistema
{
    public class ConsultaMenu : BaseConsulta
    {
        #region overrides
        public override string GetDescricaoConteudo()
        {
            return "Menus do sistema";
        }

        public override string GetSQL()
        {
            
            string sql = " SELECT nr_ordem, cd_menu_pai, " +
                        "  is_separador_acima ," +
                        "  cd_menu," +
                        "  nm_menu, nm_menu_reduzido_favorito," +
                        "  ds_form," +
                        "  ds_tags_pesquisa," +
                        "  tp_icone," +
                        "  tp_modulo_sistema," +
                        "  tp_icone_favorito," +
                        "  " +
                        "  ds_link_help" +
                        " FROM " +
                        "  sistema.tb_menu  ";
            var where = GetFiltroCompleto();
            // With no active filter the where text is empty and no " and " is added, which gives
            // "where  tp_modulo_sistema = N". The module enum is cast to its integer value, so a
            // module whose value is 2 yields "tp_modulo_sistema = 2".
            sql += " where " + where + (where != string.Empty ? " and " : "") + " tp_modulo_sistema = " + ((int)Market.Model.Entity.Sistema.Acesso.UsuarioLogado.Value.ModuloSistema).ToString();
            sql += " order by nr_ordem";


            return sql;
        }

        public override void CarregarDicionario()
        {
            // Registers Menu as the entity behind the listed columns.
            Dicionario.Add(typeof(Menu)); 
        }
        #endregion

        #region propriedades
        /// <summary>
        /// Declared as a field with an initializer so the object already exists when the
        /// BaseConsulta constructor runs, because C# runs derived field initializers before the
        /// base constructor. The reflective scans in BaseConsulta then see it among the instance
        /// fields under the name Pesquisa.
        /// </summary>
        public BaseConsultaFiltroPesquisa Pesquisa = new BaseConsultaFiltroPesquisa()
        {
            Titulo = "Pesquisa",
            Padrao = true,
            Fields = new List<IBaseConsultaFields>() 
            { 
                new BaseConsultaFields() { Field = "cd_menu", Type = TypeField.tfInt},
                new BaseConsultaFields() { Field = "nm_menu", Type = TypeField.tfString}
            }
        };
        #endregion
    }
}
