/*
 * Per-type worker used by BaseConsultaObjTipo. It knows the entity type T, builds the listing SQL
 * from the owner's filters that are in use, wraps that SQL for single-record lookups, and loads
 * pages of T. It holds its own Limit, OffSet and ExistemMaisRegistros, which the owner sets before
 * each load and reads back afterwards, so the paging across calls is kept by the owner rather than
 * by this object.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Market.Lib.Persistence.Database.SGDB;
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence.Database.Engine;

using Market.Model.Entity;

namespace Market.Model.Search
{
    public class BaseConsultaObjTipoItem<T> : ObjConsulta,
        IBaseConsultaObjTipoItem   where T: class, IBaseDado, new()
    {
        public BaseConsultaObjTipoItem() 
        {
            this.Limpar();
        }

        #region private
        private int? limit;
        private bool existemMaisRegistros;
        private int offSet;
        #endregion

        #region propriedades
        public bool ExistemMaisRegistros
        {
            get { return existemMaisRegistros; }
            set { existemMaisRegistros = value; }
        }

        public int? Limit
        {
            get { return limit; }
            set { limit = value; }
        }

        public int OffSet
        {
            get { return offSet; }
            set { offSet = value; }
        }
        #endregion

        #region Funções
        /// <summary>
        /// Creates a fresh T to read its persisted fields and returns the first field that is
        /// neither a primary key nor a non-string type, as a one-element array. It returns null
        /// when T has no such field, and in that case no order by is emitted.
        /// </summary>
        public virtual string[] GetOrderByDefault()
        {
            string[] orderBy = null;
            var fields = DatabaseUtils.GetFieldsToPersist((IBaseDado)Activator.CreateInstance(GetTypeItem()), null);
            
            var s = string.Empty;

            if (fields != null)
            {
                foreach (var id in fields)
                {
                    // Ignora PK
                    if (!id.Key.IsPK )
                    {
                        // Ignora campos que não sejam do tipo string
                        if (id.Key.DataType == DataType.Varchar)
                        {
                            s = id.Key.Name;
                            break;
                        }
                    }
                }
            }

            if (s != string.Empty)
            {
                orderBy = new string[] { s };
            }

            return orderBy;
        }
        public virtual IBaseDado LoadItem(IBaseConsultaObjTipo objConsulta, IBaseDado item, IConnection connection = null)
        {
            // Runs the wrapped single-record SQL. A null result gives null; otherwise the first
            // row is returned as the item's runtime type.
            var l = DatabaseLoader.LoadAll(GetSQLItem(objConsulta, item), item.GetType(), connection);
            if (l == null)
            {
                return null;
            }
            return (IBaseDado)l[0];
        }

        public virtual string GetSQLItem(IBaseConsultaObjTipo objConsulta, IBaseDado item)
        {
            // The owner's full listing SQL becomes a derived table under the alias xwzzwx.
            // getWhere receives the same alias, so its conditions refer to the columns of the
            // subquery.
            return "select xwzzwx.* from (" + GetSQL(objConsulta) + ") xwzzwx " + getWhere(item, "xwzzwx");
        }
        #endregion


        #region abstratos

        public virtual string GetSQL(IBaseConsultaObjTipo objConsulta)
        {
            // Only filters that pass IsFiltroOK and produce a non-empty clause are returned, so
            // the where part holds just the filters in use.
            var filtros = ((IBaseConsulta)objConsulta).GetFiltros();
            var table = DatabaseUtils.GetTable(GetTypeItem());

            var sql = "select * from " + table.Schema + "." + table.Name;
            var where = getWhereListFiltros(filtros);

            if (!where.Equals(string.Empty))
            {
                sql += " where " + where;
            }

            // Always uses the type's default ordering, not the owner's OrderBy property.
            var orderBy = GetOrderByDefault();
            if (orderBy != null && orderBy.Length != 0)
            {
                sql += " order by ";

                foreach (var campo in orderBy)
                {
                    sql += campo + ",";
                }

                sql = sql.Substring(0, sql.Length - 1);
            }

            return sql;
        }

        public virtual List<IBaseDado> ObtemMaisRegistros(string sqlPrincipal, IConnection connection = null)
        {
            var query = sqlPrincipal;
            // After Limpar, Limit is 0, so no limit clause is added and all rows are read unless
            // the owner has copied in its own Limit. For example, Limit 10 with OffSet 30 appends
            // " limit 10 OFFSET 30".
            if (Limit > 0)
            {
                query += " limit " + Limit + (OffSet > 0 ? " OFFSET " + OffSet : "");
            }

            var loaderParams = new LoaderParams() { LoadDetails = false };
            var result = DatabaseLoader.LoadAll<T>(query, connection, loaderParams);
            var list = new List<IBaseDado>();

            ExistemMaisRegistros = false;

            if (result != null)
            {
                foreach (T item in result)
                {
                    var cli = item;
                    list.Add(cli);
                }

                // Moves OffSet by the rows read. The flag is true only for a full page, such as 10
                // rows with Limit 10, and it stays false when Limit is null.
                OffSet = OffSet + result.Count;
                ExistemMaisRegistros = result.Count >= Limit && Limit != null;
            }

            return list;
        }


        #endregion

        public Type GetTypeItem()
        {
            return typeof(T);
        }

        public string DescricaoConteudo()
        {
            var table = DatabaseUtils.GetTable(typeof(T));

            if (table == null)
            {
                return string.Empty;
            }

            return table.Description;
        }
        public void Limpar()
        {
            // Zero means unpaged here, unlike the owner's default of 10.
            limit = 0;
            offSet = 0;
            existemMaisRegistros = false;
        }
    }
}
