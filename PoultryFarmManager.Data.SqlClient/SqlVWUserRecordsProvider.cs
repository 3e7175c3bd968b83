#region Using Directives

using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using PoultryFarmManager.Entities;
using PoultryFarmManager.Data;
using PoultryFarmManager.Data.Bases;
#endregion

namespace PoultryFarmManager.Data.SqlClient
{
	///<summary>
	/// This class is the SQL Server implementation of the DAL for the VWUserRecords view. It returns strongly typed entities and collections.
	///</summary>
	public class SqlVWUserRecordsProviderBase : VWUserRecordsProviderBase
	{
		#region Private members
		
		private string _connectionString;
		private bool _useStoredProcedure;

		#endregion
		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlVWUserRecordsProviderBase"/> class using the specified connection string.
		/// </summary>
		/// <param name="connectionString">The database connection string.</param>
		/// <param name="useStoredProcedure">if <c>true</c>, [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlVWUserRecordsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
		}

		#endregion

		#region Get Methods

		/// <summary>
		/// Gets rows from the view that match a where clause, in the given order.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataSource.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		public override VList<VWUserRecords> Get(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, ref int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.VWUserRecords_Get", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			IDataReader reader = null;
			VList<VWUserRecords> rows = new VList<VWUserRecords>();
			
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else { reader = Utility.ExecuteReader( database, commandWrapper); }
				Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			return rows;
		}

		/// <summary>
		/// Gets a page of rows from the view.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataSource.</param>
		/// <param name="start">Index of the page.</param>
		/// <param name="pageLength">Size of the page.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		public override VList<VWUserRecords> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, ref int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.VWUserRecords_GetPaged", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			IDataReader reader = null;
			VList<VWUserRecords> rows = new VList<VWUserRecords>();
			
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else { reader = Utility.ExecuteReader( database, commandWrapper); }
				Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			return rows;
		}

		/// <summary>
		/// Gets All rows from the view.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The number of rows that match this query.</param>
		public override VList<VWUserRecords> GetAll(TransactionManager transactionManager, int start, int pageLength, ref int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.VWUserRecords_Get_List", _useStoredProcedure);
			IDataReader reader = null;
			VList<VWUserRecords> rows = new VList<VWUserRecords>();
			
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else { reader = Utility.ExecuteReader( database , commandWrapper); }
				Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			return rows;
		}

		#endregion Get Methods

		#region Find Methods

		/// <summary>
		/// Finds rows in the view based on a <see cref="SqlFilterParameter"/> collection
		/// and returns them as a <see cref="VList{VWUserRecords}"/>.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A <see cref="SqlFilterParameterCollection"/> object.</param>
		/// <param name="orderBy">A string specifying the sort criteria. E.g. "LastName ASC, Date DESC".</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The number of rows that match the predicate prior to paging.</param>
		public override VList<VWUserRecords> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, ref int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.VWUserRecords_Find_Dynamic", typeof(VWUserRecordsColumn), parameters, orderBy, start, pageLength);
			if (null != parameters)
			{
				for (int i = 0; i < parameters.Count; i++)
				{
					database.AddInParameter(commandWrapper, parameters[i].Name, parameters[i].DbType, parameters[i].Value);
				}
			}
			
			VList<VWUserRecords> rows = new VList<VWUserRecords>();
			IDataReader reader = null;
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else { reader = Utility.ExecuteReader( database, commandWrapper); }
				Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			return rows;
		}

		#endregion Find Methods
	}

	/// <summary>
	/// Concrete SQL Server provider for the VWUserRecords view; all the work is in SqlVWUserRecordsProviderBase.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public class SqlVWUserRecordsProvider : SqlVWUserRecordsProviderBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlVWUserRecordsProvider"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlVWUserRecordsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName){ }

		#endregion Constructors
	}//End Class
} // end namespace
