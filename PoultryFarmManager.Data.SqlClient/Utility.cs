#region Using Directives
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
#endregion

namespace PoultryFarmManager.Data.SqlClient
{
	/// <summary>
	/// Runs the providers' commands, inside a TransactionManager's transaction or on a connection
	/// of their own.
	/// </summary>
	public static class Utility
	{
		/// <summary>
		/// Runs the command in the manager's transaction; when the manager has none open, on a
		/// connection of its own. Returns the rows affected.
		/// </summary>
		public static int ExecuteNonQuery(TransactionManager transactionManager, DbCommand command)
		{
			if (!transactionManager.IsOpen)
				return ExecuteNonQuery(transactionManager.Database, command);
			return transactionManager.Database.ExecuteNonQuery(command, transactionManager.TransactionObject);
		}

		/// <summary>
		/// Runs the command on a connection opened for it and closed afterwards.
		/// </summary>
		public static int ExecuteNonQuery(Database database, DbCommand command)
		{
			return database.ExecuteNonQuery(command);
		}

		/// <summary>
		/// Runs the command in the manager's transaction; when the manager has none open, on a
		/// connection of its own that closes with the reader.
		/// </summary>
		public static IDataReader ExecuteReader(TransactionManager transactionManager, DbCommand command)
		{
			if (!transactionManager.IsOpen)
				return ExecuteReader(transactionManager.Database, command);
			return transactionManager.Database.ExecuteReader(command, transactionManager.TransactionObject);
		}

		/// <summary>
		/// Runs the command on a connection of its own, which closes when the reader is closed.
		/// </summary>
		public static IDataReader ExecuteReader(Database database, DbCommand command)
		{
			return database.ExecuteReader(command);
		}
	}
}
