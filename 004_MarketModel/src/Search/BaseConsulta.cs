/*
 * Base for listing queries. Concrete queries declare their filters as instance fields, and this
 * class finds them by reflection to name them, to list the ones in use and to join their SQL
 * clauses into a where expression. Subclasses supply the SQL, the description and the data
 * dictionary; the GetSQL overrides shown call GetFiltroCompleto to include the filters. Before a
 * filter is evaluated it receives the query's UtilizaSomenteAtivos flag, which decides whether the
 * filter's own Ativo setting counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Reflection;

using Market.Lib.Functions;

using Market.Lib.Persistence.Database.SGDB;
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence.Database.Engine;

using Market.Model.Entity;

namespace Market.Model.Search
{
    public abstract class BaseConsulta : ObjConsulta, IBaseConsulta
    {
        #region propriedades
        public DataDictionary Dicionario {
            get { return dicionario; }
            set { dicionario = value; }
        }

        private DataDictionary dicionario = new DataDictionary();
        #endregion


        #region construtores
        public BaseConsulta()
        {
            // Runs after the subclass's field initializers, so filter fields that are declared
            // with initializers already hold their objects here.
            AtualizaNomePropriedades();
        }

        /// <summary>
        /// While false, every filter counts as active regardless of its own Ativo value.
        /// </summary>
        private bool utilizaSomenteAtivos = false;

        public bool UtilizaSomenteAtivos
        {
            get { return utilizaSomenteAtivos; }
            set { utilizaSomenteAtivos = value; }
        }

        /// <summary>
        /// Sets each filter's Nome to the name of the field that holds it, so a field named
        /// Pesquisa gets Nome "Pesquisa". Fields whose value is null or is not a filter are
        /// skipped.
        /// </summary>
        protected void AtualizaNomePropriedades()
        {
            FieldInfo[] properties = GetType().GetFields(BindingFlags.Public |
                BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetField | BindingFlags.GetProperty);
            foreach (FieldInfo prop in properties.ToArray())
            {
                if (prop.GetValue(this) is IBaseConsultaFiltro)
                {
                    (prop.GetValue(this) as IBaseConsultaFiltro).Nome = prop.Name;
                }
            }
        }
        #endregion
     
        #region abstratos
        public abstract string GetDescricaoConteudo();
        public abstract void CarregarDicionario();
        public abstract string GetSQL();
        #endregion

        #region
        public DataTable GetDataTable(IConnection connection = null)
        {
            // Uses getConnectionDefault when no connection is passed.
            return DatabaseUtils.ExecuteDataTable(GetSQL(),connection ?? getConnectionDefault());
        }
        #endregion

        #region funções auxiliares

        /// <summary>
        /// Fornece quais filtros estão sendo utilizados
        /// </summary>
        /// <param name="todos">True para trazer todos os filtros</param>
        /// <returns></returns>
        public List<IBaseConsultaFiltro> GetFiltros(bool todos = false)
        {
            var filtros = new List<IBaseConsultaFiltro>();
            FieldInfo[] properties = GetType().GetFields(BindingFlags.Public |
                BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetField | BindingFlags.GetProperty);
            foreach (FieldInfo prop in properties.ToArray())
            {
                if (prop.GetValue(this) is IBaseConsultaFiltro)
                {
                    var filtro = prop.GetValue(this) as IBaseConsultaFiltro;
                    // Pushed before IsFiltroOK is called, so the filter's activity test uses the
                    // query's current setting.
                    filtro.UtilizaSomenteAtivos = UtilizaSomenteAtivos;
                    if (todos)
                    {
                        filtros.Add(filtro);
                    }
                    else if (filtro.IsFiltroOK() && filtro.GetFiltro() != string.Empty)
                    {
                        filtros.Add(filtro);
                    }
                }
            }
            return filtros;
        }


        /// <summary>
        /// Cria o SQL WHERE para a consulta
        /// </summary>
        /// <returns>Linhas do Where gerado. Caso não tenha retorna string.Empty</returns>
        public virtual string GetFiltroCompleto()
        {
            // Stays empty when no filter applies; callers test for this to decide whether to add "
            // where ".
            string where = "";

            FieldInfo[] properties = GetType().GetFields(BindingFlags.Public |
                BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetField | BindingFlags.GetProperty);

            foreach(FieldInfo prop in properties.ToArray()) 
            {
                if (prop.GetValue(this) is IBaseConsultaFiltro)
                {
                    var filtro = prop.GetValue(this) as IBaseConsultaFiltro;
                    filtro.UtilizaSomenteAtivos = UtilizaSomenteAtivos;
                    if (filtro.IsFiltroOK())
                    {
                        var clausula = filtro.GetFiltro();
                        // Empty clauses are skipped so that no dangling separator appears. The
                        // remaining clauses are joined with " and " through SQLUtils.AddClause.
                        if (!clausula.Equals(""))
                        {
                            where = SQLUtils.AddClause(where, " and ", clausula);
                        }
                    }
                }
            }

            return where;
        }

        public string AddFiltroWhere(string whereCompleto, IBaseConsultaFiltro filtro)
        {
            // Trims the filter's clause and passes it to the string overload.
            return AddFiltroWhere(whereCompleto, filtro.GetFiltro().Trim());
            
        }

        /// <summary>
        /// Appends one condition to an existing where text. With "" and "a = 1" it returns " where
        /// a = 1"; with " where a = 1" and "b = 2" it returns " where a = 1 and b = 2". A blank
        /// condition returns whereCompleto unchanged.
        /// </summary>
        public string AddFiltroWhere(string whereCompleto, string filtro)
        {
            var condicao = filtro.Trim();

            if (condicao != "")
            {
                condicao = (whereCompleto.Trim() == "" ? " where " : whereCompleto + " and ") + condicao;
            }
            else
            {
                condicao = whereCompleto;
            }

            return condicao;
        }

        /// <summary>
        /// Returns the filter expression with " where " in front, or "" when no filter applies, so
        /// the result can be appended directly to a select.
        /// </summary>
        public virtual string GetFiltroCompletoWhere()
        {
            string where = GetFiltroCompleto();
            where = (where != "" ? " where " : "") + where;

            return where;
        }

        #endregion
    }
}
