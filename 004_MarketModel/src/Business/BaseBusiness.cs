/*
 * Wraps the library's database helpers (DatabaseUtils, DatabaseLoader, DatabasePersist) in static
 * methods that subclasses use to query, load and write IBaseDado objects. Each helper forwards its
 * arguments unchanged and turns any exception into a BusinessException with an empty solution. The
 * detail text joins DS_MSG_ORIGINAL, the caught message and MExceptionHelper.DS_FIM_MSG_ORIGINAL,
 * and adds DS_SQL_DB with the SQL when the helper was given SQL. Validate is an empty virtual hook
 * that derived classes override and call before writing.
 */
using Market.Lib.Functions;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Entity;
using System;
using System.Collections.Generic;
using System.Data;

namespace Market.Model.Business
{
    /// <summary>
    /// Has no instance state; everything here is static except the Validate hook.
    /// </summary>
    public abstract class BaseBusiness
    {
        #region Constantes

        /// <summary>
        /// Opens the caught message inside a BusinessException detail; the closing marker comes
        /// from MExceptionHelper.DS_FIM_MSG_ORIGINAL.
        /// </summary>
        public const string DS_MSG_ORIGINAL = "Msg.Original:";
        public const string DS_SQL_DB = "SQL.:";

        #endregion

        #region Validate

        /// <summary>
        /// Does nothing here. Overrides call it before a write and throw to stop it; typeChange
        /// tells which kind of change is coming.
        /// </summary>
        public virtual void Validate(IBaseDado dado, TypeChange typeChange = TypeChange.None, IConnection connection = null)
        {
        }

        #endregion

        #region Database Selects

        /// <summary>
        /// On failure the detail reads DS_MSG_ORIGINAL, a space, the caught message, the end
        /// marker, a space, DS_SQL_DB, a space and the SQL. This keeps both the cause and the
        /// failing statement in the exception.
        /// </summary>
        protected static DataTable executeDataTable(string sql, IConnection connection = null)
        {
            try
            {
                return DatabaseUtils.ExecuteDataTable(sql, connection);
            }
            catch (Exception ex)
            {
                throw new BusinessException("Erro inesperado durante processo com o banco de dados.", "", DS_MSG_ORIGINAL + " " + ex.Message + MExceptionHelper.DS_FIM_MSG_ORIGINAL + " " + DS_SQL_DB + " " + sql);
            }
        }

        /// <summary>
        /// Returns the library's integer result for a statement that yields no table. Errors are
        /// wrapped like executeDataTable, with the SQL included.
        /// </summary>
        protected static int executeNonQuery(string sql, IConnection connection = null)
        {
            try
            {
                return DatabaseUtils.ExecuteNonQuery(sql, connection);
            }
            catch (Exception ex)
            {
                throw new BusinessException("Erro inesperado durante processo com o banco de dados. ", "", DS_MSG_ORIGINAL + " " + ex.Message + MExceptionHelper.DS_FIM_MSG_ORIGINAL + " " + DS_SQL_DB + " " + sql);
            }
        }
        #endregion

        #region Data Base persistence

        /// <summary>
        /// Forwards filterOnlyPK (true by default) to DatabaseLoader.Load and returns its boolean.
        /// The wrapped detail carries no SQL text.
        /// </summary>
        protected static bool loadDB(IBaseDado dado, IConnection connection = null, bool filterOnlyPK = true, LoaderParams pars = null)
        {
            try
            {
                return DatabaseLoader.Load(dado, filterOnlyPK, connection, pars);
            }
            catch (Exception ex)
            {
                throw new BusinessException("Erro inesperado ao carregar informações do banco de dados.", "", DS_MSG_ORIGINAL + " " + ex.Message + MExceptionHelper.DS_FIM_MSG_ORIGINAL);
            }
        }

        /// <summary>
        /// Copies only the first returned row into obj and ignores any further rows. Details are
        /// loaded afterwards only when LoaderParamsHelper.GetLoadDetails(pars) is true. Returns
        /// false and leaves obj untouched when no rows come back.
        /// </summary>
        protected static bool loadDB_SQL(IBaseDado obj, string sql, IConnection connection = null, LoaderParams pars = null)
        {
            try
            {
                using (DataTable dt = DatabaseUtils.ExecuteDataTable(sql, connection))
                {
                    if (dt.Rows.Count > 0)
                    {
                        DatabaseLoader.SetObjectValues(obj, dt.Rows[0], connection);
                        if (LoaderParamsHelper.GetLoadDetails(pars))
                        {
                            DatabaseLoader.LoadDetails(obj, connection);
                        }
                        return true;
                    }
                    return false;
                }

            }
            catch (Exception ex)
            {
                throw new BusinessException("Erro inesperado ao carregar informações do banco de dados. ", "", DS_MSG_ORIGINAL + " " + ex.Message + MExceptionHelper.DS_FIM_MSG_ORIGINAL + " " + DS_SQL_DB + " " + sql + " ");
            }
        }

