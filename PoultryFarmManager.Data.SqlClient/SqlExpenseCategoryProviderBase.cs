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
	/// This class is the SQL Server implementation of the DAL for the ExpenseCategory table. It returns strongly typed entities and collections.
	///</summary>
	public class SqlExpenseCategoryProviderBase : ExpenseCategoryProviderBase
	{
		#region Private members
		
		private string _connectionString;
		private bool _useStoredProcedure;

		#endregion
		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlExpenseCategoryProviderBase"/> class using the specified connection string.
		/// </summary>
		/// <param name="connectionString">The database connection string.</param>
		/// <param name="useStoredProcedure">if <c>true</c>, [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		/// <param name="defaultCommandTimeout">The default command timeout.</param>
		public SqlExpenseCategoryProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName, int defaultCommandTimeout)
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
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ExpenseCategory_Delete", _useStoredProcedure);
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
				key = EntityLocator.ConstructKeyFromPkItems(typeof(ExpenseCategory), id);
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
		/// <returns>Returns a typed collection of ExpenseCategory objects.</returns>
		public override TList<ExpenseCategory> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			#region Wrap in quotes
			
			count = -1;
			if (whereClause.IndexOf(";") > -1)
			return new TList<ExpenseCategory>();

			SqlDatabase database = new SqlDatabase(_connectionString);

			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper( database, "dbo.ExpenseCategory_Find", _useStoredProcedure);
			bool searchUsingOR = false;
			if (whereClause.IndexOf(" OR ") > 0)
			{
				searchUsingOR = true;
			}
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int64, (DBNull.Value));
			database.AddInParameter(commandWrapper, "@Name", DbType.String, (DBNull.Value));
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
				if ( wc.Trim().StartsWith( ("name ") ) || wc.Trim().StartsWith( ("name=") ) ) 
				{
					database.SetParameterValue( commandWrapper, "@Name", wc.Replace( "name", "" ).Trim().TrimStart( splitChar ).Trim().Trim( trimEnd ) );
					continue;
				}

				throw new ArgumentException( "Unable to use this part of the where clause in this version of Find: " + wc );
			}
			#endregion
			
			IDataReader reader = null;
			TList<ExpenseCategory> rows = new TList<ExpenseCategory>();
						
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
		/// and returns them as a <see cref="TList{ExpenseCategory}"/>.
		/// </summary>		
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A <see cref="SqlFilterParameterCollection"/> object.</param>
		/// <param name="orderBy">A string specifying the sort criteria. E.g. "Name ASC".</param>
		/// <param name="start">Index of the page.</param>
		/// <param name="pageLength">Size of the page.</param>
		/// <param name="count">The number of rows that match the predicate prior to paging.</param>
		/// <returns>A typed collection of ExpenseCategory objects.</returns>
		public override TList<ExpenseCategory> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ExpenseCategory_Find_Dynamic", typeof(ExpenseCategoryColumn), parameters, orderBy, start, pageLength);
			if (null != parameters)
			{
				for (int i = 0; i < parameters.Count; i++)
				{
					database.AddInParameter(commandWrapper, parameters[i].Name, parameters[i].DbType, parameters[i].Value);
				}
			}
			
			TList<ExpenseCategory> rows = new TList<ExpenseCategory>();
			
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
		
		#region Get Methods

		/// <summary>
		/// Gets All rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. The number of rows that match this query.</param>
		public override TList<ExpenseCategory> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ExpenseCategory_Get_List", _useStoredProcedure);
			IDataReader reader = null;
			TList<ExpenseCategory> rows = new TList<ExpenseCategory>();
			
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
		public override TList<ExpenseCategory> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ExpenseCategory_GetPaged", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			IDataReader reader = null;
			TList<ExpenseCategory> rows = new TList<ExpenseCategory>();
			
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
		public override ExpenseCategory GetById(TransactionManager transactionManager, Int64 id, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ExpenseCategory_GetById", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int64, id);
			IDataReader reader = null;
			TList<ExpenseCategory> rows = new TList<ExpenseCategory>();
			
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
		/// <param name="entities">List of <see cref="ExpenseCategory"/> objects.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<ExpenseCategory> entities)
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
			bulkCopy.DestinationTableName = "ExpenseCategory";			
			DataTable dataTable = new DataTable();			
			DataColumn IdColumn = dataTable.Columns.Add("Id", typeof(System.Int64));
			IdColumn.AllowDBNull = false;
			DataColumn NameColumn = dataTable.Columns.Add("Name", typeof(System.String));
			NameColumn.AllowDBNull = false;
			
			bulkCopy.ColumnMappings.Add( "Id", "Id" );
			bulkCopy.ColumnMappings.Add( "Name", "Name" );
			
			foreach (ExpenseCategory entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}
				DataRow row = dataTable.NewRow();
				
				row["Id"] = entity.Id;
				row["Name"] = entity.Name;
				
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
			
			foreach (ExpenseCategory entity in entities)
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
		/// Inserts a ExpenseCategory record.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">ExpenseCategory Entity</param>
		/// <returns>Returns true if the numbers of rows affected is greater than one; otherwise, false.</returns>
		/// <remarks>After the SQL Insert operation, the entity object is then updated with the Identity() column.</remarks>
		public override bool Insert(TransactionManager transactionManager, ExpenseCategory entity)
		{	
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ExpenseCategory_Insert", _useStoredProcedure);
			database.AddOutParameter(commandWrapper, "@Id", DbType.Int64, 8);
			database.AddInParameter(commandWrapper, "@Name", DbType.String, entity.Name);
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
		/// Updates the specified ExpenseCategory record.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">ExpenseCategory Entity</param>
		/// <returns>Returns true if the numbers of rows affected is greater than one; otherwise, false.</returns>
		public override bool Update(TransactionManager transactionManager, ExpenseCategory entity)
		{	
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ExpenseCategory_Update", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int64, entity.Id);
			database.AddInParameter(commandWrapper, "@Name", DbType.String, entity.Name);
			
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
