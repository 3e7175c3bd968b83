#region Using Directives

using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections.Generic;

using System.Xml.Serialization;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using PoultryFarmManager.Entities;
using PoultryFarmManager.Data;
using PoultryFarmManager.Data.Bases;
#endregion

namespace PoultryFarmManager.Data.SqlClient
{
	///<summary>
	/// This class is the SQL Server implementation of the DAL for the TblUserRecord table. It returns strongly typed entities and collections.
	///</summary>
	public class SqlTblUserRecordProviderBase : TblUserRecordProviderBase
	{
		#region Private members
		
		/// <summary>
		/// Set by the four-argument constructor or through the properties. Each data method reads
		/// the connection string when it is called.
		/// </summary>
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		private int _defaultCommandTimeout;

		#endregion
		
		#region Constructors

		///<summary>
		///  Initializes a new instance of the <see cref="SqlTblUserRecordProviderBase"/> class.
		///</summary>
		public SqlTblUserRecordProviderBase()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlTblUserRecordProviderBase"/> class using the specified connection string.
		/// </summary>
		/// <param name="connectionString">The database connection string.</param>
		/// <param name="useStoredProcedure">if <c>true</c>, [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		/// <param name="defaultCommandTimeout">The default command timeout.</param>
		public SqlTblUserRecordProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName, int defaultCommandTimeout)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
			_defaultCommandTimeout = defaultCommandTimeout;
		}

		#endregion
		
		#region Properties
		
		/// <summary>
		/// Gets or sets the database connection string.
		/// </summary>
		/// <value>
		/// The database connection string.
		/// </value>
		public string ConnectionString
		{
			get
			{
				return _connectionString;
			}
			set
			{
				_connectionString = value;
			}
		}

		/// <summary>
		/// Gets or sets the Stored Procedure mode (Enable/Disable) for this Provider.
		/// </summary>
		/// <value>
		/// <c>true</c> if [use stored procedure]; otherwise, <c>false</c>.
		/// </value>
		public bool UseStoredProcedure
		{
			get
			{
				return _useStoredProcedure;
			}
			set
			{
				_useStoredProcedure = value;
			}
		}

		/// <summary>
		/// Gets or sets the name of the provider invariant.
		/// </summary>
		/// <value>
		/// The name of the provider.
		/// </value>
		public string ProviderInvariantName
		{
			get
			{
				return _providerInvariantName;
			}
			set
			{
				_providerInvariantName = value;
			}
		}

		/// <summary>
		/// Gets or sets the default command timeout.
		/// </summary>
		/// <value>The default command timeout.</value>
		public int DefaultCommandTimeout
		{
			get
			{
				return _defaultCommandTimeout;
			}
			set
			{
				_defaultCommandTimeout = value;
			}
		}

		#endregion
	
		#region Delete Methods

		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="id">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, Int64 id)
		{
		
			// Each call builds a new SqlDatabase from the stored connection string.
			// ConnectionString must therefore be set before use when the parameterless constructor
			// was used.
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.TblUserRecord_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int64, id);
			
			int results = 0;
			// With a transaction manager the command joins its transaction. Otherwise it runs on
			// its own connection and commits on its own.
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery( transactionManager, commandWrapper);
			}
			else { results = Utility.ExecuteNonQuery( database, commandWrapper); }

			string key = null;
			// Tracking is stopped whatever the delete returned, so the cached entity is dropped
			// even when no row was removed.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				key = EntityLocator.ConstructKeyFromPkItems(typeof(TblUserRecord), id);
				EntityManager.StopTracking(key);
			}
						
			if (results == 0)
			{
				return false;
			}
			
			// Any nonzero affected count, including a negative one, converts to true.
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
		/// <returns>Returns a typed collection of TblUserRecord objects.</returns>
		/// <remarks>This should never be made available on the web service.</remarks>
		public override TList<TblUserRecord> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			#region Wrap in quotes
			
			// -1 means no total was reported. It is overwritten only when the procedure returns a
			// second result set with a row.
			count = -1;
			// A where clause containing a semicolon is never sent to the database: an empty list
			// is returned and count stays -1. A null clause throws NullReferenceException here.
			if (whereClause.IndexOf(";") > -1)
			return new TList<TblUserRecord>();

			SqlDatabase database = new SqlDatabase(_connectionString);

			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper( database, "dbo.TblUserRecord_Find", _useStoredProcedure);
			bool searchUsingOR = false;
			// One " OR " anywhere in the clause sets @SearchUsingOR for the whole search. For
			// example, "UserId = 5 AND Pieces = 10 OR Paid = 0" yields three conditions with the
			// flag true. The check uses > 0, so an " OR " at position 0 does not count.
			if (whereClause.IndexOf(" OR ") > 0)
			{
				searchUsingOR = true;
			}
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			// Every column parameter starts as DBNull, so columns not named in the where clause
			// are passed as DBNull.
			database.AddInParameter(commandWrapper, "@Id", DbType.Int64, (DBNull.Value));
			database.AddInParameter(commandWrapper, "@UserId", DbType.Int64, (DBNull.Value));
			database.AddInParameter(commandWrapper, "@Date", DbType.DateTime, (DBNull.Value));
			database.AddInParameter(commandWrapper, "@TotalWeight", DbType.Decimal, (DBNull.Value));
			database.AddInParameter(commandWrapper, "@Pieces", DbType.Int64, (DBNull.Value));
			database.AddInParameter(commandWrapper, "@Price", DbType.Decimal, (DBNull.Value));
			database.AddInParameter(commandWrapper, "@TotalPrice", DbType.Decimal, (DBNull.Value));
			database.AddInParameter(commandWrapper, "@PreviousBalance", DbType.Decimal, (DBNull.Value));
			database.AddInParameter(commandWrapper, "@Paid", DbType.Decimal, (DBNull.Value));
			database.AddInParameter(commandWrapper, "@TotalBalance", DbType.Decimal, (DBNull.Value));
			database.AddInParameter(commandWrapper, "@Description", DbType.String, (DBNull.Value));
            // Only upper-case " AND " and " OR " separate conditions, because this replace runs
            // before ToLower. Both become the same separator, so the AND/OR distinction survives
            // only through the single @SearchUsingOR flag.
            whereClause = whereClause.Replace( " AND ", "|" ).Replace( " OR ", "|" );
            // Lower-casing applies to the values as well as the column names. "Description =
            // 'Feed'" therefore passes "feed" to @Description.
            string[] whereClauses = whereClause.ToLower().Split( '|' );
            char[] splitChar = new char[] { '=' };
            char[] trimEnd = new char[] { '\'' };
            foreach ( string wc in whereClauses )
            {
                // A condition matches a column only when its name is followed by a space or '='.
                // That is why "userid = 5" does not match the "id" test, and "totalprice" does not
                // match "price".
                if ( wc.Trim().StartsWith( ("id ") ) || wc.Trim().StartsWith( ("id=") ) ) 
                {
                    // Worked example: "id = 5" loses "id", giving " = 5". Trimming gives "= 5",
                    // dropping the leading '=' gives " 5", and the final trims give "5".
                    // Surrounding single quotes are removed by the last Trim.
                    database.SetParameterValue( commandWrapper, "@Id", wc.Replace( "id", "" ).Trim().TrimStart( splitChar ).Trim().Trim( trimEnd ) );
                    continue;
                }
                if ( wc.Trim().StartsWith( ("userid ") ) || wc.Trim().StartsWith( ("userid=") ) ) 
                {
                    database.SetParameterValue( commandWrapper, "@UserId", wc.Replace( "userid", "" ).Trim().TrimStart( splitChar ).Trim().Trim( trimEnd ) );
                    continue;
                }
                if ( wc.Trim().StartsWith( ("date ") ) || wc.Trim().StartsWith( ("date=") ) ) 
                {
                    database.SetParameterValue( commandWrapper, "@Date", wc.Replace( "date", "" ).Trim().TrimStart( splitChar ).Trim().Trim( trimEnd ) );
                    continue;
                }
                if ( wc.Trim().StartsWith( ("totalweight ") ) || wc.Trim().StartsWith( ("totalweight=") ) ) 
                {
                    database.SetParameterValue( commandWrapper, "@TotalWeight", wc.Replace( "totalweight", "" ).Trim().TrimStart( splitChar ).Trim().Trim( trimEnd ) );
                    continue;
                }
                if ( wc.Trim().StartsWith( ("pieces ") ) || wc.Trim().StartsWith( ("pieces=") ) ) 
                {
                    database.SetParameterValue( commandWrapper, "@Pieces", wc.Replace( "pieces", "" ).Trim().TrimStart( splitChar ).Trim().Trim( trimEnd ) );
                    continue;
                }
                if ( wc.Trim().StartsWith( ("price ") ) || wc.Trim().StartsWith( ("price=") ) ) 
                {
                    database.SetParameterValue( commandWrapper, "@Price", wc.Replace( "price", "" ).Trim().TrimStart( splitChar ).Trim().Trim( trimEnd ) );
                    continue;
                }
                if ( wc.Trim().StartsWith( ("totalprice ") ) || wc.Trim().StartsWith( ("totalprice=") ) ) 
                {
                    database.SetParameterValue( commandWrapper, "@TotalPrice", wc.Replace( "totalprice", "" ).Trim().TrimStart( splitChar ).Trim().Trim( trimEnd ) );
                    continue;
                }
                if ( wc.Trim().StartsWith( ("previousbalance ") ) || wc.Trim().StartsWith( ("previousbalance=") ) ) 
                {
                    database.SetParameterValue( commandWrapper, "@PreviousBalance", wc.Replace( "previousbalance", "" ).Trim().TrimStart( splitChar ).Trim().Trim( trimEnd ) );
                    continue;
                }
                if ( wc.Trim().StartsWith( ("paid ") ) || wc.Trim().StartsWith( ("paid=") ) ) 
                {
                    database.SetParameterValue( commandWrapper, "@Paid", wc.Replace( "paid", "" ).Trim().TrimStart( splitChar ).Trim().Trim( trimEnd ) );
                    continue;
                }
                if ( wc.Trim().StartsWith( ("totalbalance ") ) || wc.Trim().StartsWith( ("totalbalance=") ) ) 
                {
                    database.SetParameterValue( commandWrapper, "@TotalBalance", wc.Replace( "totalbalance", "" ).Trim().TrimStart( splitChar ).Trim().Trim( trimEnd ) );
                    continue;
                }
                if ( wc.Trim().StartsWith( ("description ") ) || wc.Trim().StartsWith( ("description=") ) ) 
                {
                    database.SetParameterValue( commandWrapper, "@Description", wc.Replace( "description", "" ).Trim().TrimStart( splitChar ).Trim().Trim( trimEnd ) );
                    continue;
                }

                // Any condition whose text does not begin with one of the listed column names
                // throws ArgumentException. No partial result is returned.
                throw new ArgumentException( "Unable to use this part of the where clause in this version of Find: " + wc );
            
            }
			#endregion
			
			IDataReader reader = null;
			TList<TblUserRecord> rows = new TList<TblUserRecord>();
						
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else { reader = Utility.ExecuteReader( database, commandWrapper); }						
				Fill(reader, rows, start, pageLength);			
				// The total comes from an optional second result set. If the procedure returns
				// only rows, count stays -1.
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32( 0 );
				}
			}
			finally
			{
				// Closing the reader in finally releases it even when Fill or the count read
				// throws.
				if (reader != null) reader.Close();
			}
			
			return rows;
			
		}
		
		/// <summary>
		/// Finds rows in the DataSource based on a <see cref="SqlFilterParameter"/> collection
		/// and returns them as a <see cref="TList{TblUserRecord}"/>.
		/// </summary>		
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A <see cref="SqlFilterParameterCollection"/> object.</param>
        /// <param name="orderBy">A string specifying the sort criteria. E.g. "LastName ASC, FirstName DESC".</param>
		/// <param name="start">Index of the page.</param>
		/// <param name="pageLength">Size of the page.</param>
		/// <param name="count">The number of rows that match the predicate prior to paging.</param>
		/// <returns>A typed collection of TblUserRecord objects.</returns>
		/// <remarks>The SqlParameter qualifier will be added to the Parameter Name when constructing the query.</remarks>
		public override TList<TblUserRecord> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			// start and pageLength go to the command builder here, not to Fill. That is why every
			// returned row is kept below.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.TblUserRecord_Find_Dynamic", typeof(TblUserRecordColumn), parameters, orderBy, start, pageLength);
			// Add parameters collection
			if (null != parameters)
			{
				for (int i = 0; i < parameters.Count; i++)
				{
					// Parameter names and types are taken from the collection exactly as given, so
					// they must match what the dynamic command expects.
					database.AddInParameter(commandWrapper, parameters[i].Name, parameters[i].DbType, parameters[i].Value);
				}
			}
			
			// Create the typed collection that we'll return
			TList<TblUserRecord> rows = new TList<TblUserRecord>();
			
			// Execute the procedure and get back the count
			IDataReader reader = null;			
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else { reader = Utility.ExecuteReader( database , commandWrapper); }							
				// All rows are kept, and count defaults to the number of rows read when no second
				// result set arrives. This differs from the -1 default in the other readers.
				Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}
			// return the typed collection
			return rows;
		}

		#endregion Find Methods
		
		#region Get By Foreign Key Functions
		
		/// <summary>
		///	This class is the SQL Server implementation of the DAL for the TblUserRecord table. It returns strongly typed entities and collections.
		/// </summary>
		/// <remarks>
		/// Expected results:
		///		<c>public TList&lt;TblUserRecord&gt; GetByUserId(System.Int64 userId);</c>
		/// </remarks>
		public override TList<TblUserRecord> GetByUserId(TransactionManager transactionManager, Int64 userId, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.TblUserRecord_GetByUserId", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@UserId", DbType.Int64, userId);
			IDataReader reader = null;
			TList<TblUserRecord> rows = new TList<TblUserRecord>();
			
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else { reader = Utility.ExecuteReader( database , commandWrapper); }								
				// Paging here is left to Fill with the caller's start and pageLength, so the
				// procedure returns the unpaged rows.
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

		///<summary>
		///	This class is the SQL Server implementation of the DAL for the TblUserRecord table. It returns strongly typed entities and collections.
		///</summary>
		///<remarks>
		/// Expected results:
		///		<c>public TList&lt;TblUserRecord&gt; GetAll();</c>
		///		<c>public TList&lt;TblUserRecord&gt; GetPaged(start, pageLength, out count);</c>
		///		<c>public TList&lt;TblUserRecord&gt; GetPaged(where, orderby, pageIndex, pageSize);</c>
		///		<c>public TList&lt;TblUserRecord&gt; Find(where, orderby, start, pageLength);</c>
		///		<c>public TList&lt;TblUserRecord&gt; Find(whereParameters, orderBy, pageIndex, pageSize);</c>
		///		<c>public TblUserRecord GetById(System.Int64 id);</c>
		///		<c>public TList&lt;TblUserRecord&gt; GetByUserId(System.Int64 userId);</c>
		///</remarks>
		public override TList<TblUserRecord> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.TblUserRecord_Get_List", _useStoredProcedure);
			IDataReader reader = null;
			TList<TblUserRecord> rows = new TList<TblUserRecord>();
			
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

		///<summary>
		///	This class is the SQL Server implementation of the DAL for the TblUserRecord table. It returns strongly typed entities and collections.
		///</summary>
		///<remarks>
		/// Expected results:
		///		<c>public TList&lt;TblUserRecord&gt; GetAll();</c>
		///		<c>public TList&lt;TblUserRecord&gt; GetPaged(start, pageLength, out count);</c>
		///		<c>public TList&lt;TblUserRecord&gt; GetPaged(where, orderby, pageIndex, pageSize);</c>
		///		<c>public TList&lt;TblUserRecord&gt; Find(where, orderby, start, pageLength);</c>
		///		<c>public TList&lt;TblUserRecord&gt; Find(whereParameters, orderBy, pageIndex, pageSize);</c>
		///		<c>public TblUserRecord GetById(System.Int64 id);</c>
		///		<c>public TList&lt;TblUserRecord&gt; GetByUserId(System.Int64 userId);</c>
		///</remarks>
		public override TList<TblUserRecord> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			// The procedure does the paging. Note that start is passed as @PageIndex, so callers
			// must give a page index here, not a row offset.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.TblUserRecord_GetPaged", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			IDataReader reader = null;
			TList<TblUserRecord> rows = new TList<TblUserRecord>();
			
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else { reader = Utility.ExecuteReader( database, commandWrapper); }											
				// Fill takes every row because the procedure has already applied the page. count
				// falls back to the row count when no total is returned.
				Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			return rows;
		}

		#region GetById
		
		///<summary>
		///	This class is the SQL Server implementation of the DAL for the TblUserRecord table. It returns strongly typed entities and collections.
		///</summary>
		///<remarks>
		/// Expected results:
		///		<c>public TList&lt;TblUserRecord&gt; GetAll();</c>
		///		<c>public TList&lt;TblUserRecord&gt; GetPaged(start, pageLength, out count);</c>
		///		<c>public TList&lt;TblUserRecord&gt; GetPaged(where, orderby, pageIndex, pageSize);</c>
		///		<c>public TList&lt;TblUserRecord&gt; Find(where, orderby, start, pageLength);</c>
		///		<c>public TList&lt;TblUserRecord&gt; Find(whereParameters, orderBy, pageIndex, pageSize);</c>
		///		<c>public TblUserRecord GetById(System.Int64 id);</c>
		///		<c>public TList&lt;TblUserRecord&gt; GetByUserId(System.Int64 userId);</c>
		///</remarks>		
		public override TblUserRecord GetById(TransactionManager transactionManager, Int64 id, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.TblUserRecord_GetById", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int64, id);
			IDataReader reader = null;
			TList<TblUserRecord> rows = new TList<TblUserRecord>();
			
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
			// Exactly one row gives the entity and no row gives null. More than one row for the
			// key throws DataException.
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
		/// Inserts multiple new rows in the DataSource and then re-selects them 
		/// to return the values of Columns with Default settings, Identity and columns with Computed Values.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">List of <see cref="TblUserRecord"/> objects.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<TblUserRecord> entities)
		{			
			SqlBulkCopy bulkCopy = null;
			// if transaction in progress, re=use the connection and transaction
			if ( transactionManager != null && transactionManager.IsOpen )
			{
				SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;				
				// CheckConstraints makes the server enforce check and foreign key constraints
				// during the copy, so an invalid row fails the write.
				bulkCopy = new SqlBulkCopy( conn, SqlBulkCopyOptions.CheckConstraints, transaction );
			}
			else
			{
				bulkCopy = new SqlBulkCopy( _connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			// The timeout is in seconds, giving six minutes for the whole copy. This is
			// independent of the command timeout used elsewhere.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "TblUserRecord";			
			DataTable dataTable = new DataTable();			
			// The DataTable columns, their null rules and the mappings below must stay in step
			// with each other and with the destination table. A column added to one and not the
			// others fails the copy or is silently left out.
			DataColumn IdColumn = dataTable.Columns.Add("Id", typeof(System.Int64));
			IdColumn.AllowDBNull = false;
			DataColumn UserIdColumn = dataTable.Columns.Add("UserId", typeof(System.Int64));
			UserIdColumn.AllowDBNull = false;
			DataColumn DateColumn = dataTable.Columns.Add("Date", typeof(System.DateTime));
			DateColumn.AllowDBNull = false;
			DataColumn TotalWeightColumn = dataTable.Columns.Add("TotalWeight", typeof(System.Decimal));
			TotalWeightColumn.AllowDBNull = false;
			DataColumn PiecesColumn = dataTable.Columns.Add("Pieces", typeof(System.Int64));
			PiecesColumn.AllowDBNull = false;
			DataColumn PriceColumn = dataTable.Columns.Add("Price", typeof(System.Decimal));
			PriceColumn.AllowDBNull = false;
			DataColumn TotalPriceColumn = dataTable.Columns.Add("TotalPrice", typeof(System.Decimal));
			TotalPriceColumn.AllowDBNull = false;
			DataColumn PreviousBalanceColumn = dataTable.Columns.Add("PreviousBalance", typeof(System.Decimal));
			PreviousBalanceColumn.AllowDBNull = false;
			DataColumn PaidColumn = dataTable.Columns.Add("Paid", typeof(System.Decimal));
			PaidColumn.AllowDBNull = false;
			DataColumn TotalBalanceColumn = dataTable.Columns.Add("TotalBalance", typeof(System.Decimal));
			TotalBalanceColumn.AllowDBNull = false;
			DataColumn DescriptionColumn = dataTable.Columns.Add("Description", typeof(System.String));
			// Description is the only column that accepts null. A null in any other column is
			// rejected when the row is added.
			DescriptionColumn.AllowDBNull = true;
			
			bulkCopy.ColumnMappings.Add( "Id", "Id" );
			bulkCopy.ColumnMappings.Add( "UserId", "UserId" );
			bulkCopy.ColumnMappings.Add( "Date", "Date" );
			bulkCopy.ColumnMappings.Add( "TotalWeight", "TotalWeight" );
			bulkCopy.ColumnMappings.Add( "Pieces", "Pieces" );
			bulkCopy.ColumnMappings.Add( "Price", "Price" );
			bulkCopy.ColumnMappings.Add( "TotalPrice", "TotalPrice" );
			bulkCopy.ColumnMappings.Add( "PreviousBalance", "PreviousBalance" );
			bulkCopy.ColumnMappings.Add( "Paid", "Paid" );
			bulkCopy.ColumnMappings.Add( "TotalBalance", "TotalBalance" );
			bulkCopy.ColumnMappings.Add( "Description", "Description" );
			
			
			foreach (TblUserRecord entity in entities)
			{
				// Only entities in the Added state are copied; modified, deleted or unchanged
				// entities in the list are skipped. With no Added entities, an empty table is
				// written.
				if (entity.EntityState != EntityState.Added)
				{
				    continue;
				}
				DataRow row = dataTable.NewRow();
				
				row["Id"] = entity.Id;
				row["UserId"] = entity.UserId;
				row["Date"] = entity.Date;
				row["TotalWeight"] = entity.TotalWeight;
				row["Pieces"] = entity.Pieces;
				row["Price"] = entity.Price;
				row["TotalPrice"] = entity.TotalPrice;
				row["PreviousBalance"] = entity.PreviousBalance;
				row["Paid"] = entity.Paid;
				row["TotalBalance"] = entity.TotalBalance;
				row["Description"] = entity.Description;
				
				dataTable.Rows.Add(row);
			}

			// finally write to server
			try
			{
				// The rows are written in one call. If it throws, the finally block still closes
				// the copier, and no entity is marked as accepted.
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}
			
			// update the entities
			foreach (TblUserRecord entity in entities)
			{
				// The same Added filter is applied again so that exactly the copied entities are
				// accepted. This runs only after a successful write.
				if (entity.EntityState != EntityState.Added)
				{
				    continue;
				}
				
				// accept change made
				entity.AcceptChanges();
			}
		}	
		
		#endregion BulkInsert		

		#region Insert Methods
		
		/// <summary>
		/// Inserts a TblUserRecord record.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">TblUserRecord Entity</param>
		/// <remarks>After the SQL Insert operation, the entity object is then updated with any SQL Server defaults or Identity() columns.</remarks>
		/// <returns>Returns true if the numbers of rows affected is greater than one; otherwise, false.</returns>
		/// <remarks>After the SQL Insert operation, the entity object is then updated with any SQL Server defaults or Identity() columns.</remarks>
		public override bool Insert(TransactionManager transactionManager, TblUserRecord entity)
		{	
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.TblUserRecord_Insert", _useStoredProcedure);
			// @Id is an output parameter that the procedure must set. A DBNull there makes the
			// Int64 cast below throw InvalidCastException.
			database.AddOutParameter(commandWrapper, "@Id", DbType.Int64, 8);
			database.AddInParameter(commandWrapper, "@UserId", DbType.Int64, entity.UserId);
			database.AddInParameter(commandWrapper, "@Date", DbType.DateTime, entity.Date);
			database.AddInParameter(commandWrapper, "@TotalWeight", DbType.Decimal, entity.TotalWeight);
			database.AddInParameter(commandWrapper, "@Pieces", DbType.Int64, entity.Pieces);
			database.AddInParameter(commandWrapper, "@Price", DbType.Decimal, entity.Price);
			database.AddInParameter(commandWrapper, "@TotalPrice", DbType.Decimal, entity.TotalPrice);
			database.AddInParameter(commandWrapper, "@PreviousBalance", DbType.Decimal, entity.PreviousBalance);
			database.AddInParameter(commandWrapper, "@Paid", DbType.Decimal, entity.Paid);
			database.AddInParameter(commandWrapper, "@TotalBalance", DbType.Decimal, entity.TotalBalance);
			database.AddInParameter(commandWrapper, "@Description", DbType.String, entity.Description);
			int results = 0;
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);			
			}
			else{ results = Utility.ExecuteNonQuery(database , commandWrapper); }
			
		    // The Id is read back only after the command has run, because output values are filled
		    // in on execution.
		    entity.Id = (Int64)database.GetParameterValue(commandWrapper, "@Id");		
			
			// Changes are accepted after the new Id is assigned, whether or not any row was
			// reported as affected.
			entity.AcceptChanges();
			
			// Returns true for any nonzero affected count.
			return (System.Convert.ToBoolean(results));
			
		}

		#endregion Insert Methods
		
		#region Update Methods
		
		/// <summary>
		/// Updates the specified TblUserRecord record.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">TblUserRecord Entity</param>
		/// <returns>Returns true if the numbers of rows affected is greater than one; otherwise, false.</returns>
		public override bool Update(TransactionManager transactionManager, TblUserRecord entity)
		{	
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.TblUserRecord_Update", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int64, entity.Id);
			database.AddInParameter(commandWrapper, "@UserId", DbType.Int64, entity.UserId);
			database.AddInParameter(commandWrapper, "@Date", DbType.DateTime, entity.Date);
			database.AddInParameter(commandWrapper, "@TotalWeight", DbType.Decimal, entity.TotalWeight);
			database.AddInParameter(commandWrapper, "@Pieces", DbType.Int64, entity.Pieces);
			database.AddInParameter(commandWrapper, "@Price", DbType.Decimal, entity.Price);
			database.AddInParameter(commandWrapper, "@TotalPrice", DbType.Decimal, entity.TotalPrice);
			database.AddInParameter(commandWrapper, "@PreviousBalance", DbType.Decimal, entity.PreviousBalance);
			database.AddInParameter(commandWrapper, "@Paid", DbType.Decimal, entity.Paid);
			database.AddInParameter(commandWrapper, "@TotalBalance", DbType.Decimal, entity.TotalBalance);
			database.AddInParameter(commandWrapper, "@Description", DbType.String, entity.Description);

			
			int results = 0;
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);			
			}
			else{ results = Utility.ExecuteNonQuery(database , commandWrapper); }
			// The tracked copy is dropped after every update, so a later lookup cannot return the
			// pre-update instance.
			if (DataRepository.Provider.EnableEntityTracking)
				EntityManager.StopTracking(entity.EntityTrackingKey);
			
			// Changes are accepted even when no row was affected. The caller must check the return
			// value to detect a missing row.
			entity.AcceptChanges();

            // Returns true for any nonzero affected count, including a negative one.
            return System.Convert.ToBoolean(results);

		}

		#endregion Update Methods
	}
}