        /// <summary>
        /// Loads the row at index row (0 by default) of an already fetched table through
        /// loadDB_DataRow. Returns false without touching obj when the table is empty.
        /// </summary>
        protected static bool loadDB_DataTable(DataTable dt, IBaseDado obj, int row = 0, IConnection connection = null, LoaderParams pars = null)
        {
            try
            {
                //Dados Itens
                if (dt.Rows.Count > 0)
                {
                    loadDB_DataRow(dt.Rows[row], obj, connection, pars);
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                throw new BusinessException("Erro inesperado ao carregar informações do banco de dados. ", "", DS_MSG_ORIGINAL + " " + ex.Message + MExceptionHelper.DS_FIM_MSG_ORIGINAL);
            }
        }

        /// <summary>
        /// Runs the same two steps as the single-row branch of loadDB_SQL, for a row the caller
        /// already holds: values first, then details when pars asks for them.
        /// </summary>
        protected static void loadDB_DataRow(DataRow row, IBaseDado obj, IConnection connection = null, LoaderParams pars = null)
        {
            try
            {
                //Dados Itens
                DatabaseLoader.SetObjectValues(obj, row, connection);
                if (LoaderParamsHelper.GetLoadDetails(pars))
                {
                    DatabaseLoader.LoadDetails(obj, connection);
                }
            }
            catch (Exception ex)
            {
                throw new BusinessException("Erro inesperado ao carregar informações do banco de dados. ", "", DS_MSG_ORIGINAL + " " + ex.Message + MExceptionHelper.DS_FIM_MSG_ORIGINAL);
            }
        }

        /// <summary>
        /// Public entry point that maps each row of sql into a new T, so T must be a class with a
        /// parameterless constructor. Failures are wrapped with the SQL in the detail.
        /// </summary>
        public static List<T> LoadAllDB<T>(string sql, IConnection connection = null, LoaderParams pars = null) where T : class, new()
        {
            try
            {
                return DatabaseLoader.LoadAll<T>(sql, connection, pars);
            }
            catch (Exception ex)
            {
                throw new BusinessException("Erro inesperado ao carregar informações do banco de dados.", "", DS_MSG_ORIGINAL + " " + ex.Message + MExceptionHelper.DS_FIM_MSG_ORIGINAL + " " + DS_SQL_DB + " " + sql);
            }
        }

        /// <summary>
        /// propertyName is forwarded to DatabaseLoader.LoadDetails and is null by default.
        /// </summary>
        protected static void loadDBDetails(IBaseDado dado, IConnection connection = null, string propertyName = null)
        {
            try
            {
                DatabaseLoader.LoadDetails(dado, connection, propertyName);
            }
            catch (Exception ex)
            {
                throw new BusinessException("Erro inesperado ao carregar informações do banco de dados. ", "", DS_MSG_ORIGINAL + " " + ex.Message + MExceptionHelper.DS_FIM_MSG_ORIGINAL);
            }
        }

        /// <summary>
        /// Insert, update and delete share one shape. Each forwards dado, connection,
        /// useTransaction (true by default) and pars to DatabasePersist and returns its integer
        /// result.
        /// </summary>
        protected static int insertDB(IBaseDado dado, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            try
            {
                return DatabasePersist.Insert(dado, connection, useTransaction, pars);
            }
            catch (Exception ex)
            {
                throw new BusinessException("Erro inesperado durante processo com o banco de dados. ", "", DS_MSG_ORIGINAL + " " + ex.Message + MExceptionHelper.DS_FIM_MSG_ORIGINAL);
            }
        }

        protected static int updateDB(IBaseDado dado, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            try
            {
                return DatabasePersist.Update(dado, connection, useTransaction, pars);
            }
            catch (Exception ex)
            {
                throw new BusinessException("Erro inesperado durante processo com o banco de dados. ", "", DS_MSG_ORIGINAL + " " + ex.Message + MExceptionHelper.DS_FIM_MSG_ORIGINAL);
            }
        }

        protected static int deleteDB(IBaseDado dado, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            try
            {
                return DatabasePersist.Delete(dado, connection, useTransaction, pars);
            }
            catch (Exception ex)
            {
                throw new BusinessException("Erro inesperado durante processo com o banco de dados. ", "", DS_MSG_ORIGINAL + " " + ex.Message + MExceptionHelper.DS_FIM_MSG_ORIGINAL);
            }
        }

        /// <summary>
        /// oldDado is this method's fourth parameter but the second argument of
        /// DatabasePersist.Persist, right after dado.
        /// </summary>
        protected static int persistDB(IBaseDado dado, IConnection connection = null, bool useTransaction = true, IBaseDado oldDado = null, PersistParams pars = null)
        {
            try
            {
                return DatabasePersist.Persist(dado, oldDado, connection, useTransaction, pars);
            }
            catch (Exception ex)
            {
                throw new BusinessException("Erro inesperado durante processo com o banco de dados. ", "", DS_MSG_ORIGINAL + " " + ex.Message + MExceptionHelper.DS_FIM_MSG_ORIGINAL);
            }
        }

        #endregion
    }
}
