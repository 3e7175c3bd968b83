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
	/// This class is the base class for any <see cref="SqlTblUsersProviderBase"/> implementation.
	/// </summary>
	public class SqlTblUsersProviderBase : PoultryFarmManager.Data.Bases.TblUsersProviderBase
	{	
		/// <summary>
		/// Connection settings kept per instance; each method builds a new SqlDatabase from the
		/// connection string, so changing it affects later calls only.
		/// </summary>
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		private int _defaultCommandTimeout;
		
		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlTblUsersProviderBase"/> class.
		/// </summary>
		public SqlTblUsersProviderBase(){}
	
	
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlTblUsersProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		/// <param name="defaultCommandTimeout">The default command timeout.</param>
		public SqlTblUsersProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName, int defaultCommandTimeout)
		{
			// Values are stored as given with no checks; a null connection string fails only when
			// a method first builds a database object.
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
			this._defaultCommandTimeout = defaultCommandTimeout;
		}
		#endregion
		
		#region Properties
	
		/// <summary>
		/// Gets or sets the ConnectionString
		/// </summary>
		public string ConnectionString
		{
			get {return _connectionString; }
			set { this._connectionString = value; }
		}
		
		/// <summary>
		/// Gets or sets the UseStoredProcedure
		/// </summary>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure; }
			set { this._useStoredProcedure = value; }
		}

		/// <summary>
		/// Gets or sets the ProviderInvariantName
		/// </summary>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set	{ this._providerInvariantName = value; }
		}
		
		/// <summary>
		/// Gets or sets the DefaultCommandTimeout
		/// </summary>
		public int DefaultCommandTimeout
		{
			get { return _defaultCommandTimeout; }
			set	{ this._defaultCommandTimeout = value; }
		}
		
		#endregion
		
		#region Delete Methods

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="id">. Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, long id)
		{	
			// When transactionManager is null the command runs on its own connection; otherwise it
			// joins the caller's transaction, and rollback is the caller's job.
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.TblUsers_Delete", this._useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int64, id);
			int results = 0;
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery( transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery( database, commandWrapper);				
			}
			// Tracking is stopped whether or not a row was deleted, so a cached entity for this
			// key is dropped even when results is 0.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				string entityKey = EntityLocator.ConstructKeyFromPkItems(typeof(TblUsers), id);
				EntityManager.StopTracking(entityKey);
			}
			// Zero affected rows means no row had this id; any positive count converts to true.
			if (results == 0)
			{
				return false;
			}
			return Convert.ToBoolean(results);
		}
		
		#endregion Delete Methods

		#region Find Methods
		
		/// <summary>
		/// Gets a <see cref="TList&lt;TblUsers&gt;"/> class.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A <see cref="String"/> instance that contains the SQL WHERE clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of total items.</param>
		public override TList<TblUsers> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// Count stays -1 when the second result set is missing or empty, and also on the early
			// return for a clause holding a semicolon.
			count = -1;
			// A clause with a semicolon yields an empty list instead of reaching the command; a
			// null clause throws here.
			if (whereClause.ToLower().IndexOf(";") > -1) return new TList<TblUsers>();
			
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.TblUsers_Find", this._useStoredProcedure);
			bool searchUsingOR = false;
			// The OR test is case sensitive and needs spaces around the word, so " or " in lower
			// case leaves AND matching in force; the test runs before the replacements that remove
			// " OR ".
			if (whereClause.IndexOf(" OR ") > 0) searchUsingOR = true;
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			// Every filter parameter starts as DBNull so that unnamed columns reach the procedure
			// as "no filter".
			database.AddInParameter(commandWrapper, "@Id", DbType.Int64, DBNull.Value);
			database.AddInParameter(commandWrapper, "@FirstName", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@MiddleName", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@LastName", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@LandlineNumber", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@MobileNumber", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Address", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@UserType", DbType.Int32, DBNull.Value);
			
			// replace the original string with custom delimited string
			whereClause = whereClause.Replace(" AND ", "|");
			// Both joiners become the same delimiter, so mixed AND/OR clauses lose their grouping;
			// "firstname = 'Ann' AND usertype = 2" splits into two conditions.
			whereClause = whereClause.Replace(" OR ", "|");
			
			// Conditions are lower-cased before matching, so column names match in any case, but
			// string values reach the procedure in lower case.
			string[] whereConditions = whereClause.ToLower().Split('|');
			char[] equalTrim = {'='};	
			char[] quotesToTrim = {'\''};	
			foreach (string condition in whereConditions)
			{
				// The trailing space or "=" stops "id" matching a longer name such as "idx"; the
				// value is what is left once the name, the "=", spaces and single quotes are
				// removed, e.g. "id = '5'" gives "5".
				if (condition.Trim().StartsWith("id ") || condition.Trim().StartsWith("id="))
				{
					// Replace removes every "id" in the condition, value included, so "id =
					// 'idle'" yields "le".
					database.SetParameterValue(commandWrapper, "@Id", condition.Replace("id", "").Trim().TrimStart(equalTrim).Trim().Trim(quotesToTrim));
				}
				else if (condition.Trim().StartsWith("firstname ") || condition.Trim().StartsWith("firstname="))
				{
					database.SetParameterValue(commandWrapper, "@FirstName", condition.Replace("firstname", "").Trim().TrimStart(equalTrim).Trim().Trim(quotesToTrim));
				}
				else if (condition.Trim().StartsWith("middlename ") || condition.Trim().StartsWith("middlename="))
				{
					database.SetParameterValue(commandWrapper, "@MiddleName", condition.Replace("middlename", "").Trim().TrimStart(equalTrim).Trim().Trim(quotesToTrim));
				}
				else if (condition.Trim().StartsWith("lastname ") || condition.Trim().StartsWith("lastname="))
				{
					database.SetParameterValue(commandWrapper, "@LastName", condition.Replace("lastname", "").Trim().TrimStart(equalTrim).Trim().Trim(quotesToTrim));
				}
				else if (condition.Trim().StartsWith("landlinenumber ") || condition.Trim().StartsWith("landlinenumber="))
				{
					database.SetParameterValue(commandWrapper, "@LandlineNumber", condition.Replace("landlinenumber", "").Trim().TrimStart(equalTrim).Trim().Trim(quotesToTrim));
				}
				else if (condition.Trim().StartsWith("mobilenumber ") || condition.Trim().StartsWith("mobilenumber="))
				{
					database.SetParameterValue(commandWrapper, "@MobileNumber", condition.Replace("mobilenumber", "").Trim().TrimStart(equalTrim).Trim().Trim(quotesToTrim));
				}
				else if (condition.Trim().StartsWith("address ") || condition.Trim().StartsWith("address="))
				{
					database.SetParameterValue(commandWrapper, "@Address", condition.Replace("address", "").Trim().TrimStart(equalTrim).Trim().Trim(quotesToTrim));
				}
				else if (condition.Trim().StartsWith("usertype ") || condition.Trim().StartsWith("usertype="))
				{
					database.SetParameterValue(commandWrapper, "@UserType", condition.Replace("usertype", "").Trim().TrimStart(equalTrim).Trim().Trim(quotesToTrim));
				}
				else
				{
					// Any condition naming another column, or using an operator before which no
					// name match happens, stops the whole search with an exception before any
					// query runs.
					throw new ArgumentException ("Unable to use this part of the where clause in this version of Find: " + condition);
				}
			}
			
			IDataReader reader = null;
			TList<TblUsers> rows = new TList<TblUsers>();
			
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
				
				// Paging is done client side by Fill over the full first result set, using start
				// and pageLength.
				Fill(reader, rows, start, pageLength);
				
				// The second result set, when present, holds the total match count in its first
				// column.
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
				// Closing in finally releases the reader and its connection even when Fill or the
				// count read throws.
				if (reader != null) reader.Close();
			}			
			return rows;
		}		
		
		/// <summary>
		/// Gets a <see cref="TList&lt;TblUsers&gt;"/> class.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A <see cref="SqlFilterParameterCollection"/> instance that contains the parameters.</param>
		/// <param name="orderBy">A <see cref="String"/> instance that contains the ORDER BY clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of total items.</param>
		public override TList<TblUsers> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			// The dynamic overload builds its command from the column type, filters, order and
			// paging window, so the procedure already returns just the wanted page.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.TblUsers_Find_Dynamic", typeof(TblUsersColumn), parameters, orderBy, start, pageLength);
			if (parameters != null)
                for (int i = 0; i < parameters.Count; i++)
                {
                    SqlFilterParameter parameter = parameters[i];
                    // Filter parameters are added after the command is built; their names must
                    // match the placeholders the command text uses.
                    database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.Value);
                }
			
			TList<TblUsers> rows = new TList<TblUsers>();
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
				
				// All returned rows are read because paging already happened in the query.
				Fill(reader, rows, 0, int.MaxValue);
				// Row count is the fallback total when no count result set follows.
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
		public override TList<TblUsers> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.TblUsers_Get_List", this._useStoredProcedure);
			IDataReader reader = null;
			TList<TblUsers> rows = new TList<TblUsers>();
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
				
				// GetAll pages client side like the string Find: the list procedure returns every
				// row and Fill skips to start.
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
		public override TList<TblUsers> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.TblUsers_GetPaged", this._useStoredProcedure);
			// The where and order clauses go to the procedure as raw text parameters, without the
			// semicolon check used by Find.
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// Start is passed as a page index, not a row offset, so the procedure decides the
			// window.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			IDataReader reader = null;
			TList<TblUsers> rows = new TList<TblUsers>();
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
				
				// Rows already form one page, so all of them are read; without a count result set
				// the total is just this page's size.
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
		/// Gets rows from the datasource based on the <see cref="TblUsersColumn.UserType"/> column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="userType">. Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks>Table "TblUsers" Primary Key: "Id"</remarks>
		public override TList<TblUsers> GetByUserType(TransactionManager transactionManager, int userType, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.TblUsers_GetByUserType", this._useStoredProcedure);
			database.AddInParameter(commandWrapper, "@UserType", DbType.Int32, userType);
			IDataReader reader = null;
			TList<TblUsers> rows = new TList<TblUsers>();	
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
				
				// Paging over users of one type is done by Fill on the full result.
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
		/// Gets a row from the datasource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="id">. Primary Key. Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		/// <remarks>Table "TblUsers" Primary Key: "Id"</remarks>
		public override TblUsers GetById(TransactionManager transactionManager, long id, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.TblUsers_GetById", this._useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int64, id);
			IDataReader reader = null;
			TList<TblUsers> rows = new TList<TblUsers>();	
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
				
				// Start and pageLength also apply here; a window past the first row leaves rows
				// empty and the method returns null even when the id exists.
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
			// One row is the match and none means absent; more than one breaks the primary key
			// rule and throws.
			if (rows.Count == 1) return (rows[0]);
			if (rows.Count == 0) return null;
			throw new DataException("Cannot find the unique instance of the class.");
		}
		
		#endregion


		#region BulkInsert
		/// <summary>
		/// BulkInsert. Bulk insert a list of TblUsers objects.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">List of <c>TblUsers</c> objects.</param>
		/// <remarks>
		/// Make sure the data dont violate against database contraints. And also this
		/// routine will override your DataRepository.ConnectionStringss connection.ConnectionTimeout to 360 sec.
		/// You must have serveradmin previledge to do this.
		/// </remarks>
		public override void BulkInsert(TransactionManager transactionManager, TList<TblUsers> entities)
		{
			SqlBulkCopy bulkCopy = null;
			
			// An open transaction supplies both connection and transaction so the copy commits or
			// rolls back with it; otherwise SqlBulkCopy opens its own connection from the string.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection sqlConn = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction sqlTx = transactionManager.TransactionObject as SqlTransaction;
				// CheckConstraints makes the server check table constraints during the copy
				// instead of skipping them.
				bulkCopy = new SqlBulkCopy(sqlConn, SqlBulkCopyOptions.CheckConstraints, sqlTx);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(this._connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			// Set the timeout to 360 seconds.
			bulkCopy.BulkCopyTimeout = 360;
			// Unqualified table name, resolved by the connection's default schema.
			bulkCopy.DestinationTableName = "TblUsers";
			
			DataTable dataTable = new DataTable();
			// Setup the columns	
			DataColumn Id = dataTable.Columns.Add("Id",typeof(long));
			// AllowDBNull mirrors required columns so a missing first name, last name or type
			// fails when the row is added, before any data is sent.
			Id.AllowDBNull = false;
			DataColumn FirstName = dataTable.Columns.Add("FirstName",typeof(string));
			FirstName.AllowDBNull = false;
			DataColumn MiddleName = dataTable.Columns.Add("MiddleName",typeof(string));
			MiddleName.AllowDBNull = true;
			DataColumn LastName = dataTable.Columns.Add("LastName",typeof(string));
			LastName.AllowDBNull = false;
			DataColumn LandlineNumber = dataTable.Columns.Add("LandlineNumber",typeof(string));
			LandlineNumber.AllowDBNull = true;
			DataColumn MobileNumber = dataTable.Columns.Add("MobileNumber",typeof(string));
			MobileNumber.AllowDBNull = true;
			DataColumn Address = dataTable.Columns.Add("Address",typeof(string));
			Address.AllowDBNull = true;
			DataColumn UserType = dataTable.Columns.Add("UserType",typeof(int));
			UserType.AllowDBNull = false;
			
			// Add Column Mappings
			bulkCopy.ColumnMappings.Add("Id", "Id");
			bulkCopy.ColumnMappings.Add("FirstName", "FirstName");
			bulkCopy.ColumnMappings.Add("MiddleName", "MiddleName");
			bulkCopy.ColumnMappings.Add("LastName", "LastName");
			bulkCopy.ColumnMappings.Add("LandlineNumber", "LandlineNumber");
			bulkCopy.ColumnMappings.Add("MobileNumber", "MobileNumber");
			bulkCopy.ColumnMappings.Add("Address", "Address");
			bulkCopy.ColumnMappings.Add("UserType", "UserType");
			
			// Add rows to the datatable.
			foreach(TblUsers entity in entities)
			{
				// Only new entities are copied; modified or deleted ones are skipped silently.
				if (entity.EntityState == EntityState.Added)
				{
				DataRow row = dataTable.NewRow();
						// The entity's own Id is sent; whether the server keeps it depends on the
						// table and copy options, not on this code.
						row["Id"] = entity.Id;
				row["FirstName"] = entity.FirstName;
				row["MiddleName"] = entity.MiddleName;
				row["LastName"] = entity.LastName;
				row["LandlineNumber"] = entity.LandlineNumber;
				row["MobileNumber"] = entity.MobileNumber;
				row["Address"] = entity.Address;
				row["UserType"] = entity.UserType;
					
				dataTable.Rows.Add(row);
				}
			}
			
			// Perform the BulkCopy
			try
			{
				bulkCopy.WriteToServer( dataTable );
			}
			finally
			{
				bulkCopy.Close();
			}
			
			// Entities are marked unchanged only after WriteToServer returns; if it throws they
			// stay Added and can be retried.
			foreach(TblUsers entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
				entity.AcceptChanges();
				}
			}
		}
		#endregion
		
		#region Insert Methods
	
		/// <summary>
		/// Inserts a <see cref="PoultryFarmManager.Entities.TblUsers"/> object from a specific property values.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">A <see cref="PoultryFarmManager.Entities.TblUsers"/> object.</param>
		public override bool Insert(TransactionManager transactionManager, TblUsers entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.TblUsers_Insert", this._useStoredProcedure);
			// Id is output only; the procedure supplies the new key, and its size is 8 bytes to
			// fit Int64.
			database.AddOutParameter(commandWrapper, "@Id", DbType.Int64, 8);
			database.AddInParameter(commandWrapper, "@FirstName", DbType.String, entity.FirstName);
			database.AddInParameter(commandWrapper, "@MiddleName", DbType.String, entity.MiddleName);
			database.AddInParameter(commandWrapper, "@LastName", DbType.String, entity.LastName);
			database.AddInParameter(commandWrapper, "@LandlineNumber", DbType.String, entity.LandlineNumber);
			database.AddInParameter(commandWrapper, "@MobileNumber", DbType.String, entity.MobileNumber);
			database.AddInParameter(commandWrapper, "@Address", DbType.String, entity.Address);
			database.AddInParameter(commandWrapper, "@UserType", DbType.Int32, entity.UserType);
			int results = 0;
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery( transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery( database, commandWrapper);				
			}
				// The key is read back after the command runs; if the procedure leaves the
				// parameter DBNull the cast throws and the entity keeps its Added state.
				entity.Id = (long)database.GetParameterValue(commandWrapper, "@Id");
			// AcceptChanges runs even when results is 0, so the entity looks saved whatever the
			// row count.
			entity.AcceptChanges();
			
			return Convert.ToBoolean(results);
		}
		
		#endregion
		
		#region Update Methods
		
		/// <summary>
		/// Updates an existing row in the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">A <see cref="PoultryFarmManager.Entities.TblUsers"/> object.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, TblUsers entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.TblUsers_Update", this._useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int64, entity.Id);
			database.AddInParameter(commandWrapper, "@FirstName", DbType.String, entity.FirstName);
			database.AddInParameter(commandWrapper, "@MiddleName", DbType.String, entity.MiddleName);
			database.AddInParameter(commandWrapper, "@LastName", DbType.String, entity.LastName);
			database.AddInParameter(commandWrapper, "@LandlineNumber", DbType.String, entity.LandlineNumber);
			database.AddInParameter(commandWrapper, "@MobileNumber", DbType.String, entity.MobileNumber);
			database.AddInParameter(commandWrapper, "@Address", DbType.String, entity.Address);
			database.AddInParameter(commandWrapper, "@UserType", DbType.Int32, entity.UserType);
			int results = 0;
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery( transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery( database, commandWrapper);				
			}
			// Only the StopTracking call is conditional; AcceptChanges below always runs.
			if (DataRepository.Provider.EnableEntityTracking)
            EntityManager.StopTracking(entity.EntityTrackingKey);
            entity.AcceptChanges();

			// Zero affected rows, such as an id that no longer exists, gives false, yet the entity
			// was already marked unchanged.
			return Convert.ToBoolean(results);
		}
		
		#endregion
	}
	
	#region SqlTblUsersProvider
	
	/// <example>
	/// This sample shows how to call the <see cref="TblUsersProviderBase.GetByUserType(TransactionManager,System.Int32,System.Int32,System.Int32, out System.Int32)"/>
	/// method.
	/// <code>
	/// // Get instance of the Provider
	/// TblUsersProvider myProvider = DataRepository.TblUsersProvider;
	///  <para>
	///  // Generate a new transaction
	/// TransactionManager transaction = DataRepository.Provider.CreateTransaction();
	/// </para>
	/// <para>
	///  // Begin the transaction
	/// transaction.BeginTransaction();
	/// </para>
	/// <para>
	///  // Method Call
	/// int _count;
	/// // Get recordset using Transaction
	/// TList&lt;TblUsers&gt; myCollection = myProvider.GetByUserType(transaction, _value);
	/// </para>
	/// <para>
	///  // Commit transaction
	/// transaction.Commit();
	/// </para>
	/// </code>
	/// </example>
	[CLSCompliant(true)]
	[DataObject]
	public class SqlTblUsersProvider : SqlTblUsersProviderBase
	{
		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlTblUsersProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		/// <param name="defaultCommandTimeout">The default command timeout.</param>
		public SqlTblUsersProvider(string connectionString, bool useStoredProcedure, string providerInvariantName, int defaultCommandTimeout)
			: base(connectionString, useStoredProcedure, providerInvariantName, defaultCommandTimeout)
		{
		}

		#endregion Constructors
	}
	#endregion
}
