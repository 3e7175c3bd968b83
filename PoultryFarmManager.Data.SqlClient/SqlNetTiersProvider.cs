using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration.Provider;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using PoultryFarmManager.Data.Bases;
using PoultryFarmManager;
using PoultryFarmManager.Entities;
using PoultryFarmManager.Data;

namespace PoultryFarmManager.Data.SqlClient
{
	/// <summary>
	/// Represents the SQL Server implementation of NetTiersProvider.
	/// </summary>
	public sealed class SqlNetTiersProvider : NetTiersProvider
	{
		/// <summary>
		/// All five fields are filled by Initialize. The public setters can change them later, but
		/// only objects created after the change (inner providers, transactions, per-call
		/// SqlDatabase wrappers) see the new values.
		/// </summary>
		private string _applicationName;
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		private int _defaultCommandTimeout;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlNetTiersProvider"/> class.
		/// </summary>
		public SqlNetTiersProvider() {}
		
	#region Provider Initialisation
		/// <summary>
		/// Initialize Provider.
		///
		/// <remarks>
		/// Initialize values from web.config.
		/// </remarks>
		/// </summary>
		/// <param name="name">Provider name.</param>
		/// <param name="config">Config Values.</param>
		public override void Initialize(string name, NameValueCollection config)
		{
			// config is read and modified throughout this method, so a null collection is refused
			// up front.
			if(config == null)
				throw new ArgumentNullException("config");
				
			
			
			// ProviderBase.Initialize rejects a null or empty name, so a default is substituted
			// first.
			if (string.IsNullOrEmpty(name)) name = "SqlNetTiersProvider";
			
			
			
			// The default description is put in place before base.Initialize so that ProviderBase
			// picks up a non-empty Description. The Remove is needed because
			// NameValueCollection.Add appends to an existing key: a present-but-empty description
			// would otherwise read back as ",NetTiers Sql provider".
			if (string.IsNullOrEmpty(config["description"]))
			{
				config.Remove("description");
				config.Add("description", "NetTiers Sql provider");
			}
			
			// Add the name/values pairs to our base class (ProviderBase)
			base.Initialize(name, config);
			
			// A missing or empty applicationName becomes "/".
			_applicationName = config["applicationName"]; 
			if (string.IsNullOrEmpty(_applicationName)) _applicationName = "/";
			
			// Each key is removed once read, after base.Initialize has already seen the full
			// collection. On success config keeps only description and keys this method does not
			// read. If an exception is thrown midway, the keys read up to that point are already
			// gone.
			config.Remove("applicationName");

			string useStoredProcedure = config["useStoredProcedure"];
			
			// Unlike the timeout, this key is mandatory, and a missing or empty value stops
			// initialization.
			if (string.IsNullOrEmpty(useStoredProcedure))
				throw new ProviderException("Empty or missing useStoredProcedure");		
			
			// Convert.ToBoolean accepts only "true" or "false" (case-insensitive, surrounding
			// whitespace ignored). Values such as "1" or "yes" throw FormatException.
			_useStoredProcedure = Convert.ToBoolean(config["useStoredProcedure"]);
			
			config.Remove("useStoredProcedure");
			
			// Convert.ToInt32 returns 0 for a missing key (a null string) and throws
			// FormatException for text that is not an integer. This setting is therefore optional
			// but must be numeric when present, e.g. "30" gives 30 and "abc" throws.
			// default Timeout for Commands.
			_defaultCommandTimeout = Convert.ToInt32(config["defaultCommandTimeout"]);			
			config.Remove("defaultCommandTimeout");
			
			_connectionString = config["connectionString"];
			
			config.Remove("connectionString");
			
			string connect = config["connectionStringName"];
			
			config.Remove("connectionStringName");
			
			// An explicit connectionString wins. connectionStringName is consulted only when it is
			// empty, yet both keys have already been removed from config either way.
			if (string.IsNullOrEmpty(_connectionString))
			{
				if (string.IsNullOrEmpty(connect))
					throw new ProviderException("Empty or missing connectionStringName");

				// The named entry must exist in DataRepository.ConnectionStrings, so a wrong name
				// fails here at start-up rather than at the first query.
				if (DataRepository.ConnectionStrings[connect] == null)
					throw new ProviderException("Missing connection string");

				_connectionString = DataRepository.ConnectionStrings[connect].ConnectionString;
			}
			
			// Also catches a named entry whose value is empty. After this point the provider never
			// holds an empty connection string.
			if (string.IsNullOrEmpty(_connectionString))
				throw new ProviderException("Empty connection string");
				
			// Checked only for emptiness. The value is handed unchanged to every inner provider.
			_providerInvariantName = config["providerInvariantName"];
			
			if (string.IsNullOrEmpty(_providerInvariantName)) 
				throw new ProviderException("Empty or missing providerInvariantName");
				
			config.Remove("providerInvariantName");
		}
		#endregion
				
