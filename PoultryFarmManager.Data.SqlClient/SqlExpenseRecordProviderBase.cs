#region Using Directives

using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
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
	/// This class is the SQL Server implementation of the DAL for the ExpenseRecord table. It returns strongly typed entities and collections.
	///</summary>
	public class SqlExpenseRecordProviderBase : ExpenseRecordProviderBase
	{
		#region Private members
		
		private string _connectionString;
		private bool _useStoredProcedure;

		#endregion
		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlExpenseRecordProviderBase"/> class using the specified connection string.
		/// </summary>
		/// <param name="connectionString">The database connection string.</param>
		/// <param name="useStoredProcedure">if <c>true</c>, [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		/// <param name="defaultCommandTimeout">The default command timeout.</param>
		public SqlExpenseRecordProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName, int defaultCommandTimeout)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
		}

		#endregion

		#region Delete Methods

		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="id">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, Int64 id)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ExpenseRecord_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int64, id);
			
			int results = 0;
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery( transactionManager, commandWrapper);
			}
			else { results = Utility.ExecuteNonQuery( database, commandWrapper); }

			string key = null;
			if (DataRepository.Provider.EnableEntityTracking)
			{
				key = EntityLocator.ConstructKeyFromPkItems(typeof(ExpenseRecord), id);
				EntityManager.StopTracking(key);
			}
						
			if (results == 0)
			{
				return false;
			}
			
			return System.Convert.ToBoolean(results);
		}

		#endregion Delete Methods

		#region Find Methods
		
		/// <summary>
		/// Based on parameters set, either Finds contained where clause or dynamic where clause. Only works on Integer primary keys.
		/// USE OF THIS METHOD COULD BE OPEN TO SQL INJECTION ATTACKS: USERS HAVE FULL ACCESS TO WHERE CLAUSE. USE WITH CAUTION!
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The where clause.</param>
		/// <param name="start">Index of the page.</param>
		/// <param name="pageLength">Size of the page.</param>
		/// <param name="count">The out number of rows in the DataSource w/o any paging applied.</param>
		/// <returns>Returns a typed collection of ExpenseRecord objects.</returns>
		public override TList<ExpenseRecord> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			#region Wrap in quotes
			
			count = -1;
			if (whereClause.IndexOf(";") > -1)
			return new TList<ExpenseRecord>();

			SqlDatabase database = new SqlDatabase(_connectionString);

			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper( database, "dbo.ExpenseRecord_Find", _useStoredProcedure);
			bool searchUsingOR = false;
			if (whereClause.IndexOf(" OR ") > 0)
			{
				searchUsingOR = true;
			}
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int64, (DBNull.Value));
			database.AddInParameter(commandWrapper, "@ExpenseCatId", DbType.Int64, (DBNull.Value));
			database.AddInParameter(commandWrapper, "@Date", DbType.DateTime, (DBNull.Value));
			database.AddInParameter(commandWrapper, "@Description", DbType.String, (DBNull.Value));
			database.AddInParameter(commandWrapper, "@Cost", DbType.Decimal, (DBNull.Value));
			whereClause = whereClause.Replace( " AND ", "|" ).Replace( " OR ", "|" );
			string[] whereClauses = whereClause.ToLower().Split( '|' );
			char[] splitChar = new char[] { '=' };
			char[] trimEnd = new char[] { '\'' };
			foreach ( string wc in whereClauses )
			{
				if ( wc.Trim().StartsWith( ("id ") ) || wc.Trim().StartsWith( ("id=") ) ) 
				{
					database.SetParameterValue( commandWrapper, "@Id", wc.Replace( "id", "" ).Trim().TrimStart( splitChar ).Trim().Trim( trimEnd ) );
					continue;
				}
				if ( wc.Trim().StartsWith( ("expensecatid ") ) || wc.Trim().StartsWith( ("expensecatid=") ) ) 
				{
					database.SetParameterValue( commandWrapper, "@ExpenseCatId", wc.Replace( "expensecatid", "" ).Trim().TrimStart( splitChar ).Trim().Trim( trimEnd ) );
					continue;
				}
				if ( wc.Trim().StartsWith( ("date ") ) || wc.Trim().StartsWith( ("date=") ) ) 
				{
					database.SetParameterValue( commandWrapper, "@Date", wc.Replace( "date", "" ).Trim().TrimStart( splitChar ).Trim().Trim( trimEnd ) );
					continue;
				}
				if ( wc.Trim().StartsWith( ("description ") ) || wc.Trim().StartsWith( ("description=") ) ) 
				{
					database.SetParameterValue( commandWrapper, "@Description", wc.Replace( "description", "" ).Trim().TrimStart( splitChar ).Trim().Trim( trimEnd ) );
					continue;
				}
				if ( wc.Trim().StartsWith( ("cost ") ) || wc.Trim().StartsWith( ("cost=") ) ) 
				{
					database.SetParameterValue( commandWrapper, "@Cost", wc.Replace( "cost", "" ).Trim().TrimStart( splitChar ).Trim().Trim( trimEnd ) );
					continue;
				}

				throw new ArgumentException( "Unable to use this part of the where clause in this version of Find: " + wc );
			}
			#endregion
			
			IDataReader reader = null;
			TList<ExpenseRecord> rows = new TList<ExpenseRecord>();
						
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else { reader = Utility.ExecuteReader( database, commandWrapper); }
				Fill(reader, rows, start, pageLength);
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32( 0 );
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			return rows;
		}
		
		/// <summary>
		/// Finds rows in the DataSource based on a <see cref="SqlFilterParameter"/> collection
		/// and returns them as a <see cref="TList{ExpenseRecord}"/>.
		/// </summary>		
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A <see cref="SqlFilterParameterCollection"/> object.</param>
		/// <param name="orderBy">A string specifying the sort criteria. E.g. "Date DESC".</param>
		/// <param name="start">Index of the page.</param>
		/// <param name="pageLength">Size of the page.</param>
		/// <param name="count">The number of rows that match the predicate prior to paging.</param>
		/// <returns>A typed collection of ExpenseRecord objects.</returns>
		public override TList<ExpenseRecord> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ExpenseRecord_Find_Dynamic", typeof(ExpenseRecordColumn), parameters, orderBy, start, pageLength);
			if (null != parameters)
			{
				for (int i = 0; i < parameters.Count; i++)
				{
					database.AddInParameter(commandWrapper, parameters[i].Name, parameters[i].DbType, parameters[i].Value);
				}
			}
			
			TList<ExpenseRecord> rows = new TList<ExpenseRecord>();
			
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
		
		#region Get By Foreign Key Functions

		/// <summary>
		/// Gets rows from the datasource based on the ExpenseCatId column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="expenseCatId">. Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of ExpenseRecord objects.</returns>
		public override TList<ExpenseRecord> GetByExpenseCatId(TransactionManager transactionManager, Int64 expenseCatId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ExpenseRecord_GetByExpenseCatId", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@ExpenseCatId", DbType.Int64, expenseCatId);
			IDataReader reader = null;
			TList<ExpenseRecord> rows = new TList<ExpenseRecord>();
			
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
		
		#endregion
		
		#region Get Methods

		/// <summary>
		/// Gets All rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. The number of rows that match this query.</param>
		public override TList<ExpenseRecord> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ExpenseRecord_Get_List", _useStoredProcedure);
			IDataReader reader = null;
			TList<ExpenseRecord> rows = new TList<ExpenseRecord>();
			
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

		/// <summary>
		/// Gets a page of rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataSource.</param>
		/// <param name="start">Index of the page.</param>
		/// <param name="pageLength">Size of the page.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		public override TList<ExpenseRecord> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ExpenseRecord_GetPaged", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			IDataReader reader = null;
			TList<ExpenseRecord> rows = new TList<ExpenseRecord>();
			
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

		#region GetById
		
		/// <summary>
		/// Gets a row from the datasource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="id">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override ExpenseRecord GetById(TransactionManager transactionManager, Int64 id, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ExpenseRecord_GetById", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int64, id);
			IDataReader reader = null;
			TList<ExpenseRecord> rows = new TList<ExpenseRecord>();
			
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
			if (rows.Count == 1)
			{
				return rows[0];
			}
			else if (rows.Count == 0)
			{
				return null;
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
		}

		#endregion GetById

		#endregion Get Methods

		#region BulkInsert

		/// <summary>
		/// Inserts multiple new rows in the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">List of <see cref="ExpenseRecord"/> objects.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<ExpenseRecord> entities)
		{			
			SqlBulkCopy bulkCopy = null;
			// if transaction in progress, re=use the connection and transaction
			if ( transactionManager != null && transactionManager.IsOpen )
			{
				SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;				
				bulkCopy = new SqlBulkCopy( conn, SqlBulkCopyOptions.CheckConstraints, transaction );
			}
			else
			{
				bulkCopy = new SqlBulkCopy( _connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "ExpenseRecord";			
			DataTable dataTable = new DataTable();			
			DataColumn IdColumn = dataTable.Columns.Add("Id", typeof(System.Int64));
			IdColumn.AllowDBNull = false;
			DataColumn ExpenseCatIdColumn = dataTable.Columns.Add("ExpenseCatId", typeof(System.Int64));
			ExpenseCatIdColumn.AllowDBNull = false;
			DataColumn DateColumn = dataTable.Columns.Add("Date", typeof(System.DateTime));
			DateColumn.AllowDBNull = false;
			DataColumn DescriptionColumn = dataTable.Columns.Add("Description", typeof(System.String));
			DescriptionColumn.AllowDBNull = true;
			DataColumn CostColumn = dataTable.Columns.Add("Cost", typeof(System.Decimal));
			CostColumn.AllowDBNull = false;
			
			bulkCopy.ColumnMappings.Add( "Id", "Id" );
			bulkCopy.ColumnMappings.Add( "ExpenseCatId", "ExpenseCatId" );
			bulkCopy.ColumnMappings.Add( "Date", "Date" );
			bulkCopy.ColumnMappings.Add( "Description", "Description" );
			bulkCopy.ColumnMappings.Add( "Cost", "Cost" );
			
			foreach (ExpenseRecord entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}
				DataRow row = dataTable.NewRow();
				
				row["Id"] = entity.Id;
				row["ExpenseCatId"] = entity.ExpenseCatId;
				row["Date"] = entity.Date;
				row["Description"] = entity.Description;
				row["Cost"] = entity.Cost;
				
				dataTable.Rows.Add(row);
			}

			// finally write to server
			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}
			
			foreach (ExpenseRecord entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}
				entity.AcceptChanges();
			}
		}	
		
		#endregion BulkInsert		

		#region Insert Methods
		
		/// <summary>
		/// Inserts a ExpenseRecord record.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">ExpenseRecord Entity</param>
		/// <returns>Returns true if the numbers of rows affected is greater than one; otherwise, false.</returns>
		/// <remarks>After the SQL Insert operation, the entity object is then updated with the Identity() column.</remarks>
		public override bool Insert(TransactionManager transactionManager, ExpenseRecord entity)
		{	
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ExpenseRecord_Insert", _useStoredProcedure);
			database.AddOutParameter(commandWrapper, "@Id", DbType.Int64, 8);
			database.AddInParameter(commandWrapper, "@ExpenseCatId", DbType.Int64, entity.ExpenseCatId);
			database.AddInParameter(commandWrapper, "@Date", DbType.DateTime, entity.Date);
			database.AddInParameter(commandWrapper, "@Description", DbType.String, entity.Description);
			database.AddInParameter(commandWrapper, "@Cost", DbType.Decimal, entity.Cost);
			int results = 0;
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);			
			}
			else{ results = Utility.ExecuteNonQuery(database , commandWrapper); }
			
			entity.Id = (Int64)database.GetParameterValue(commandWrapper, "@Id");		
			
			entity.AcceptChanges();
			
			return (System.Convert.ToBoolean(results));
		}

		#endregion Insert Methods
		
		#region Update Methods
		
		/// <summary>
		/// Updates the specified ExpenseRecord record.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">ExpenseRecord Entity</param>
		/// <returns>Returns true if the numbers of rows affected is greater than one; otherwise, false.</returns>
		public override bool Update(TransactionManager transactionManager, ExpenseRecord entity)
		{	
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ExpenseRecord_Update", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int64, entity.Id);
			database.AddInParameter(commandWrapper, "@ExpenseCatId", DbType.Int64, entity.ExpenseCatId);
			database.AddInParameter(commandWrapper, "@Date", DbType.DateTime, entity.Date);
			database.AddInParameter(commandWrapper, "@Description", DbType.String, entity.Description);
			database.AddInParameter(commandWrapper, "@Cost", DbType.Decimal, entity.Cost);
			
			int results = 0;
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);			
			}
			else{ results = Utility.ExecuteNonQuery(database , commandWrapper); }
			if (DataRepository.Provider.EnableEntityTracking)
				EntityManager.StopTracking(entity.EntityTrackingKey);
			
			entity.AcceptChanges();

			return System.Convert.ToBoolean(results);
		}

		#endregion Update Methods
	}
}
