// Stands in for Enterprise Library's Data Access block (Microsoft.Practices.EnterpriseLibrary.Data:
// Database and Sql.SqlDatabase), with only the members the provider calls. Commands and parameters
// are Npgsql's; connections and transactions are the System.Data.SqlClient stand-ins.
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using Npgsql;
using NpgsqlTypes;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
	/// <summary>
	/// Runs commands against the database its connection string names. A call without a transaction
	/// opens a connection and closes it afterwards (a reader keeps it until the reader is closed); a
	/// call with a transaction runs on that transaction's connection.
	/// </summary>
	public abstract class Database
	{
		private readonly string connectionString;

		protected Database(string connectionString)
		{
			this.connectionString = connectionString;
		}

		public string ConnectionString { get { return connectionString; } }

		/// <summary>An unopened connection.</summary>
		public DbConnection CreateConnection()
		{
			return new SqlConnection(connectionString);
		}

		/// <summary>A command that runs the stored procedure (PostgreSQL function) of that name.</summary>
		public DbCommand GetStoredProcCommand(string storedProcedureName)
		{
			return new NpgsqlCommand(storedProcedureName) { CommandType = CommandType.StoredProcedure };
		}

		public DbCommand GetSqlStringCommand(string query)
		{
			return new NpgsqlCommand(query);
		}

		#region Parameters

		public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
		{
			AddParameter(command, name, dbType, 0, ParameterDirection.Input, value);
		}

		public void AddOutParameter(DbCommand command, string name, DbType dbType, int size)
		{
			AddParameter(command, name, dbType, size, ParameterDirection.Output, DBNull.Value);
		}

		/// <summary>
		/// The name is used just as the caller gives it, whereas the real SqlDatabase adds a
		/// leading @ when the name lacks one; Prepare removes a leading @ in any case when it
		/// writes the function call.
		/// </summary>
		private static void AddParameter(DbCommand command, string name, DbType dbType, int size, ParameterDirection direction, object value)
		{
			DbParameter parameter = command.CreateParameter();
			parameter.ParameterName = name;
			parameter.DbType = dbType;
			parameter.Size = size;
			parameter.Direction = direction;
			parameter.Value = value ?? DBNull.Value;
			command.Parameters.Add(parameter);
		}

		public void SetParameterValue(DbCommand command, string name, object value)
		{
			command.Parameters[name].Value = value ?? DBNull.Value;
		}

		public object GetParameterValue(DbCommand command, string name)
		{
			return command.Parameters[name].Value;
		}

		#endregion

		#region ExecuteNonQuery

		public int ExecuteNonQuery(DbCommand command)
		{
			using (DbConnection connection = OpenConnection())
				return ExecuteNonQuery(command, connection, null);
		}

		public int ExecuteNonQuery(DbCommand command, DbTransaction transaction)
		{
			return ExecuteNonQuery(command, transaction.Connection, transaction);
		}

		public int ExecuteNonQuery(string storedProcedureName, params object[] parameterValues)
		{
			using (DbConnection connection = OpenConnection())
				return ExecuteNonQuery(ProcedureCall(connection, null, storedProcedureName, parameterValues), connection, null);
		}

		public int ExecuteNonQuery(DbTransaction transaction, string storedProcedureName, params object[] parameterValues)
		{
			return ExecuteNonQuery(ProcedureCall(transaction.Connection, transaction, storedProcedureName, parameterValues), transaction.Connection, transaction);
		}

		public int ExecuteNonQuery(CommandType commandType, string commandText)
		{
			return ExecuteNonQuery(CreateCommand(commandType, commandText));
		}

		public int ExecuteNonQuery(DbTransaction transaction, CommandType commandType, string commandText)
		{
			return ExecuteNonQuery(CreateCommand(commandType, commandText), transaction);
		}

		// Returns the rows affected. Output parameters are filled from the first row the command
		// returns (an INSERT ... RETURNING, or a function's result), by column name.
		private static int ExecuteNonQuery(DbCommand command, DbConnection connection, DbTransaction transaction)
		{
			NpgsqlCommand npgsqlCommand = Prepare(command, connection, transaction);
			// The command runs as a reader, where the real block calls ExecuteNonQuery and gets
			// output values from the provider. Skipping the remaining result sets before reading
			// RecordsAffected lets every statement count.
			using (NpgsqlDataReader reader = npgsqlCommand.ExecuteReader())
			{
				if (reader.Read())
					foreach (NpgsqlParameter parameter in npgsqlCommand.Parameters)
						if (parameter.Direction != ParameterDirection.Input && parameter.Direction != ParameterDirection.ReturnValue)
							for (int i = 0; i < reader.FieldCount; i++)
								if (string.Equals(reader.GetName(i), parameter.ParameterName.TrimStart('@'), StringComparison.OrdinalIgnoreCase))
									parameter.Value = reader.GetValue(i);
				while (reader.NextResult()) { }
				return reader.RecordsAffected;
			}
		}

		#endregion

		#region ExecuteReader

		public IDataReader ExecuteReader(DbCommand command)
		{
			DbConnection connection = OpenConnection();
			try
			{
				return Prepare(command, connection, null).ExecuteReader(CommandBehavior.CloseConnection);
			}
			catch
			{
				connection.Dispose();
				throw;
			}
		}

		public IDataReader ExecuteReader(DbCommand command, DbTransaction transaction)
		{
			return Prepare(command, transaction.Connection, transaction).ExecuteReader();
		}

		public IDataReader ExecuteReader(string storedProcedureName, params object[] parameterValues)
		{
			DbConnection connection = OpenConnection();
			try
			{
				return Prepare(ProcedureCall(connection, null, storedProcedureName, parameterValues), connection, null).ExecuteReader(CommandBehavior.CloseConnection);
			}
			catch
			{
				connection.Dispose();
				throw;
			}
		}

		public IDataReader ExecuteReader(DbTransaction transaction, string storedProcedureName, params object[] parameterValues)
		{
			return ExecuteReader(ProcedureCall(transaction.Connection, transaction, storedProcedureName, parameterValues), transaction);
		}

		public IDataReader ExecuteReader(CommandType commandType, string commandText)
		{
			return ExecuteReader(CreateCommand(commandType, commandText));
		}

		public IDataReader ExecuteReader(DbTransaction transaction, CommandType commandType, string commandText)
		{
			return ExecuteReader(CreateCommand(commandType, commandText), transaction);
		}

		#endregion

		#region ExecuteDataSet

		public DataSet ExecuteDataSet(DbCommand command)
		{
			using (DbConnection connection = OpenConnection())
				return ExecuteDataSet(command, connection, null);
		}

		public DataSet ExecuteDataSet(DbCommand command, DbTransaction transaction)
		{
			return ExecuteDataSet(command, transaction.Connection, transaction);
		}

		public DataSet ExecuteDataSet(string storedProcedureName, params object[] parameterValues)
		{
			using (DbConnection connection = OpenConnection())
				return ExecuteDataSet(ProcedureCall(connection, null, storedProcedureName, parameterValues), connection, null);
		}

		public DataSet ExecuteDataSet(DbTransaction transaction, string storedProcedureName, params object[] parameterValues)
		{
			return ExecuteDataSet(ProcedureCall(transaction.Connection, transaction, storedProcedureName, parameterValues), transaction);
		}

		public DataSet ExecuteDataSet(CommandType commandType, string commandText)
		{
			return ExecuteDataSet(CreateCommand(commandType, commandText));
		}

		public DataSet ExecuteDataSet(DbTransaction transaction, CommandType commandType, string commandText)
		{
			return ExecuteDataSet(CreateCommand(commandType, commandText), transaction);
		}

		// One table a result set, named Table, Table1, ...
		private static DataSet ExecuteDataSet(DbCommand command, DbConnection connection, DbTransaction transaction)
		{
			DataSet dataSet = new DataSet();
			using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(Prepare(command, connection, transaction)))
				adapter.Fill(dataSet);
			return dataSet;
		}

		#endregion

		#region ExecuteScalar

		public object ExecuteScalar(DbCommand command)
		{
			using (DbConnection connection = OpenConnection())
				return Prepare(command, connection, null).ExecuteScalar();
		}

		public object ExecuteScalar(DbCommand command, DbTransaction transaction)
		{
			return Prepare(command, transaction.Connection, transaction).ExecuteScalar();
		}

		public object ExecuteScalar(string storedProcedureName, params object[] parameterValues)
		{
			using (DbConnection connection = OpenConnection())
				return Prepare(ProcedureCall(connection, null, storedProcedureName, parameterValues), connection, null).ExecuteScalar();
		}

		public object ExecuteScalar(DbTransaction transaction, string storedProcedureName, params object[] parameterValues)
		{
			return ExecuteScalar(ProcedureCall(transaction.Connection, transaction, storedProcedureName, parameterValues), transaction);
		}

		public object ExecuteScalar(CommandType commandType, string commandText)
		{
			return ExecuteScalar(CreateCommand(commandType, commandText));
		}

		public object ExecuteScalar(DbTransaction transaction, CommandType commandType, string commandText)
		{
			return ExecuteScalar(CreateCommand(commandType, commandText), transaction);
		}

		#endregion

		#region Command preparation

		private DbConnection OpenConnection()
		{
			DbConnection connection = CreateConnection();
			connection.Open();
			return connection;
		}

		private DbCommand CreateCommand(CommandType commandType, string commandText)
		{
			return commandType == CommandType.StoredProcedure ? GetStoredProcCommand(commandText) : GetSqlStringCommand(commandText);
		}

		// A command for the procedure with its parameters read from the server and the values given
		// to its input parameters in order.
		private DbCommand ProcedureCall(DbConnection connection, DbTransaction transaction, string storedProcedureName, object[] parameterValues)
		{
			// The name is lowercased so that it matches the function name as PostgreSQL stores it;
			// the real block passes the name through unchanged.
			NpgsqlCommand command = (NpgsqlCommand)GetStoredProcCommand(storedProcedureName.ToLowerInvariant());
			command.Connection = ((SqlConnection)connection).Inner;
			command.Transaction = transaction == null ? null : ((SqlTransaction)transaction).Inner;
			// The real block caches the parameters it derives for each procedure, but this one
			// asks the server again on every call.
			NpgsqlCommandBuilder.DeriveParameters(command);
			int index = 0;
			foreach (NpgsqlParameter parameter in command.Parameters)
			{
				if (parameter.Direction != ParameterDirection.Input && parameter.Direction != ParameterDirection.InputOutput) continue;
				if (index == parameterValues.Length)
					throw new InvalidOperationException("The number of parameters does not match number of values for stored procedure.");
				parameter.Value = parameterValues[index++] ?? DBNull.Value;
			}
			if (index != parameterValues.Length)
				throw new InvalidOperationException("The number of parameters does not match number of values for stored procedure.");
			return command;
		}

		// Puts the command on the connection and transaction, converts parameter values to the
		// parameters' types as SQL Server's client does (a string "5" on an Int64 parameter becomes 5),
		// sends text parameters as citext so they compare without regard to case and date-times as
		// timestamps without time zone (the Kind is ignored), and turns a
		// stored-procedure command into a call of the function: SELECT * FROM name(arg => @arg, ...).
		private static NpgsqlCommand Prepare(DbCommand command, DbConnection connection, DbTransaction transaction)
		{
			NpgsqlCommand npgsqlCommand = (NpgsqlCommand)command;
			npgsqlCommand.Connection = ((SqlConnection)connection).Inner;
			npgsqlCommand.Transaction = transaction == null ? null : ((SqlTransaction)transaction).Inner;
			StringBuilder call = new StringBuilder("SELECT * FROM ").Append(npgsqlCommand.CommandText).Append('(');
			string separator = "";
			foreach (NpgsqlParameter parameter in npgsqlCommand.Parameters)
			{
				Type type = ClrType(parameter.DbType);
				if (type != null && parameter.Value != null && parameter.Value != DBNull.Value && parameter.Value.GetType() != type)
					parameter.Value = type == typeof(Guid) ? new Guid(parameter.Value.ToString()) : Convert.ChangeType(parameter.Value, type, CultureInfo.InvariantCulture);
				if (type == typeof(string))
					parameter.NpgsqlDbType = NpgsqlDbType.Citext;
				if (type == typeof(DateTime))
				{
					parameter.NpgsqlDbType = parameter.DbType == DbType.Date ? NpgsqlDbType.Date : NpgsqlDbType.Timestamp;
					if (parameter.Value is DateTime && ((DateTime)parameter.Value).Kind == DateTimeKind.Utc)
						parameter.Value = DateTime.SpecifyKind((DateTime)parameter.Value, DateTimeKind.Unspecified);
				}
				if (parameter.Direction == ParameterDirection.Input || parameter.Direction == ParameterDirection.InputOutput)
				{
					string name = parameter.ParameterName.TrimStart('@');
					call.Append(separator).Append(name).Append(" => @").Append(name);
					separator = ", ";
				}
			}
			if (npgsqlCommand.CommandType == CommandType.StoredProcedure)
			{
				npgsqlCommand.CommandText = call.Append(')').ToString();
				// The caller's command object itself becomes a text command holding the SELECT, so
				// a later Prepare of the same object adds no second call wrapper.
				npgsqlCommand.CommandType = CommandType.Text;
			}
			return npgsqlCommand;
		}

		private static Type ClrType(DbType dbType)
		{
			switch (dbType)
			{
				case DbType.AnsiString:
				case DbType.AnsiStringFixedLength:
				case DbType.String:
				case DbType.StringFixedLength:
				case DbType.Xml: return typeof(string);
				case DbType.Boolean: return typeof(bool);
				case DbType.Byte: return typeof(byte);
				case DbType.SByte: return typeof(sbyte);
				case DbType.Int16: return typeof(short);
				case DbType.Int32: return typeof(int);
				case DbType.Int64: return typeof(long);
				case DbType.UInt16: return typeof(ushort);
				case DbType.UInt32: return typeof(uint);
				case DbType.UInt64: return typeof(ulong);
				case DbType.Single: return typeof(float);
				case DbType.Double: return typeof(double);
				case DbType.Currency:
				case DbType.Decimal:
				case DbType.VarNumeric: return typeof(decimal);
				case DbType.Date:
				case DbType.DateTime:
				case DbType.DateTime2: return typeof(DateTime);
				case DbType.Guid: return typeof(Guid);
				default: return null;
			}
		}

		#endregion
	}
}

namespace Microsoft.Practices.EnterpriseLibrary.Data.Sql
{
	/// <summary>
	/// The SQL Server database; connection strings are in Npgsql's form.
	/// </summary>
	public class SqlDatabase : Database
	{
		public SqlDatabase(string connectionString) : base(connectionString) { }
	}
}
