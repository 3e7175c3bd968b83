/*
 * Defines the abstract data provider that the data layer is built on, as a ProviderBase subclass.
 * Its Initialize copies the entity factory settings from the provider configuration into three
 * fields, and read-only properties expose them. VWExpensesProviderBaseCore.Fill reads
 * UseEntityFactory and EntityCreationalFactoryType through DataRepository.Provider to choose
 * between EntityManager.CreateViewEntity and a plain constructor. Concrete subclasses supply
 * transactions, one provider per table or view, and the ADO.NET execution overloads. Until
 * Initialize runs, the properties return false and null.
 */
using System;
using System.Collections.Specialized;
using System.Configuration.Provider;
using System.Data;
using System.Data.Common;

namespace PoultryFarmManager.Data.Bases
{
	/// <summary>
	/// The base class of a data provider: the entity and view providers, transactions and the
	/// shared ADO.NET methods, plus the entity factory settings read from the configuration.
	/// </summary>
	public abstract class NetTiersProvider : ProviderBase
	{
		/// <summary>
		/// Set only in Initialize.
		/// </summary>
		private bool _useEntityFactory;
		private bool _enableEntityTracking;
		private Type _entityCreationalFactoryType;

		/// <summary>
		/// Reads useEntityFactory and enableEntityTracking ("true"/"false", false when absent)
		/// and entityFactoryType (a type name, none when absent) from the provider's keys.
		/// </summary>
		public override void Initialize(string name, NameValueCollection config)
		{
			// The base call runs first because ProviderBase.Initialize throws
			// ArgumentNullException on a null config, before the keys below are read.
			base.Initialize(name, config);

			// Convert.ToBoolean returns false for a missing (null) key and accepts "true" or
			// "false" in any case. Any other text throws FormatException, so a value such as "yes"
			// makes Initialize fail.
			_useEntityFactory = Convert.ToBoolean(config["useEntityFactory"]);
			_enableEntityTracking = Convert.ToBoolean(config["enableEntityTracking"]);
			string factoryType = config["entityFactoryType"];
			// With throwOnError set to true, a name that does not resolve to a type throws during
			// Initialize. An absent or empty key leaves the type null.
			_entityCreationalFactoryType = string.IsNullOrEmpty(factoryType) ? null : Type.GetType(factoryType, true);
		}

		/// <summary>
		/// Whether rows are created through the entity factory (and the tracking cache).
		/// </summary>
		public bool UseEntityFactory
		{
			get { return _useEntityFactory; }
		}

		/// <summary>
		/// Whether loaded entities are kept in the tracking cache.
		/// </summary>
		public bool EnableEntityTracking
		{
			get { return _enableEntityTracking; }
		}

		/// <summary>
		/// The IEntityFactory type that creates entities, or null for the plain entity classes.
		/// </summary>
		public Type EntityCreationalFactoryType
		{
			get { return _entityCreationalFactoryType; }
		}

		/// <summary>
		/// Gives a caller a TransactionManager to pass to the transaction-taking Execute overloads
		/// below.
		/// </summary>
		public abstract TransactionManager CreateTransaction();

		public abstract bool IsTransactionSupported { get; }

		#region Providers
		/// <summary>
		/// One provider per table or view. VWExpensesProviderBase is the one whose Fill reads the
		/// factory settings above.
		/// </summary>
		public abstract ExpenseCategoryProviderBase ExpenseCategoryProvider { get; }
		public abstract ExpenseRecordProviderBase ExpenseRecordProvider { get; }
		public abstract TblUserRecordProviderBase TblUserRecordProvider { get; }
		public abstract TblUsersProviderBase TblUsersProvider { get; }
		public abstract TblUserTypeProviderBase TblUserTypeProvider { get; }
		public abstract VWExpensesProviderBase VWExpensesProvider { get; }
		public abstract VWUserRecordsProviderBase VWUserRecordsProvider { get; }
		public abstract VwUsersProviderBase VwUsersProvider { get; }
		#endregion

		#region Shared ADO.NET Methods
		/// <summary>
		/// Each Execute method comes in pairs, with and without a TransactionManager. Each takes
		/// one of three inputs: a stored procedure name with positional values, a prepared
		/// DbCommand, or a CommandType with command text. Only the DbCommand forms of
		/// ExecuteNonQuery return nothing instead of an int.
		/// </summary>
		public abstract int ExecuteNonQuery(string storedProcedureName, params object[] parameterValues);
		public abstract int ExecuteNonQuery(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues);
		public abstract void ExecuteNonQuery(DbCommand commandWrapper);
		public abstract void ExecuteNonQuery(TransactionManager transactionManager, DbCommand commandWrapper);
		public abstract int ExecuteNonQuery(CommandType commandType, string commandText);
		public abstract int ExecuteNonQuery(TransactionManager transactionManager, CommandType commandType, string commandText);

		/// <summary>
		/// Fill and RefreshEntity in the view providers read rows from an IDataReader of this kind,
		/// and RefreshEntity closes it afterwards.
		/// </summary>
		public abstract IDataReader ExecuteReader(string storedProcedureName, params object[] parameterValues);
		public abstract IDataReader ExecuteReader(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues);
		public abstract IDataReader ExecuteReader(DbCommand commandWrapper);
		public abstract IDataReader ExecuteReader(TransactionManager transactionManager, DbCommand commandWrapper);
		public abstract IDataReader ExecuteReader(CommandType commandType, string commandText);
		public abstract IDataReader ExecuteReader(TransactionManager transactionManager, CommandType commandType, string commandText);

		public abstract DataSet ExecuteDataSet(string storedProcedureName, params object[] parameterValues);
		public abstract DataSet ExecuteDataSet(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues);
		public abstract DataSet ExecuteDataSet(DbCommand commandWrapper);
		public abstract DataSet ExecuteDataSet(TransactionManager transactionManager, DbCommand commandWrapper);
		public abstract DataSet ExecuteDataSet(CommandType commandType, string commandText);
		public abstract DataSet ExecuteDataSet(TransactionManager transactionManager, CommandType commandType, string commandText);

		public abstract object ExecuteScalar(string storedProcedureName, params object[] parameterValues);
		public abstract object ExecuteScalar(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues);
		public abstract object ExecuteScalar(DbCommand commandWrapper);
		public abstract object ExecuteScalar(TransactionManager transactionManager, DbCommand commandWrapper);
		public abstract object ExecuteScalar(CommandType commandType, string commandText);
		public abstract object ExecuteScalar(TransactionManager transactionManager, CommandType commandType, string commandText);
		#endregion
	}
}
