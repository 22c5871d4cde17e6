/*
 * Generic listing query for a single entity type T that is mapped to one table. It builds "select
 * * from schema.table" from the mapping, adds the filters gathered by BaseConsulta and a default
 * ordering, and loads pages of T through DatabaseLoader. Paging state lives in Limit, OffSet and
 * ExistemMaisRegistros. Each call to ObtemMaisRegistros advances OffSet by the rows it read, so
 * repeated calls walk forward page by page until Limpar resets them.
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
    public abstract class BaseConsultaObj<T>: BaseConsulta, IBaseConsultaObj  where T: class, IBaseDado, new()
    {
        #region private
        /// <summary>
        /// Page size that Limpar restores, so a new query reads 10 rows per call.
        /// </summary>
        const int LIMIT_DEFAULT = 10;
        private int? limit = null;
        private int offSet;
        private bool existemMaisRegistros;
        private string[] orderBy = null;
        #endregion
        #region propriedades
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
        public IBaseDado ObjMestre { get ; set ; }
        public string[] OrderBy
        {
            get { return orderBy ?? getOrderByDefault(); }
            set { orderBy = value; }
        }
        public bool ExistemMaisRegistros
        {
            get { return existemMaisRegistros; }
            set { existemMaisRegistros = value; }
        }
        #endregion
        #region construtores
        public BaseConsultaObj()
        {
            this.Limpar();
        }
        #endregion

        #region Funções
        /// <summary>
        /// Creates a fresh instance of T to read its persisted fields and picks the first field
        /// that is not a primary key and has DataType.Varchar. It returns null when no field
        /// qualifies, and GetSQL then emits no order by. The stored orderBy field is overwritten on
        /// every call.
        /// </summary>
        protected virtual string[] getOrderByDefault()
        {
            orderBy = null;
            var fields = DatabaseUtils.GetFieldsToPersist((IBaseDado)Activator.CreateInstance(GetTypeItem()), null);

            var s = string.Empty;
    
            if (fields != null)
            {
                foreach (var id in fields)
                {
                    if (!id.Key.IsPK)
                    {
                        if (id.Key.DataType == DataType.Varchar)
                        {
                            s = id.Key.Name;
                            break;
                        }
                    }
                }
            }
                
            if(s != string.Empty)
            {
                orderBy = new string[] {s};
            }

            return orderBy;
        }

        public virtual IBaseDado LoadItem(IBaseDado item, IConnection connection = null)
        {
            // Runs the SQL from GetSQLItem and returns the first loaded row, typed as the item's
            // runtime type.
            return (IBaseDado)DatabaseLoader.LoadAll(GetSQLItem(item), item.GetType(), connection)[0];
        }

        public virtual string GetSQLItem(IBaseDado item)
        {
            var table = DatabaseUtils.GetTable(GetTypeItem());

            // A type without a mapped table cannot get an automatic single-record query, so a
            // subclass for such a type must override this method.
            if (table == null)
            {
                throw new Exception("Erro interno: Função GetSQLItem() deve ser implementada manualmente. " +
                    "Motivo: Tabela não informada.");
            }

            return "select * from " + table.Schema + "." + table.Name + " " + getWhere(item);
        }
        #endregion
        #region overrides
        public override string GetSQL()
        {
            var table = DatabaseUtils.GetTable(GetTypeItem());

            // Selects every column; the where and order by parts are appended only when they are
            // non-empty.
            var sql = "select * from " + table.Schema + "." + table.Name;
            var where = GetFiltroCompleto();

            if (!where.Equals(string.Empty))
            {
                sql += " where " + where;
            }
            
            if(OrderBy != null && OrderBy.Length != 0)
            {
                sql += " order by ";
                
                foreach (var campo in OrderBy)
                {
                    sql += campo + ",";
                }

                // Drops the trailing comma left by the loop, so {"nm_cliente","ds_cidade"} becomes
                // " order by nm_cliente,ds_cidade".
                sql = sql.Substring(0, sql.Length - 1);
            }

            return sql;
        }

        public virtual List<IBaseDado> ObtemMaisRegistros(IConnection connection = null)
        {
            var query = GetSQL();
            // A null Limit makes this comparison false, and the query then runs unpaged. With
            // Limit 10 and OffSet 20 the code appends " limit 10 OFFSET 20"; with OffSet 0 it
            // leaves out the OFFSET part.
            if (Limit > 0)
            {
                query += " limit " + Limit + (OffSet > 0 ? " OFFSET " + OffSet : "");
            }

            try
            {
                // Listing rows are loaded without their detail collections.
                var loaderParams = new LoaderParams() { LoadDetails = false };
                var result = DatabaseLoader.LoadAll<T>(query, connection, loaderParams);
                var list = new List<IBaseDado>();

                // Reset before the result is checked, so a null result leaves the flag false.
                ExistemMaisRegistros = false;

                if (result != null)
                {
                    foreach (T item in result)
                    {
                        var cli = item;
                        list.Add(cli);
                    }
                 
                    // Advances by the rows actually read. With Limit 10, a full page of 10 moves
                    // OffSet from 0 to 10 and sets the flag. A page of 7 moves OffSet to 7 and
                    // leaves the flag false.
                    OffSet = OffSet + result.Count;
                    ExistemMaisRegistros = result.Count >= Limit && Limit != null;
                }

                return list;
            }
            catch (Exception ex)
            {
                // The failing query text travels with the exception, so the caller can report
                // which SQL failed.
                throw new ConsultaException(ex.Message, this, query);
            }
        }

        public override void CarregarDicionario()
        {
            // Cleared first, so after the call the dictionary holds only T.
            Dicionario.Clear();
            Dicionario.Add(typeof(T));
        }

        public override string GetDescricaoConteudo()
        {
            var table = DatabaseUtils.GetTable(typeof(T));

            if (table == null)
            {
                return string.Empty;
            }

            return table.Description;
        }

        public Type GetTypeItem()
        {
            return typeof(T);
        }
        #endregion

        /// <summary>
        /// Restores the first-page state: 10 rows per call, offset 0 and no further rows known.
        /// </summary>
        public void Limpar()
        {
            limit = LIMIT_DEFAULT;
            offSet = 0;
            existemMaisRegistros = false;
        }
    }
}
