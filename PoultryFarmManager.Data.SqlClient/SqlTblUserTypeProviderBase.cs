#region Using Directives
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using PoultryFarmManager.Data;
using PoultryFarmManager.Entities;
#endregion

namespace PoultryFarmManager.Data.SqlClient
{
	/// <summary>
	/// This class is the base class for any <see cref="SqlTblUserTypeProviderBase"/> implementation.
	/// </summary>
	public class SqlTblUserTypeProviderBase : PoultryFarmManager.Data.Bases.TblUserTypeProviderBase
	{
		private string _connectionString;
		private bool _useStoredProcedure;
		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlTblUserTypeProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		/// <param name="defaultCommandTimeout">The default command timeout.</param>
		public SqlTblUserTypeProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName, int defaultCommandTimeout)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
		}
		#endregion

		#region Delete Methods

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="id">. Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, int id)
		{	
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.TblUserType_Delete", this._useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, id);
			int results = 0;
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery( transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery( database, commandWrapper);				
			}
			if (DataRepository.Provider.EnableEntityTracking)
			{
				string entityKey = EntityLocator.ConstructKeyFromPkItems(typeof(TblUserType), id);
				EntityManager.StopTracking(entityKey);
			}
			if (results == 0)
			{
				return false;
			}
			return Convert.ToBoolean(results);
		}
		
		#endregion Delete Methods

		#region Find Methods
		
		/// <summary>
		/// Gets a <see cref="TList&lt;TblUserType&gt;"/> class.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A <see cref="String"/> instance that contains the SQL WHERE clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of total items.</param>
		public override TList<TblUserType> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			if (whereClause.ToLower().IndexOf(";") > -1) return new TList<TblUserType>();
			
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.TblUserType_Find", this._useStoredProcedure);
			bool searchUsingOR = false;
			if (whereClause.IndexOf(" OR ") > 0) searchUsingOR = true;
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Name", DbType.String, DBNull.Value);
			
			// replace the original string with custom delimited string
			whereClause = whereClause.Replace(" AND ", "|");
			whereClause = whereClause.Replace(" OR ", "|");
			
			string[] whereConditions = whereClause.ToLower().Split('|');
			char[] equalTrim = {'='};	
			char[] quotesToTrim = {'\''};	
			foreach (string condition in whereConditions)
			{
				if (condition.Trim().StartsWith("id ") || condition.Trim().StartsWith("id="))
				{
					database.SetParameterValue(commandWrapper, "@Id", condition.Replace("id", "").Trim().TrimStart(equalTrim).Trim().Trim(quotesToTrim));
				}
				else if (condition.Trim().StartsWith("name ") || condition.Trim().StartsWith("name="))
				{
					database.SetParameterValue(commandWrapper, "@Name", condition.Replace("name", "").Trim().TrimStart(equalTrim).Trim().Trim(quotesToTrim));
				}
				else
				{
					throw new ArgumentException ("Unable to use this part of the where clause in this version of Find: " + condition);
				}
			}
			
			IDataReader reader = null;
			TList<TblUserType> rows = new TList<TblUserType>();
			
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);					
				}
				
				Fill(reader, rows, start, pageLength);
				
				if(reader.NextResult())
				{
					if(reader.Read())
					{
						count = reader.GetInt32(0);
 					}
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}			
			return rows;
		}		
		
		/// <summary>
		/// Gets a <see cref="TList&lt;TblUserType&gt;"/> class.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A <see cref="SqlFilterParameterCollection"/> instance that contains the parameters.</param>
		/// <param name="orderBy">A <see cref="String"/> instance that contains the ORDER BY clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of total items.</param>
		public override TList<TblUserType> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.TblUserType_Find_Dynamic", typeof(TblUserTypeColumn), parameters, orderBy, start, pageLength);
			if (parameters != null)
				for (int i = 0; i < parameters.Count; i++)
				{
					SqlFilterParameter parameter = parameters[i];
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.Value);
				}
			
			TList<TblUserType> rows = new TList<TblUserType>();
			IDataReader reader = null;
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);					
				}
				
				Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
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
		public override TList<TblUserType> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.TblUserType_Get_List", this._useStoredProcedure);
			IDataReader reader = null;
			TList<TblUserType> rows = new TList<TblUserType>();
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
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
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		public override TList<TblUserType> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.TblUserType_GetPaged", this._useStoredProcedure);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			IDataReader reader = null;
			TList<TblUserType> rows = new TList<TblUserType>();
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			return rows;
		}

		#endregion Get Methods

		#region Get By Field Value Methods
		
		/// <summary>
		/// Gets a row from the datasource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="id">. Primary Key. Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		/// <remarks>Table "TblUserType" Primary Key: "Id"</remarks>
		public override TblUserType GetById(TransactionManager transactionManager, int id, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.TblUserType_GetById", this._useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, id);
			IDataReader reader = null;
			TList<TblUserType> rows = new TList<TblUserType>();	
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			if (rows.Count == 1) return (rows[0]);
			if (rows.Count == 0) return null;
			throw new DataException("Cannot find the unique instance of the class.");
		}
		
		#endregion

		#region BulkInsert
		/// <summary>
		/// BulkInsert. Bulk insert a list of TblUserType objects.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">List of <c>TblUserType</c> objects.</param>
		/// <remarks>
		/// Make sure the data dont violate against database contraints. And also this
		/// routine will override your DataRepository.ConnectionStringss connection.ConnectionTimeout to 360 sec.
		/// </remarks>
		public override void BulkInsert(TransactionManager transactionManager, TList<TblUserType> entities)
		{
			SqlBulkCopy bulkCopy = null;
			
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection sqlConn = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction sqlTx = transactionManager.TransactionObject as SqlTransaction;
				bulkCopy = new SqlBulkCopy(sqlConn, SqlBulkCopyOptions.CheckConstraints, sqlTx);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(this._connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "TblUserType";
			
			DataTable dataTable = new DataTable();
			DataColumn Id = dataTable.Columns.Add("Id",typeof(int));
			Id.AllowDBNull = false;
			DataColumn Name = dataTable.Columns.Add("Name",typeof(string));
			Name.AllowDBNull = false;
			
			bulkCopy.ColumnMappings.Add("Id", "Id");
			bulkCopy.ColumnMappings.Add("Name", "Name");
			
			foreach(TblUserType entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
				DataRow row = dataTable.NewRow();
				row["Id"] = entity.Id;
				row["Name"] = entity.Name;
					
				dataTable.Rows.Add(row);
				}
			}
			
			try
			{
				bulkCopy.WriteToServer( dataTable );
			}
			finally
			{
				bulkCopy.Close();
			}
			
			foreach(TblUserType entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
				entity.OriginalId = entity.Id;
				entity.AcceptChanges();
				}
			}
		}
		#endregion
		
		#region Insert Methods
	
		/// <summary>
		/// Inserts a <see cref="PoultryFarmManager.Entities.TblUserType"/> object from a specific property values.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">A <see cref="PoultryFarmManager.Entities.TblUserType"/> object.</param>
		public override bool Insert(TransactionManager transactionManager, TblUserType entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.TblUserType_Insert", this._useStoredProcedure);
			// Id is not an identity: the caller's value is sent as input.
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, entity.Id);
			database.AddInParameter(commandWrapper, "@Name", DbType.String, entity.Name);
			int results = 0;
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery( transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery( database, commandWrapper);				
			}
			entity.OriginalId = entity.Id;
			entity.AcceptChanges();
			
			return Convert.ToBoolean(results);
		}
		
		#endregion
		
		#region Update Methods
		
		/// <summary>
		/// Updates an existing row in the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">A <see cref="PoultryFarmManager.Entities.TblUserType"/> object.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, TblUserType entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.TblUserType_Update", this._useStoredProcedure);
			// The row is found by the Id it was loaded or saved with, so the Id itself may change.
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, entity.Id);
			database.AddInParameter(commandWrapper, "@OriginalId", DbType.Int32, entity.OriginalId);
			database.AddInParameter(commandWrapper, "@Name", DbType.String, entity.Name);
			int results = 0;
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery( transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery( database, commandWrapper);				
			}
			if (DataRepository.Provider.EnableEntityTracking)
				EntityManager.StopTracking(entity.EntityTrackingKey);
			entity.OriginalId = entity.Id;
			entity.AcceptChanges();

			return Convert.ToBoolean(results);
		}
		
		#endregion
	}
	
	#region SqlTblUserTypeProvider
	
	/// <summary>
	/// Concrete SQL Server provider for user types.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public class SqlTblUserTypeProvider : SqlTblUserTypeProviderBase
	{
		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlTblUserTypeProvider"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		/// <param name="defaultCommandTimeout">The default command timeout.</param>
		public SqlTblUserTypeProvider(string connectionString, bool useStoredProcedure, string providerInvariantName, int defaultCommandTimeout)
			: base(connectionString, useStoredProcedure, providerInvariantName, defaultCommandTimeout)
		{
		}

		#endregion Constructors
	}
	#endregion
}
