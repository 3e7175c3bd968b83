// Stands in for the System.Data.SqlClient types the provider uses (SqlConnection, SqlTransaction,
// SqlBulkCopy and its options and column mappings). SQL Server can't be had here, so the work goes
// to PostgreSQL through Npgsql; connection strings are in Npgsql's form.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using Npgsql;

namespace System.Data.SqlClient
{
	/// <summary>
	/// A connection to the server, wrapping an Npgsql connection.
	/// </summary>
	public sealed class SqlConnection : DbConnection
	{
		internal readonly NpgsqlConnection Inner;

		public SqlConnection(string connectionString)
		{
			Inner = new NpgsqlConnection(connectionString);
		}

		public override string ConnectionString
		{
			get { return Inner.ConnectionString; }
			set { Inner.ConnectionString = value; }
		}

		public override string Database { get { return Inner.Database; } }
		public override string DataSource { get { return Inner.DataSource; } }
		public override string ServerVersion { get { return Inner.ServerVersion; } }
		public override ConnectionState State { get { return Inner.State; } }

		public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
		public override void Open() { Inner.Open(); }
		public override void Close() { Inner.Close(); }

		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
		{
			return new SqlTransaction(this, Inner.BeginTransaction(isolationLevel));
		}

		protected override DbCommand CreateDbCommand()
		{
			return Inner.CreateCommand();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) Inner.Dispose();
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// A transaction on a <see cref="SqlConnection"/>, wrapping an Npgsql transaction.
	/// </summary>
	public sealed class SqlTransaction : DbTransaction
	{
		internal readonly NpgsqlTransaction Inner;
		private readonly SqlConnection connection;
		private bool completed;

		internal SqlTransaction(SqlConnection connection, NpgsqlTransaction inner)
		{
			this.connection = connection;
			Inner = inner;
		}

		// Like SQL Server's, a committed or rolled back transaction no longer has a connection.
		protected override DbConnection DbConnection { get { return completed ? null : connection; } }
		public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }

		public override void Commit() { Inner.Commit(); completed = true; }
		public override void Rollback() { Inner.Rollback(); completed = true; }

		protected override void Dispose(bool disposing)
		{
			if (disposing) Inner.Dispose();
			base.Dispose(disposing);
		}
	}

	[Flags]
	public enum SqlBulkCopyOptions
	{
		Default = 0,
		CheckConstraints = 2
	}

	public sealed class SqlBulkCopyColumnMapping
	{
		public SqlBulkCopyColumnMapping(string sourceColumn, string destinationColumn)
		{
			SourceColumn = sourceColumn;
			DestinationColumn = destinationColumn;
		}

		public string SourceColumn { get; set; }
		public string DestinationColumn { get; set; }
	}

	public sealed class SqlBulkCopyColumnMappingCollection : List<SqlBulkCopyColumnMapping>
	{
		public SqlBulkCopyColumnMapping Add(string sourceColumn, string destinationColumn)
		{
			SqlBulkCopyColumnMapping mapping = new SqlBulkCopyColumnMapping(sourceColumn, destinationColumn);
			Add(mapping);
			return mapping;
		}
	}

	/// <summary>
	/// Writes the rows of a DataTable into a table through the mapped columns. Identity columns of the
	/// destination are left to the server. The server always checks constraints. A connection made
	/// from a connection string is the bulk copy's own and stays open until Close.
	/// </summary>
	public sealed class SqlBulkCopy
	{
		private readonly SqlConnection connection;
		private readonly SqlTransaction transaction;
		private readonly NpgsqlConnection ownConnection;
		private readonly SqlBulkCopyColumnMappingCollection columnMappings = new SqlBulkCopyColumnMappingCollection();

		public SqlBulkCopy(SqlConnection connection, SqlBulkCopyOptions copyOptions, SqlTransaction externalTransaction)
		{
			this.connection = connection;
			this.transaction = externalTransaction;
		}

		public SqlBulkCopy(string connectionString, SqlBulkCopyOptions copyOptions)
		{
			this.ownConnection = new NpgsqlConnection(connectionString);
		}

		public int BulkCopyTimeout { get; set; } = 30;
		public string DestinationTableName { get; set; }
		public SqlBulkCopyColumnMappingCollection ColumnMappings { get { return columnMappings; } }

		public void WriteToServer(DataTable table)
		{
			NpgsqlConnection npgsqlConnection = connection != null ? connection.Inner : ownConnection;
			if (connection == null && ownConnection.State != ConnectionState.Open) ownConnection.Open();
			NpgsqlTransaction npgsqlTransaction = transaction == null ? null : transaction.Inner;

			HashSet<string> identityColumns = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			using (NpgsqlCommand query = new NpgsqlCommand("SELECT attname FROM pg_attribute WHERE attrelid = to_regclass(@table) AND attidentity <> '' AND NOT attisdropped", npgsqlConnection, npgsqlTransaction))
			{
				query.Parameters.AddWithValue("table", DestinationTableName);
				using (NpgsqlDataReader reader = query.ExecuteReader())
					while (reader.Read()) identityColumns.Add(reader.GetString(0));
			}

			StringBuilder columns = new StringBuilder();
			StringBuilder values = new StringBuilder();
			List<SqlBulkCopyColumnMapping> mappings = new List<SqlBulkCopyColumnMapping>();
			foreach (SqlBulkCopyColumnMapping mapping in columnMappings)
			{
				if (identityColumns.Contains(mapping.DestinationColumn)) continue;
				string separator = mappings.Count == 0 ? "" : ", ";
				columns.Append(separator).Append(mapping.DestinationColumn);
				values.Append(separator).Append("@p").Append(mappings.Count);
				mappings.Add(mapping);
			}

			using (NpgsqlCommand insert = new NpgsqlCommand("INSERT INTO " + DestinationTableName + " (" + columns + ") VALUES (" + values + ")", npgsqlConnection, npgsqlTransaction))
			{
				insert.CommandTimeout = BulkCopyTimeout;
				foreach (DataRow row in table.Rows)
				{
					insert.Parameters.Clear();
					for (int i = 0; i < mappings.Count; i++)
						insert.Parameters.AddWithValue("p" + i, row[mappings[i].SourceColumn]);
					insert.ExecuteNonQuery();
				}
			}
		}

		public void Close()
		{
			if (ownConnection != null) ownConnection.Dispose();
		}
	}
}
