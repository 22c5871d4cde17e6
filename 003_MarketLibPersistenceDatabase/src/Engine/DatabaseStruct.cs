/*
 * Builds and runs the statements that create a database's schemas, domains and tables from a list
 * of mapped .NET types. DatabaseStruct filters its Objects list through DatabaseUtils and asks the
 * connection's SGDB for each create statement. Each statement is collected as an SQLCommand in an
 * SQLCommands list. GetUpdateDatabaseSQLs fixes the order: schemas, then domains, then tables. The
 * list can be rendered as one script or executed command by command. Connection must be set before
 * any update method runs.
 */
using System;
using System.Collections.Generic;

using Market.Lib.Persistence.Database.SGDB;

namespace Market.Lib.Persistence.Database.Engine
{
	public class SQLCommand
	{
		private Market.Lib.Persistence.Database.Map.DatabaseObjectType sqlType = Market.Lib.Persistence.Database.Map.DatabaseObjectType.Unknown;
		private string sql;

		public Market.Lib.Persistence.Database.Map.DatabaseObjectType SQLType
		{
			get
			{
				return sqlType;
			}
			set
			{
				sqlType = value;
			}
		}

		public string SQL
		{
			get
			{
				return sql;
			}
			set
			{
				sql = value;
			}
		}

		public SQLCommand() {}

		public SQLCommand(Market.Lib.Persistence.Database.Map.DatabaseObjectType sqlType, string sql) : this()
		{
			this.sqlType = sqlType;
			this.sql     = sql;
		}
	}

	public class SQLCommands : List<SQLCommand>
	{
		/// <summary>
		/// Skips commands whose SQL is null or whitespace and passes the rest through SetEndToken
		/// with ";". Each kept command is followed by a blank line. For example, three commands
		/// where one is blank yield two entries. Returns null rather than an empty string when
		/// nothing was kept.
		/// </summary>
		public string GetScript()
		{
			string result = "";

			foreach (SQLCommand command in this)
			{
				string s = command.SQL;

				if ((s != null)&&!s.Trim().Equals(""))
				{
					s = Market.Lib.Functions.StringHelper.SetEndToken(s, ";");
					result = result + s + "\n\n";
				}
			}

			if (result == "")
			{
				result = null;
			}

			return result;
		}
	}

	public class DatabaseStruct
	{
		private IConnection connection = null;
		public  IConnection Connection
		{
			get
			{
				return connection;
			}
			set
			{
				connection = value;
			}
		}

		/// <summary>
		/// DatabaseUtils decides, for each type in this list, whether it is a domain, a table, or
		/// needs a schema name.
		/// </summary>
		private List<Type> objects = new List<Type>();
		public  List<Type> Objects
		{
			get
			{
				return objects;
			}
			set
			{
				objects = value;
			}
		}

		public DatabaseStruct() {}

		public DatabaseStruct(IConnection connection) : this()
		{
			this.connection = connection;
		}

		/// <summary>
		/// Collects distinct schema names in first-seen order, using IndexOf to drop duplicates.
		/// Returns null rather than an empty list, and AddSchemasUpdateSQL checks for that null.
		/// </summary>
		public List<string> GetSchemas()
		{
			List<string> result = new List<string>();

			foreach (Type type in Objects)
			{
				if (DatabaseUtils.IsRequiredSchemaName(type))
				{
					string schema = DatabaseUtils.GetSchema(type);

					if (result.IndexOf(schema) == -1) 
					{
						result.Add(schema);
					}
				}
			}

			if (result.Count == 0)
			{
				result = null;
			}

			return result;
		}

		public List<Type> GetDomains()
		{
			return Objects.FindAll(delegate(Type type){return DatabaseUtils.IsDomain(type);});
		}

		public List<Type> GetTables()
		{
			return Objects.FindAll(delegate(Type type){return DatabaseUtils.IsTable(type);});
		}

		/// <summary>
		/// Adds commands only when the SGDB reports schema support. Blank SQL returned here is
		/// skipped, while the domain and table steps add whatever the SGDB returns.
		/// </summary>
		private void AddSchemasUpdateSQL(ref SQLCommands cmd, DatabaseUpdateParams updateParams)
		{
			if (Connection.SGDB.SupportSchema)
			{
				List<string> schemas = GetSchemas();

				if (schemas == null)
				{
					return;
				}

				foreach (string schemaName in schemas)
				{
					string sql = Connection.SGDB.GetSQL_CreateSchema(schemaName);

					if ((sql != null)&&!sql.Trim().Equals(""))
					{
						cmd.Add(new SQLCommand(Market.Lib.Persistence.Database.Map.DatabaseObjectType.Schema, sql));
					}
				}
			}
		}

		private void AddDomainsUpdateSQL(ref SQLCommands cmd, DatabaseUpdateParams updateParams)
		{
			List<Type> types = GetDomains();

			foreach (Type type in types)
			{
				string sql = Connection.SGDB.GetSQL_CreateDomain(DatabaseUtils.GetDomain(type));
				cmd.Add(new SQLCommand(Market.Lib.Persistence.Database.Map.DatabaseObjectType.Domain, sql));
			}
		}

		private void AddTablesUpdateSQL(ref SQLCommands cmd, DatabaseUpdateParams updateParams)
		{
			List<Type> types = GetTables();

			foreach (Type type in types)
			{
				string sql = Connection.SGDB.GetSQL_CreateTable(type);
				cmd.Add(new SQLCommand(Market.Lib.Persistence.Database.Map.DatabaseObjectType.Table, sql));
			}
		}

		public SQLCommands GetUpdateDatabaseSQLs(DatabaseUpdateParams updateParams)
		{
			SQLCommands result = new SQLCommands();

			AddSchemasUpdateSQL(ref result, updateParams);
			AddDomainsUpdateSQL(ref result, updateParams);
			AddTablesUpdateSQL(ref result, updateParams);

			return result;
		}

		public string GetUpdateDatabaseScript(DatabaseUpdateParams updateParams)
		{
			return GetUpdateDatabaseSQLs(updateParams).GetScript();
		}

		/// <summary>
		/// Runs the commands in list order through the connection. Unlike GetScript, it passes each
		/// command's SQL on without filtering blank entries.
		/// </summary>
		public void UpdateDatabase(DatabaseUpdateParams updateParams)
		{
			foreach (SQLCommand command in GetUpdateDatabaseSQLs(updateParams))
			{
				Connection.ExecuteNonQuery(command.SQL);
			}
		}
	}
}
