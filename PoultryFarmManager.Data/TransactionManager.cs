using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace PoultryFarmManager.Data
{
	/// <summary>
	/// One database transaction on a connection of its own. BeginTransaction opens the connection
	/// and starts the transaction; Commit or Rollback ends it and closes the connection.
	/// </summary>
	public class TransactionManager
	{
		private Database _database;
		private DbConnection _connection;
		private DbTransaction _transaction;

		/// <summary>
		/// Creates a manager for the given connection string. No connection is opened until
		/// BeginTransaction.
		/// </summary>
		public TransactionManager(string connectionString)
		{
			_database = new SqlDatabase(connectionString);
		}

		/// <summary>
		/// The database the transaction runs against.
		/// </summary>
		public Database Database
		{
			get { return _database; }
		}

		/// <summary>
		/// The open transaction, or null when none is open. Its Connection is the manager's own.
		/// </summary>
		public DbTransaction TransactionObject
		{
			get { return _transaction; }
		}

		/// <summary>
		/// True from BeginTransaction until Commit or Rollback.
		/// </summary>
		public bool IsOpen
		{
			get { return _transaction != null; }
		}

		/// <summary>
		/// Opens a new connection and begins a transaction on it.
		/// </summary>
		public void BeginTransaction()
		{
			_connection = _database.CreateConnection();
			_connection.Open();
			_transaction = _connection.BeginTransaction();
		}

		/// <summary>
		/// Commits the transaction and closes its connection.
		/// </summary>
		public void Commit()
		{
			try
			{
				_transaction.Commit();
			}
			finally
			{
				Close();
			}
		}

		/// <summary>
		/// Rolls the transaction back and closes its connection.
		/// </summary>
		public void Rollback()
		{
			try
			{
				_transaction.Rollback();
			}
			finally
			{
				Close();
			}
		}

		private void Close()
		{
			_transaction.Dispose();
			_transaction = null;
			_connection.Close();
			_connection = null;
		}
	}
}