		/// <summary>
		/// Creates a new TransactionManager instance using the provider's current configuration.
		/// </summary>
		/// <returns>A new TransactionManager instance.</returns>
		public override TransactionManager CreateTransaction()
		{
			// Uses the connection string current at call time, so a later ConnectionString
			// assignment affects new transactions but not inner providers already created.
			return new TransactionManager(this._connectionString);
		}
	#region Properties
	
			
		/// <summary>
		/// The stored procedure flag.
		/// </summary>
		public bool UseStoredProcedure
		{
			get{ return _useStoredProcedure; }
			set{ _useStoredProcedure = value; }
		}
		
		/// <summary>
		/// Current Connection String.
		/// </summary>
		public string ConnectionString
		{
			get{ return _connectionString; }
			set{ _connectionString = value; }
		}
				
		/// <summary>
		/// Provider Invariant Name.
		/// </summary>
		public string ProviderInvariantName
		{
			get{ return _providerInvariantName; }
			set{ _providerInvariantName = value; }
		}

		/// <summary>
		/// Indicates if transaction is supported.
		/// </summary>
		public override bool IsTransactionSupported 
		{ 
			// Always true, so callers may call CreateTransaction on any initialized instance.
			get{ return  true; } 
		}

		/// <summary>
		/// DefaultCommandTimeout.
		/// </summary>
		public int DefaultCommandTimeout
		{
			get{ return _defaultCommandTimeout; }
			set{ _defaultCommandTimeout = value; }
		}
		#endregion
		

	#region Data Access Methods
		
		#region ExpenseCategoryProvider

		private SqlExpenseCategoryProvider innerSqlExpenseCategoryProvider;
		
		/// <summary>
		/// Gets the current ExpenseCategoryProvider
		/// </summary>
		public override PoultryFarmManager.Data.Bases.ExpenseCategoryProviderBase ExpenseCategoryProvider
		{
			get
			{
				if (innerSqlExpenseCategoryProvider == null)
				{
					lock (syncRoot)
					{
						// Second null check inside the lock. Another thread may have created the
						// provider between the unlocked check above and taking the lock, and this
						// check keeps it to exactly one inner provider per SqlNetTiersProvider.
						if (innerSqlExpenseCategoryProvider == null)
						{
							// The inner provider receives the connection string, stored-procedure
							// flag, invariant name and timeout as they are at first access.
							// Changing the public properties afterwards does not reach a provider
							// that already exists.
							innerSqlExpenseCategoryProvider = new SqlExpenseCategoryProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName, this._defaultCommandTimeout);
						}
					}
				}
				
				return innerSqlExpenseCategoryProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlExpenseCategoryProvider
		/// </summary>
		public SqlExpenseCategoryProvider SqlExpenseCategoryProvider
		{
			// The cast cannot fail because ExpenseCategoryProvider only ever returns the
			// SqlExpenseCategoryProvider created above. This property exposes the concrete type
			// without a cast at the call site; the same holds for the other Sql-typed properties
			// below.
			get { return ExpenseCategoryProvider as SqlExpenseCategoryProvider; }
		}
		#endregion
		
		#region ExpenseRecordProvider

		private SqlExpenseRecordProvider innerSqlExpenseRecordProvider;
		
		/// <summary>
		/// Gets the current ExpenseRecordProvider
		/// </summary>
		public override PoultryFarmManager.Data.Bases.ExpenseRecordProviderBase ExpenseRecordProvider
		{
			get
			{
				if (innerSqlExpenseRecordProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlExpenseRecordProvider == null)
						{
							innerSqlExpenseRecordProvider = new SqlExpenseRecordProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName, this._defaultCommandTimeout);
						}
					}
				}
				
				return innerSqlExpenseRecordProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlExpenseRecordProvider
		/// </summary>
		public SqlExpenseRecordProvider SqlExpenseRecordProvider
		{
			get { return ExpenseRecordProvider as SqlExpenseRecordProvider; }
		}
		#endregion
		
		#region TblUserRecordProvider

		private SqlTblUserRecordProvider innerSqlTblUserRecordProvider;
		
		/// <summary>
		/// Gets the current TblUserRecordProvider
		/// </summary>
		public override PoultryFarmManager.Data.Bases.TblUserRecordProviderBase TblUserRecordProvider
		{
			get
			{
				if (innerSqlTblUserRecordProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlTblUserRecordProvider == null)
						{
							innerSqlTblUserRecordProvider = new SqlTblUserRecordProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName, this._defaultCommandTimeout);
						}
					}
				}
				
				return innerSqlTblUserRecordProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlTblUserRecordProvider
		/// </summary>
		public SqlTblUserRecordProvider SqlTblUserRecordProvider
		{
			get { return TblUserRecordProvider as SqlTblUserRecordProvider; }
		}
		#endregion
		
		#region TblUsersProvider

		private SqlTblUsersProvider innerSqlTblUsersProvider;
		
		/// <summary>
		/// Gets the current TblUsersProvider
		/// </summary>
		public override PoultryFarmManager.Data.Bases.TblUsersProviderBase TblUsersProvider
		{
			get
			{
				if (innerSqlTblUsersProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlTblUsersProvider == null)
						{
							innerSqlTblUsersProvider = new SqlTblUsersProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName, this._defaultCommandTimeout);
						}
					}
				}
				
				return innerSqlTblUsersProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlTblUsersProvider
		/// </summary>
		public SqlTblUsersProvider SqlTblUsersProvider
		{
			get { return TblUsersProvider as SqlTblUsersProvider; }
		}
		#endregion
		
		#region TblUserTypeProvider

		private SqlTblUserTypeProvider innerSqlTblUserTypeProvider;
		
		/// <summary>
		/// Gets the current TblUserTypeProvider
		/// </summary>
		public override PoultryFarmManager.Data.Bases.TblUserTypeProviderBase TblUserTypeProvider
		{
			get
			{
				if (innerSqlTblUserTypeProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlTblUserTypeProvider == null)
						{
							innerSqlTblUserTypeProvider = new SqlTblUserTypeProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName, this._defaultCommandTimeout);
						}
					}
				}
				
				return innerSqlTblUserTypeProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlTblUserTypeProvider
		/// </summary>
		public SqlTblUserTypeProvider SqlTblUserTypeProvider
		{
			get { return TblUserTypeProvider as SqlTblUserTypeProvider; }
		}
		#endregion
		
		#region VWExpensesProvider

		private SqlVWExpensesProvider innerSqlVWExpensesProvider;
		
		/// <summary>
		/// Gets the current VWExpensesProvider
		/// </summary>
		public override PoultryFarmManager.Data.Bases.VWExpensesProviderBase VWExpensesProvider
		{
			get
			{
				if (innerSqlVWExpensesProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlVWExpensesProvider == null)
						{
							// View providers are built without a command timeout, so
							// DefaultCommandTimeout never reaches them.
							innerSqlVWExpensesProvider = new SqlVWExpensesProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				
				return innerSqlVWExpensesProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlVWExpensesProvider
		/// </summary>
		public SqlVWExpensesProvider SqlVWExpensesProvider
		{
			get { return VWExpensesProvider as SqlVWExpensesProvider; }
		}
		#endregion
		
		#region VWUserRecordsProvider

		private SqlVWUserRecordsProvider innerSqlVWUserRecordsProvider;
		
		/// <summary>
		/// Gets the current VWUserRecordsProvider
		/// </summary>
		public override PoultryFarmManager.Data.Bases.VWUserRecordsProviderBase VWUserRecordsProvider
		{
			get
			{
				if (innerSqlVWUserRecordsProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlVWUserRecordsProvider == null)
						{
							innerSqlVWUserRecordsProvider = new SqlVWUserRecordsProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				
				return innerSqlVWUserRecordsProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlVWUserRecordsProvider
		/// </summary>
		public SqlVWUserRecordsProvider SqlVWUserRecordsProvider
		{
			get { return VWUserRecordsProvider as SqlVWUserRecordsProvider; }
		}
		#endregion
		
		#region VwUsersProvider

		private SqlVwUsersProvider innerSqlVwUsersProvider;
		
		/// <summary>
		/// Gets the current VwUsersProvider
		/// </summary>
		public override PoultryFarmManager.Data.Bases.VwUsersProviderBase VwUsersProvider
		{
			get
			{
				if (innerSqlVwUsersProvider == null)
				{
					lock (syncRoot)
					{
						if (innerSqlVwUsersProvider == null)
						{
							innerSqlVwUsersProvider = new SqlVwUsersProvider(this._connectionString, this._useStoredProcedure, this._providerInvariantName);
						}
					}
				}
				
				return innerSqlVwUsersProvider;
			}
		}
		
		/// <summary>
		/// Gets the current SqlVwUsersProvider
		/// </summary>
		public SqlVwUsersProvider SqlVwUsersProvider
		{
			get { return VwUsersProvider as SqlVwUsersProvider; }
		}
		#endregion
		
		#region Shared ADO.NET Methods
	#region ExecuteNonQuery Methods
		/// <summary>
		/// Execute a stored procedure on the provided SqlConnection with the given parameters.
		/// </summary>
		/// <param name="storedProcedureName">Name of the stored procedure.</param>
		/// <param name="parameterValues">Parameter values.</param>
		/// <returns>An <see cref="System.Int32"/> with the number of row effected.</returns>
		public override int ExecuteNonQuery(string storedProcedureName, params object[] parameterValues)
		{
			// A new SqlDatabase is built for each call. Without a transaction the library opens a
			// connection for the call and closes it afterwards, so no connection is held between
			// calls.
			SqlDatabase db = new SqlDatabase(_connectionString);
			// The procedure's parameters are discovered from the database and filled from
			// parameterValues by position. Values must follow the procedure's declared order, and
			// a count mismatch throws.
			return db.ExecuteNonQuery(storedProcedureName, parameterValues);
		}

		/// <summary>
		/// Execute a stored procedure on the provided SqlConnection with the given parameters.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object indicates the <see cref="Microsoft.Practices.EnterpriseLibrary.Data.Transaction"/> to execute.</param>
		/// <param name="storedProcedureName">Name of the stored procedure.</param>
		/// <param name="parameterValues">Parameter values.</param>
		/// <returns>An <see cref="System.Int32"/> with the number of row effected.</returns>
		public override int ExecuteNonQuery(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues)
		{
			SqlDatabase db = new SqlDatabase(_connectionString);
			// Only the wrapper comes from this provider's connection string. The command runs on
			// the transaction's own connection, inside that transaction, so the transaction must
			// still be open.
			return db.ExecuteNonQuery(transactionManager.TransactionObject, storedProcedureName, parameterValues);
		}

		/// <summary>
		/// Execute a SqlCommand that returns the number of rows affected using the provided SqlConnection.
		/// </summary>
		/// <param name="commandWrapper"><see cref="SqlCommand"/> to execute.</param>
		public override void ExecuteNonQuery(DbCommand commandWrapper)
		{
			SqlDatabase db = new SqlDatabase(_connectionString);
			db.ExecuteNonQuery(commandWrapper);
		}

		/// <summary>
		/// Execute a SqlCommand that returns the number of rows affected using the provided SqlConnection.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object indicates the <see cref="Microsoft.Practices.EnterpriseLibrary.Data.Transaction"/> to execute.</param>
		/// <param name="commandWrapper"><see cref="SqlCommand"/> to execute.</param>
		public override void ExecuteNonQuery(TransactionManager transactionManager, DbCommand commandWrapper)
		{
			SqlDatabase db = new SqlDatabase(_connectionString);
			db.ExecuteNonQuery(commandWrapper, transactionManager.TransactionObject);
		}

		/// <summary>
		/// Execute a SqlCommand (that returns no resultset) against the specified SqlConnection using the given CommandType and parameter values.
		/// </summary>
		/// <param name="commandType">in Enum <see cref="System.Data.CommandType"/> (StoredProcedure, TableDirect and Text)</param>
		/// <param name="commandText">Command Text to Execute</param>
		/// <returns>number of record added or updated</returns>
		public override int ExecuteNonQuery(System.Data.CommandType commandType, string commandText)
		{
			SqlDatabase db = new SqlDatabase(_connectionString);
			return db.ExecuteNonQuery(commandType, commandText);
		}

		/// <summary>
		/// Execute a SqlCommand (that returns no resultset) with the specified SqlTransaction using the given CommandType.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object indicates the <see cref="Microsoft.Practices.EnterpriseLibrary.Data.Transaction"/> to execute.</param>
		/// <param name="commandType">The <see cref="System.Data.CommandType"/> (stored procedure, text, etc.).</param>
		/// <param name="commandText">The stored procedure name or T-SQL command.</param>
		/// <returns>An <see cref="System.Int32"/> with the number of row effected.</returns>
		public override int ExecuteNonQuery(TransactionManager transactionManager, System.Data.CommandType commandType, string commandText)
		{
			// Uses the Database held by transactionManager rather than this provider's connection
			// string. transactionManager must not be null, as it is dereferenced without a check;
			// the same applies to every transactional overload here.
			Database db = transactionManager.Database;
			return db.ExecuteNonQuery(transactionManager.TransactionObject, commandType, commandText);
		}
	#endregion
	
	#region ExecuteReader Methods
		/// <summary>
		/// Execute a stored procedure on the provided SqlConnection with the given parameters.
		/// </summary>
		/// <param name="storedProcedureName">Name of the stored procedure.</param>
		/// <param name="parameterValues">Parameter values.</param>
		/// <returns>An <see cref="System.Data.IDataReader"/> with the results of the stored procedure.</returns>
		public override IDataReader ExecuteReader(string storedProcedureName, params object[] parameterValues)
		{
			// The returned reader keeps its connection open until it is closed, so the caller must
			// dispose it to release the connection. The same holds for every ExecuteReader
			// overload without a transaction.
			SqlDatabase db = new SqlDatabase(_connectionString);
			return db.ExecuteReader(storedProcedureName, parameterValues);
		}

		/// <summary>
		/// Execute a stored procedure on the provided SqlConnection with the given parameters.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object indicates the <see cref="Microsoft.Practices.EnterpriseLibrary.Data.Transaction"/> to execute.</param>
		/// <param name="storedProcedureName">Name of the stored procedure.</param>
		/// <param name="parameterValues">Parameter values.</param>
		/// <returns>An <see cref="System.Data.IDataReader"/> with the results of the stored procedure.</returns>
		public override IDataReader ExecuteReader(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues)
		{
			// The reader runs on the transaction's connection. Close it before running another
			// command on that connection or committing, unless the connection string enables
			// multiple active result sets.
			Database db = transactionManager.Database;
			return db.ExecuteReader(transactionManager.TransactionObject, storedProcedureName, parameterValues);
		}

		/// <summary>
		/// Execute a SqlCommand that returns a resultset against the database specified in the connection string using the provided parameters.
		/// </summary>
		/// <param name="commandWrapper"><see cref="SqlCommand"/> to execute.</param>
		/// <returns>An <see cref="System.Data.IDataReader"/> containing the results of the SqlCommand execution.</returns>
		public override IDataReader ExecuteReader(DbCommand commandWrapper)
		{
			SqlDatabase db = new SqlDatabase(_connectionString);
			return db.ExecuteReader(commandWrapper);
		}

		/// <summary>
		/// Execute a SqlCommand that returns a resultset against the database specified in the connection string using the provided parameters.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object indicates the <see cref="Microsoft.Practices.EnterpriseLibrary.Data.Transaction"/> to execute.</param>
		/// <param name="commandWrapper"><see cref="SqlCommand"/> to execute.</param>
		/// <returns>An <see cref="System.Data.IDataReader"/> containing the results of the SqlCommand execution.</returns>
		public override IDataReader ExecuteReader(TransactionManager transactionManager, DbCommand commandWrapper)
		{
			Database db = transactionManager.Database;
			return db.ExecuteReader(commandWrapper, transactionManager.TransactionObject);
		}

		/// <summary>
		/// This method opens (if necessary) and assigns a connection, executes a SqlCommand (that returns a resultset) using DataReader with the connection string.
		/// </summary>
		/// <param name="commandType">in Enum <see cref="System.Data.CommandType"/> (StoredProcedure, TableDirect and Text)</param>
		/// <param name="commandText">Command Text to Execute</param>
		/// <returns>T DataReaderof </returns>
		public override IDataReader ExecuteReader(System.Data.CommandType commandType, string commandText)
		{
			SqlDatabase db = new SqlDatabase(_connectionString);
			return db.ExecuteReader(commandType, commandText);
		}

		/// <summary>
		/// 	<para>Execute a SqlCommand (that returns a resultset) using the provided SqlTransaction and CommandType.</para>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object indicates the <see cref="Microsoft.Practices.EnterpriseLibrary.Data.Transaction"/> to execute.</param>
		/// <param name="commandType">in Enum <see cref="System.Data.CommandType"/> (StoredProcedure, TableDirect and Text)</param>
		/// <param name="commandText">Command Text to Execute</param>
		/// <returns>An <see cref="System.Data.IDataReader"/> containing the resultset generated by the command.</returns>
		public override IDataReader ExecuteReader(TransactionManager transactionManager, System.Data.CommandType commandType, string commandText)
		{
			Database db = transactionManager.Database;
			return db.ExecuteReader(transactionManager.TransactionObject, commandType, commandText);
		}
	#endregion
	
	#region ExecuteDataSet
		/// <summary>
		/// Execute a stored procedure via a SqlCommand (that returns a resultset) against the database specified in the connection string using the provided parameter values.
		/// </summary>
		/// <remarks>
		/// This method will query the database to discover the parameters for the 
		/// stored procedure (the first time each stored procedure is called), and assign 
		/// the values based on parameter order.
		/// </remarks>
		/// <param name="storedProcedureName">Name of the stored procedure</param>
		/// <param name="parameterValues">Values to be assigned to the stored procedure input parameters</param>
		/// <returns>An <see cref="System.Data.DataSet"/> containing the resultset generated by the command</returns>
		public override System.Data.DataSet ExecuteDataSet(string storedProcedureName, params object[] parameterValues)
		{
			SqlDatabase db = new SqlDatabase(_connectionString);
			// The DataSet is completely filled before this returns, so unlike ExecuteReader
			// nothing stays open for the caller to dispose.
			return db.ExecuteDataSet(storedProcedureName, parameterValues);
		}

		/// <summary>
		/// Execute a named stored procedure using the provided <see cref="SqlConnection"/> and parameter values.
		/// </summary>
		/// <remarks>
		/// This method will query the database to discover the parameters for the 
		/// stored procedure (the first time each stored procedure is called), and assign 
		/// the values based on parameter order.
		///		This method provides no access to output parameters or the stored procedures return value parameter.
		///		e.g.: 
		///			ds = ExecuteDataset(connection, "GetOrders", 24, 36);
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object indicates the <see cref="Transaction"/> to execute.</param>
		/// <param name="storedProcedureName">The name of the stored procedure.</param>
		/// <param name="parameterValues">An array of parameter values.</param>
		/// <returns>A dataset.</returns>
		public override System.Data.DataSet ExecuteDataSet(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues)
		{
			Database db = transactionManager.Database;
			return db.ExecuteDataSet(transactionManager.TransactionObject, storedProcedureName, parameterValues);
		}

		/// <summary>
		/// Execute a SqlCommand (that returns a resultset and takes no parameters) against the database specified in the connection string using the provided parameter values.
		/// </summary>
		/// <param name="commandWrapper"><see cref="SqlCommand"/> to execute</param>
		public override System.Data.DataSet ExecuteDataSet(DbCommand commandWrapper)
		{
			SqlDatabase db = new SqlDatabase(_connectionString);
			return db.ExecuteDataSet(commandWrapper);
		}

		/// <summary>
		/// Execute a SqlCommand (that returns a resultset and takes no parameters) against the database specified in 
		/// the connection string using the provided parameter values.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object indicates the <see cref="Microsoft.Practices.EnterpriseLibrary.Data.Transaction"/> to execute.</param>
		/// <param name="commandWrapper"><see cref="SqlCommand"/> to execute.</param>
		/// <returns>
		/// A dataset containing the resultset generated by the command.
		/// </returns>
		public override System.Data.DataSet ExecuteDataSet(TransactionManager transactionManager, DbCommand commandWrapper)
		{
			Database db = transactionManager.Database;
			return db.ExecuteDataSet(commandWrapper, transactionManager.TransactionObject);
		}

		/// <summary>
		/// Executes the dataset.
		/// </summary>
		/// <param name="commandType">Type of the command.</param>
		/// <param name="commandText">The command text.</param>
		/// <returns><see cref="DataSet"/></returns>
		public override System.Data.DataSet ExecuteDataSet(System.Data.CommandType commandType, string commandText)
		{
			SqlDatabase db = new SqlDatabase(_connectionString);
			return db.ExecuteDataSet(commandType, commandText);
		}

		/// <summary>
		/// Executes the dataset.
		/// 	<para>Execute a SqlCommand (that returns a resultset and takes no parameters) against the database specified in the connection string.</para>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object indicates the <see cref="Microsoft.Practices.EnterpriseLibrary.Data.Transaction"/> to execute.</param>
		/// <param name="commandType">Type of the command.</param>
		/// <param name="commandText">The command text.</param>
		/// <returns><see cref="DataSet"/></returns>
		public override System.Data.DataSet ExecuteDataSet(TransactionManager transactionManager, System.Data.CommandType commandType, string commandText)
		{
			Database db = transactionManager.Database;
			return db.ExecuteDataSet(transactionManager.TransactionObject, commandType, commandText);
		}
	#endregion
	
	#region ExecuteScalar
		/// <summary>
		/// Execute a stored procedure via a SqlCommand (that returns a 1x1 resultset) against the database specified in the connection string 
		/// using the provided parameters.
		/// </summary>
		/// <remarks>
		/// This method will query the database to discover the parameters for the stored procedure (the first time each stored procedure is called), 
		/// and assign the values based on parameter order.
		///		This method provides no access to output parameters or the stored procedures return value parameter.
		///		e.g.: 
		///			object orderId = ExecuteScalar(connection, "GetOrderCount", 24, 36);
		/// </remarks>
		/// <param name="storedProcedureName">The name of the stored procedure.</param>
		/// <param name="parameterValues">An array of paramater values.</param>
		/// <returns>An object that represents the value of the 1x1 resultset returned by the command.</returns>
		public override System.Object ExecuteScalar(string storedProcedureName, params object[] parameterValues)
		{
			SqlDatabase db = new SqlDatabase(_connectionString);
			// Returns null when the result has no rows and DBNull.Value when the first column of
			// the first row is NULL. Callers converting the result must handle both, and the other
			// ExecuteScalar overloads behave the same.
			return db.ExecuteScalar(storedProcedureName, parameterValues);
		}

		/// <summary>
		/// Execute a named stored procedure over the given <see cref="TransactionManager"/> object and 1x1 resultset using the provided paramater values.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object indicates the <see cref="Microsoft.Practices.EnterpriseLibrary.Data.Transaction"/> to execute.</param>
		/// <param name="storedProcedureName">The name of the stored procedure</param>
		/// <param name="parameterValues">An array of paramater values.</param>
		/// <returns>The first column of the first row in the resultset returned by the stored procedure.</returns>
		public override System.Object ExecuteScalar(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues)
		{
			Database db = transactionManager.Database;
			return db.ExecuteScalar(transactionManager.TransactionObject, storedProcedureName, parameterValues);
		}

		/// <summary>
		/// Execute a SqlCommand that returns a 1x1 resultset against the specified <see cref="SqlConnection"/>
		/// using the provided parameters.
		/// </summary>
		/// <param name="commandWrapper"><see cref="SqlCommand"/> to execute</param>
		/// <returns>An <see cref="Object"/> containing the value in the 1x1 resultset generated by the command</returns>
		public override System.Object ExecuteScalar(DbCommand commandWrapper)
		{
			SqlDatabase db = new SqlDatabase(_connectionString);
			return db.ExecuteScalar(commandWrapper);
		}

		/// <summary>
		/// Execute a SqlCommand that returns a 1x1 resultset over the given <see cref="TransactionManager"/> object and 1x1 resultset using the provided paramater values.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object indicates the <see cref="Microsoft.Practices.EnterpriseLibrary.Data.Transaction"/> to execute.</param>
		/// <param name="commandWrapper"><see cref="SqlCommand"/> to execute.</param>
		public override System.Object ExecuteScalar(TransactionManager transactionManager, DbCommand commandWrapper)
		{
			Database db = transactionManager.Database;
			return db.ExecuteScalar(commandWrapper, transactionManager.TransactionObject);
		}

		/// <summary>
		/// Execute a SqlCommand (that returns a 1x1 resultset) against the database specified in the connection string 
		/// using the given <see cref="CommandType"/> and parameter values.
		///	This method will query the database to discover the parameters for the stored procedure (the first time each stored procedure is called), 
		/// and assign the values based on parameter order.
		///	This method provides no access to output parameters or the stored procedures return value parameter.
		///	e.g.: 
		///		Object itemCount = ExecuteScalar("PublishOrders", 24, 36);
		/// This method provides access to output parameters and the return value parameter by referencing the discoveredParameters.
		///	Using this method, an existing connection is disconnected from any transaction it is enlisted in.
		/// </summary>
		/// <param name="commandType">in Enum <see cref="System.Data.CommandType"/> (StoredProcedure, TableDirect and Text)</param>
		/// <param name="commandText">Command Text to Execute</param>
		/// <returns>An <see cref="System.Object"/> that represents the value of the 1x1 resultset returned by the command</returns>
		public override System.Object ExecuteScalar(System.Data.CommandType commandType, string commandText)
		{
			SqlDatabase db = new SqlDatabase(_connectionString);
			return db.ExecuteScalar(commandType, commandText);
		}

		/// <summary>
		/// Execute a SqlCommand (that returns a 1x1 resultset) over the given <see cref="TransactionManager"/> object 
		/// using the given <see cref="CommandType"/> and parameter values.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object indicates the <see cref="Microsoft.Practices.EnterpriseLibrary.Data.Transaction"/> to execute.</param>
		/// <param name="commandType">in Enum <see cref="System.Data.CommandType"/> (StoredProcedure, TableDirect and Text)</param>
		/// <param name="commandText">Command Text to Execute</param>
		/// <returns>An <see cref="System.Object"/> that represents the value of the 1x1 resultset returned by the command</returns>
		public override System.Object ExecuteScalar(TransactionManager transactionManager, System.Data.CommandType commandType, string commandText)
		{
			Database db = transactionManager.Database;
			return db.ExecuteScalar(transactionManager.TransactionObject, commandType, commandText);
		}
	#endregion
	
		#endregion
	#endregion

	/// <summary>
	/// Static, so every SqlNetTiersProvider instance and every lazy provider property share this
	/// one lock. Creating any inner provider briefly blocks the creation of all the others,
	/// process-wide.
	/// </summary>
	private static object syncRoot = new Object();
	
	}
	
#region Procedure

/// <summary>
/// Encapsulates the data relating to a stored procedure.
/// </summary>
[Serializable()]
public class Procedure
{
    /// <summary>
    /// Untyped list. The XmlArrayItem attribute tells XmlSerializer that its elements are Parameter
    /// objects written as "parameter" elements. Any other object in the list makes the foreach in
    /// Parameter(string) throw InvalidCastException.
    /// </summary>
    private System.Collections.ArrayList parameters;
    private string name;
    private string owner;
    private string comment;
    private string body;

		/// <summary>
		/// Initializes a new instance of the <see cref="Procedure"/> class.
		/// </summary>
    public Procedure()
    {
        // The list is created here, so a new or deserialized Procedure starts with a non-null,
        // empty Parameters collection.
        parameters = new System.Collections.ArrayList();
    }

	/// <summary>
	/// Gets or sets the parameters.
	/// </summary>
	/// <value>The parameters.</value>
	[System.Xml.Serialization.XmlArray("parameters")]
	[System.Xml.Serialization.XmlArrayItem("parameter", typeof(Parameter))]
    public System.Collections.ArrayList Parameters
    {
        get { return parameters; }
        // Accepts null, after which Parameter(string) throws NullReferenceException instead of
        // returning null.
        set { parameters = value; }
    }

	/// <summary>
	/// Gets or sets the name.
	/// </summary>
	/// <value>The name.</value>
	[System.Xml.Serialization.XmlAttribute("name")]
	public string Name
    {
        get { return name; }
        set { name = value; }
    }

	/// <summary>
	/// Gets or sets the owner.
	/// </summary>
	/// <value>The owner.</value>
	[System.Xml.Serialization.XmlAttribute("owner")]
	public string Owner
    {
        get { return owner; }
        set { owner = value; }
    }

	/// <summary>
	/// Gets or sets the comment.
	/// </summary>
	/// <value>The comment.</value>
	[System.Xml.Serialization.XmlElement("comment")]
	public string Comment
    {
        get { return comment; }
        set { comment = value; }
    }

	/// <summary>
	/// Gets or sets the body.
	/// </summary>
	/// <value>The body.</value>
	[System.Xml.Serialization.XmlElement("body")]
	public string Body
    {
        get { return body; }
        set { body = value; }
    }
    
    /// <summary>
    /// Returns the value of the specified proceudre parameter.
    /// </summary>
    /// <param name="paramName">The name of the parameter to return.</param>
    /// <returns>The value of the specified proceudre parameter.</returns>
    public Parameter Parameter(string paramName)
    {
        // Linear search using ordinal, case-sensitive string equality. When names repeat, the
        // first match in list order wins.
        foreach (Parameter param in parameters)
        {
            if (param.Name == paramName)
            {
                return param;
            }
        }
        // A name with no match yields null, not an exception, so callers must check the result.
        return null;
    }
}

#endregion

#region Parameter

/// <summary>
/// Encapsulates the data relating to a stored procedure's parameter.
/// </summary>
[Serializable()]
public class Parameter
{
    private string name;
    private string sqltype;
    /// <summary>
    /// XmlSerializer writes the enum member name, e.g. ParameterDirection.InputOutput becomes
    /// direction="InputOutput". Reading back a name that is not a ParameterDirection member fails
    /// deserialization.
    /// </summary>
    private ParameterDirection direction;
    /// <summary>
    /// Size, Precision and Scale default to 0. Being value types with no default-value marker, they
    /// are always written as attributes, even when 0.
    /// </summary>
    private int size;
    private int precision;
    private int scale;

	/// <summary>
	/// Initializes a new instance of the <see cref="Parameter"/> class.
	/// </summary>
    public Parameter()
    {
    }

	/// <summary>
	/// Gets or sets the name.
	/// </summary>
	/// <value>The name.</value>
	[System.Xml.Serialization.XmlAttribute("name")]
	public string Name
    {
        get { return name; }
        set { name = value; }
    }

	/// <summary>
	/// Gets or sets the type of the SQL.
	/// </summary>
	/// <value>The type of the SQL.</value>
	[System.Xml.Serialization.XmlAttribute("type")]
	public string SqlType
    {
        get { return sqltype; }
        set { sqltype = value; }
    }

	/// <summary>
	/// Gets or sets the direction.
	/// </summary>
	/// <value>The direction.</value>
	[System.Xml.Serialization.XmlAttribute("direction")]
	public ParameterDirection Direction
    {
        get { return direction; }
        set { direction = value; }
    }

	/// <summary>
	/// Gets or sets the size.
	/// </summary>
	/// <value>The size.</value>
	[System.Xml.Serialization.XmlAttribute("size")]
	public int Size
    {
        get { return size; }
        set { size = value; }
    }

	/// <summary>
	/// Gets or sets the precision.
	/// </summary>
	/// <value>The precision.</value>
	[System.Xml.Serialization.XmlAttribute("precision")]
	public int Precision
    {
        get { return precision; }
        set { precision = value; }
    }

	/// <summary>
	/// Gets or sets the scale.
	/// </summary>
	/// <value>The scale.</value>
	[System.Xml.Serialization.XmlAttribute("scale")]
	public int Scale
    {
        get { return scale; }
        set { scale = value; }
    }
}
#endregion

}
