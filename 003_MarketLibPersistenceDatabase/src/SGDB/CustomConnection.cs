/*
 * Provides the shared base for database connections. Subclasses supply the provider DbConnection,
 * Connect, Disconnect and the schema and table listings; this class runs SQL, counts nested
 * transactions and logs through LogManager. Every execute and transaction method first calls
 * CheckConnection, so a closed connection is opened when first needed. ExecuteNonQuery and
 * ExecuteReader log the SQL before running it and the outcome after, and they rethrow failures;
 * ExecuteDataTable loads a reader into a DataTable. BeginTransation, Commit and Rollback share
 * TransactionCount and one stored transaction, so nested pairs reuse a single provider transaction
 * and only the outermost Commit or Rollback reaches it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Market.Lib.Functions;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Log;

namespace Market.Lib.Persistence.Database.SGDB
{
    public abstract class CustomConnection : IConnection, IDisposable
    {
        public string ConnectionString { get; set; }

        /// <summary>
        /// May be null before the subclass creates its provider connection; Connected and Dispose
        /// both check for this.
        /// </summary>
        public abstract DbConnection Connection { get; }

        public bool Connected
        {
            get
            {
                // Any state other than Closed counts as connected, including Connecting and
                // Broken.
                return
                    this.Connection != null
                    && this.Connection.State != ConnectionState.Closed;
            }
            // Opens or closes only when the assigned value differs from the current state.
            set
            {
                if (!value && this.Connected)
                {
                    this.Disconnect();
                }
                else if (value && !this.Connected)
                {
                    this.Connect();
                }
            }
        }

        public abstract void Connect();

        public abstract void Disconnect();

        public ISGDB SGDB { get; set; }

        /// <summary>
        /// Nesting depth of BeginTransation calls not yet matched by Commit or Rollback. It has a
        /// public setter, so code outside these methods can also change it.
        /// </summary>
        public int TransactionCount { get; set; }

        public DefaultValues DefaultValues { get; set; }

        public PersistParams PersistParams { get; set; }

        public CustomConnection()
        {
            this.TransactionCount = 0;
        }

        /// <summary>
        /// Links the engine back to this connection. sgdb must not be null, or the assignment
        /// throws NullReferenceException.
        /// </summary>
        public CustomConnection(string connectionString, ISGDB sgdb)
            : this()
        {
            this.ConnectionString = connectionString;
            this.SGDB = sgdb;
            this.SGDB.Connection = this;
        }

        /// <summary>
        /// Closes an open connection before disposing the provider object, so Disconnect runs while
        /// the provider connection is still usable.
        /// </summary>
        public void Dispose()
        {
            if (this.Connected)
            {
                this.Disconnect();
            }

            if (this.Connection != null)
            {
                this.Connection.Dispose();
            }
        }

        public int ExecuteNonQuery(string sql)
        {
            // Rejects blank SQL only after connecting, so even a rejected call opens the
            // connection.
            this.CheckConnection();
            this.CheckEmptySQL(sql);
            using (var cmd = this.Connection.CreateCommand())
            {
                cmd.CommandText = sql;
                cmd.CommandTimeout = 0;

                // The SQL is logged before it runs, so a failing statement appears in the log
                // ahead of its error.
                if (LogManager.Enabled)
                {
                    LogManager.Instance.LogSQL(sql);
                }

                try
                {
                    var rowsAfected = cmd.ExecuteNonQuery();
                    if (LogManager.Enabled)
                    {
                        LogManager.Instance.LogSimple("Registros afetados: " + rowsAfected + "\n");
                    }
                    return rowsAfected;
                }
                catch (Exception ex)
                {
                    if (LogManager.Enabled)
                    {
                        LogManager.Instance.Error(ex, "Erro ao executar comando SQL", typeof(CustomSGDB), "ExecuteQuery(string)", false);
                    }
                    // Rethrows after logging, so the caller still gets the provider's exception.
                    throw;
                }
            }
        }

        public virtual IDataReader ExecuteReader(string sql)
        {
            this.CheckConnection();
            this.CheckEmptySQL(sql);
            using (var cmd = this.Connection.CreateCommand())
            {
                cmd.CommandText = sql;
                cmd.CommandTimeout = 0;

                if (LogManager.Enabled)
                {
                    LogManager.Instance.LogSQL(sql);
                }

                try
                {
                    // HasRows exists only on DbDataReader, so other reader types get two log lines
                    // naming their runtime type instead.
                    var reader = cmd.ExecuteReader();
                    if (LogManager.Enabled)
                    {
                        if (reader is DbDataReader)
                        {
                            LogManager.Instance.LogSimple(
                                "Retornou registros: "
                                + ((reader as DbDataReader).HasRows ? "Sim" : "Não")
                                + "\n"
                            );
                        }
                        else
                        {
                            LogManager.Instance.LogSimple(
                                "[" + typeof(CustomConnection).FullName + "] " +
                                "Não foi possivel verificar se houve retorno de registros ao abrir a query."
                            );

                            LogManager.Instance.LogSimple(
                                "[" + typeof(CustomConnection).FullName + "] " +
                                "Classe retornada para IDataReader: " +
                                (reader != null ? reader.GetType().FullName : "null") +
                                "\n"
                            );
                        }
                    }
                    // The reader is returned open; the caller must close it.
                    return reader;
                }
                catch (Exception ex)
                {
                    if (LogManager.Enabled)
                    {
                        LogManager.Instance.Error(ex, "Erro ao executar comando SQL", typeof(CustomSGDB), "OpenQueryReader(string)", false);
                    }
                    throw ex;
                }
            }
        }

        /// <summary>
        /// If the error message contains the engine's cancel-command text, an empty table is
        /// returned instead of throwing. Engines that do not override
        /// GetCancelCommandErrorMessage throw a new exception from that check, which replaces the
        /// original error.
        /// </summary>
        public DataTable ExecuteDataTable(string sql)
        {
            try
            {
                // Load consumes the rows; the using block disposes the reader even if Load throws.
                using (var reader = this.ExecuteReader(sql))
                {
                    var table = new DataTable();
                    table.Load(reader);
                    reader.Close();
                    return table;
                }
            }
            catch (Exception ex)
            {
                // The exception may come from connecting, blank SQL, execution or Load. Example:
                // if a subclass returns "canceled" and the error reads "query canceled by user",
                // IndexOf finds a match, and the caller gets a table with no columns or rows.
                if (
                    ex.Message.IndexOf(
                        this.GetCancelCommandErrorMessage()
                    ) >= 0
                )
                {
                    return new DataTable();
                }
                else
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// GetCommandID, CancelCommand and GetCancelCommandErrorMessage all throw in this base
        /// class, so these calls work only on subclasses that override them.
        /// </summary>
        public virtual int GetCommandID()
        {
            throw new Exception("Recurso \""+nameof(GetCommandID)+"()\" não implementado na classe de conexão com o banco de dados \"" + this.GetType().FullName + "\"");
        }

        public virtual void CancelCommand(int commandId)
        {
            throw new Exception("Recurso \""+nameof(CancelCommand) + "(int)\" não implementado na classe de conexão com o banco de dados \"" + this.GetType().FullName + "\"");
        }

        public virtual string GetCancelCommandErrorMessage()
        {
            throw new Exception(
                "Recurso \"" + nameof(GetCancelCommandErrorMessage) + "()\" " +
                "não implementado na classe de conexão com o banco de dados \"" +
                this.GetType().FullName +
                "\""
            );
        }

        public abstract List<string> GetSchemas();

        public abstract List<string> GetTables(string schema = "");

        /// <summary>
        /// Transação em execução na conexão, reutilizada pelas chamadas aninhadas de BeginTransation
        /// </summary>
        private IDbTransaction currentTransaction;

        /// <summary>
        /// The counter goes up only after BeginTransaction succeeds. While a transaction is open
        /// (TransactionCount > 0) the same transaction is returned, as IConnection documents.
        /// </summary>
        public IDbTransaction BeginTransation()
        {
            // Opens the connection first, because ADO.NET refuses to begin a transaction on a
            // closed connection.
            this.CheckConnection();

            try
            {
                // A provider transaction starts when no level is open or the stored one was
                // cleared. Resetting the count to 0 makes a negative count, left by extra Commit
                // or Rollback calls, restart at 1. Example: two calls give counts 1 and 2 and
                // return the same transaction.
                if (this.TransactionCount <= 0 || this.currentTransaction == null)
                {
                    this.currentTransaction = this.Connection.BeginTransaction();
                    this.TransactionCount = 0;
                }
                var transaction = this.currentTransaction;
                this.TransactionCount++;

                if (LogManager.Enabled)
                {
                    LogManager.Instance.LogSQL("Transação iniciada (Total: " + this.TransactionCount + ")");
                }

                return transaction;
            }
            catch (Exception ex)
            {
                if (LogManager.Enabled)
                {
                    LogManager.Instance.Error(ex, "Erroo ao iniciar transação", typeof(CustomSGDB), "BeginTransation()", false);
                }

                throw;
            }
        }

        /// <summary>
        /// The counter is decremented before Commit runs, so it drops even when the commit throws.
        /// A nested call only decrements it; the outermost one commits.
        /// </summary>
        public void Commit(IDbTransaction transaction)
        {
            this.CheckConnection();

            this.TransactionCount--;
            try
            {
                // Example: after two BeginTransation calls the count is 2. The first Commit lowers
                // it to 1 and commits nothing; the second lowers it to 0 and commits. A Commit at
                // count 0 makes it -1 and still commits.
                if (this.TransactionCount <= 0)
                {
                    // Cleared before Commit, so even if Commit throws, the next BeginTransation
                    // starts a new transaction instead of reusing this one.
                    this.currentTransaction = null;
                    // Commits the transaction passed in, not the stored one; callers should pass
                    // what BeginTransation returned.
                    transaction.Commit();
                }

                if (LogManager.Enabled)
                {
                    LogManager.Instance.LogSQL("Transação confirmada (Restante: " + this.TransactionCount + ")");
                }
            }
            catch (Exception ex)
            {
                if (LogManager.Enabled)
                {
                    LogManager.Instance.Error(ex, "Erro ao confirmar transação", typeof(CustomSGDB), "Commit(IDbTransaction)", false);
                }

                throw;
            }
        }

        /// <summary>
        /// As with Commit, the counter drops before the rollback is attempted, whether or not it
        /// succeeds. A nested call only decrements it; the outermost one rolls back.
        /// </summary>
        public void Rollback(IDbTransaction transaction)
        {
            this.CheckConnection();

            this.TransactionCount--;
            try
            {
                // An inner Rollback only lowers the count, so a later outer Commit still commits
                // the inner level's work.
                if (this.TransactionCount <= 0)
                {
                    // Cleared before rolling back, as in Commit, so a failed rollback still leaves
                    // no stored transaction.
                    this.currentTransaction = null;
                    transaction.Rollback();
                }

                if (LogManager.Enabled)
                {
                    LogManager.Instance.LogSQL("Transação cancelada (Restante: " + this.TransactionCount + ")");
                }
            }
            catch (Exception ex)
            {
                if (LogManager.Enabled)
                {
                    LogManager.Instance.Error(ex, "Erro ao cancelar transação", typeof(CustomSGDB), "Rollback(IDbTransaction)", false);
                }

                throw;
            }
        }

        public void CheckConnection()
        {
            // An open connection is left untouched; only a null or Closed connection leads to
            // Connect.
            if (!Connected)
            {
                this.Connect();
            }
        }

        public void CheckEmptySQL(string sql)
        {
            // Null or blank SQL, as judged by StringHelper.IsEmpty, is logged and thrown as an
            // MException before any command is created.
            if (StringHelper.IsEmpty(sql, true))
            {
                var ex = new MException("Erro ao tentar executar SQL vazio!");
                if (LogManager.Enabled)
                {
                    LogManager.Instance.Error(ex);
                }
                throw ex;
            }
        }
    }
}
