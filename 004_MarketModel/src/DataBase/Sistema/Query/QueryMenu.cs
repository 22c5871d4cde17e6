/*
 * Reads and writes rows of sistema.tb_menu and related sistema functions for a ModuloSistema,
 * building each SQL statement by string concatenation. Menu lists and permission summaries go
 * through DatabaseLoader.LoadAll, while GetMenuPadraoForm finds or registers the menu row of a
 * form. Script getters return the text from sistema functions, or null when no row comes back, and
 * GetScriptExcluirMenu only builds a DELETE statement. Methods with an optional IConnection pass
 * it to each call they make.
 */
using SQ = Market.Lib.Persistence.Database.Engine;
using System.Data;
using System;
using System.Collections.Generic;
using Market.Lib.Persistence.Database.SGDB;
using Market.Lib.Functions;
using Market.Model.Entity;
using Market.Model.Entity.Sistema;
using Market.Model.Search;


namespace Market.Model.DataBase.Sistema.Query
{
	public class QueryMenu
	{
		/// <summary>
		/// Lists only menus whose is_uso_sistema is false, ordered by nr_ordem; rows inserted by
		/// GetMenuPadraoForm set that flag true, so they never appear here.
		/// </summary>
		public List<Menu> MenusDoSistema(ModuloSistema moduloSistema, IConnection connection = null)
		{
			return SQ.DatabaseLoader.LoadAll<Menu>(@"SELECT 
                              cd_menu,
                              nm_menu,
                              ds_form,
                              ds_tags_pesquisa,
                              tp_icone,
                              cd_menu_pai,
                              nm_menu_reduzido_favorito,
                              tp_modulo_sistema,
                              tp_icone_favorito,
                              nr_ordem,
                              ds_link_help,
                              is_separador_acima,
                              is_uso_sistema,
                              is_indisponivel
                            FROM sistema.tb_menu 
                            where tp_modulo_sistema = " + ((int)moduloSistema) + @"
                            and is_uso_sistema = false
                            order by nr_ordem ", connection);
		}

		/// <summary>
		/// Both permission queries call sistema.fn_get_menus_permissao with the module code first;
		/// this one fills the group slot and passes null for the user, the next does the reverse.
		/// </summary>
		public List<MenuResumoPermissao> MenuResumoPermissaoGrupo(ModuloSistema moduloSistema, int codigoGrupoSistema, IConnection connection = null)
		{
			return SQ.DatabaseLoader.LoadAll<MenuResumoPermissao>(@"select cd_menu,
                               cast ((case
                                        when tp_permissao is null then nm_menu
                                        else (" + ObjConsulta.GetSQLCaseEnum(typeof(PermissaoMenu), "tp_permissao", string.Empty, false) + @")
                                      end) as public.dm_varchar500) as nm_menu,
                               tp_icone,
                               cd_menu_pai,
                               tp_permissao,
                               is_permite
                        from sistema.fn_get_menus_permissao(" + ((int)moduloSistema) + ", " + codigoGrupoSistema + ", null)", connection);
		}
		public List<MenuResumoPermissao> MenuResumoPermissaoUsuario(ModuloSistema moduloSistema, int codigoUsuario, IConnection connection = null)
		{
			return SQ.DatabaseLoader.LoadAll<MenuResumoPermissao>(@"select cd_menu,
                               cast ((case
                                        when tp_permissao is null then nm_menu
                                        else (" + ObjConsulta.GetSQLCaseEnum(typeof(PermissaoMenu), "tp_permissao", string.Empty, false) + @")
                                      end) as public.dm_varchar500) as nm_menu,
                               tp_icone,
                               cd_menu_pai,
                               tp_permissao,
                               is_permite
                        from sistema.fn_get_menus_permissao(" + ((int)moduloSistema) + ", null, " + codigoUsuario + ")", connection);
		}

		public Menu GetMenuPadraoForm(string fullName, ModuloSistema moduloSistemaAtivo, IConnection connection = null)
		{
			Menu menu = new Menu();

			// Takes the smallest cd_menu registered for this form name in the active module, so
			// duplicate rows resolve to one code.
			using (DataTable dConsulta = SQ.DatabaseUtils.ExecuteDataTable("SELECT cd_menu FROM sistema.tb_menu where ds_form = " + StringHelper.QuotedStr(fullName) + " and tp_modulo_sistema = " + ((int)moduloSistemaAtivo) + " order by cd_menu limit 1", connection))
			{
				menu.Codigo = DataTableHelper.GetInt(dConsulta, 0, "cd_menu");

				if (menu.Codigo > 0)
					menu.Load();
				else
				{
					// No positive code was found, so a row is inserted with blank names, zero
					// icons and order, and is_uso_sistema true, then read back with the same query
					// to learn the code the database assigned.
					SQ.DatabaseUtils.ExecuteNonQuery(@"INSERT INTO sistema.tb_menu ( nm_menu, ds_form, ds_tags_pesquisa, tp_icone, nm_menu_reduzido_favorito, tp_modulo_sistema,   tp_icone_favorito, nr_ordem, ds_link_help, is_separador_acima, is_uso_sistema )   VALUES ( '', " + StringHelper.QuotedStr(fullName) + ", '', 0, '', " + ((int)moduloSistemaAtivo) + ", 0, 0, '', false, true )", connection);

					using (DataTable dMenu = SQ.DatabaseUtils.ExecuteDataTable("SELECT cd_menu FROM sistema.tb_menu where ds_form = " + StringHelper.QuotedStr(fullName) + " and tp_modulo_sistema = " + ((int)moduloSistemaAtivo) + "  order by cd_menu limit 1", connection))
					{
						menu.Codigo = DataTableHelper.GetInt(dMenu, 0, "cd_menu");

						// If the re-read still gives no positive code, the Menu is returned
						// unloaded with that code.
						if (menu.Codigo > 0)
						{
							menu.Load();
						}
					}
				}
			}

			return menu;
		}

		public List<string> GetScriptPadraoConsultaMenu(int codigoMenu)
		{
			List<String> lst = new List<String>();

			using (DataTable dConsulta = SQ.DatabaseUtils.ExecuteDataTable(@"select fn_get_script_consulta_padrao_menu as ds_script from sistema.fn_get_script_consulta_padrao_menu ( " + codigoMenu + " )"))
			{
				foreach (DataRow dr in dConsulta.Rows)
				{
					lst.Add(Convert.ToString(DataReaderHelper.GetValue(dr, "ds_script", false)));
				}
			}


			// An empty result becomes null, so callers must test for null rather than an empty
			// list; GetScriptMenus follows the same rule.
			if (lst.Count == 0)
				lst = null;

			return lst;
		}

		public List<string> GetScriptMenus(ModuloSistema moduloSistema)
		{
			List<String> lst = new List<String>();

			using (DataTable dConsulta = SQ.DatabaseUtils.ExecuteDataTable("SELECT fn_get_script_menus as ds_script from sistema.fn_get_script_menus (" + ((int)moduloSistema) + ")"))
			{
				foreach (DataRow dr in dConsulta.Rows)
				{
					lst.Add(Convert.ToString(DataReaderHelper.GetValue(dr, "ds_script", false)));
				}
			}

			if (lst.Count == 0)
				lst = null;

			return lst;
		}

		public String GetScriptExcluirMenu(int codigoMenu)
		{
			// Only returns text and executes nothing; the trailing semicolon lets callers join it
			// with other statements.
			return "DELETE from sistema.tb_menu where cd_menu = " + codigoMenu + ";";
		}
	}
}
