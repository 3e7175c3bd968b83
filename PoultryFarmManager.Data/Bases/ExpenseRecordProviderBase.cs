using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using PoultryFarmManager.Entities;
using PoultryFarmManager.Data;
using PoultryFarmManager.Data.Bases;

namespace PoultryFarmManager.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="ExpenseRecordProviderBase"/> implementation.
	/// It exposes methods to retrieve <see cref="PoultryFarmManager.Entities.ExpenseRecord"/> entities
	/// from the datasource using Sql.
	///</summary>
	public abstract class ExpenseRecordProviderBaseCore : EntityProviderBase<PoultryFarmManager.Entities.ExpenseRecord, PoultryFarmManager.Entities.ExpenseRecordKey>
	{
		#region Delete Methods

		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="id"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int64 id);
		
		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		/// <returns>A <see cref="bool"/> instance.</returns>
		public override bool Delete(TransactionManager transactionManager, PoultryFarmManager.Entities.ExpenseRecordKey key)
		{
			return Delete(transactionManager, key.Id);
		}
		
		/// <summary>
		///		Deletes a row from the DataSource.
		/// </summary>
		/// <param name="id"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int64 id)
		{
			return Delete(null, id);
		}
				
		#endregion Delete Methods

		#region Get By Foreign Key Functions
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ExpenseCatId foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="expenseCatId">Foriegn Key</param>
		/// <param name="start">Start index of row to return</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of PoultryFarmManager.Entities.ExpenseRecord objects.</returns>
		public abstract TList<ExpenseRecord> GetByExpenseCatId(TransactionManager transactionManager, System.Int64 expenseCatId, int start, int pageLength, out int count);
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ExpenseCatId foreign key.
		/// </summary>
		/// <param name="expenseCatId">Foriegn Key</param>
		/// <returns>Returns a typed collection of PoultryFarmManager.Entities.ExpenseRecord objects.</returns>
		public TList<ExpenseRecord> GetByExpenseCatId(System.Int64 expenseCatId)
		{
			int count = -1;
			// int.MaxValue as page length with start 0 means every matching row is returned; the
			// total count is discarded.
			return GetByExpenseCatId(expenseCatId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ExpenseCatId foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="expenseCatId">Foriegn Key</param>
		/// <returns>Returns a typed collection of PoultryFarmManager.Entities.ExpenseRecord objects.</returns>
		public TList<ExpenseRecord> GetByExpenseCatId(TransactionManager transactionManager, System.Int64 expenseCatId)
		{
			int count = -1;
			return GetByExpenseCatId(transactionManager, expenseCatId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ExpenseCatId foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="expenseCatId">Foriegn Key</param>
		/// <param name="start">Start index of row to return</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <returns>Returns a typed collection of PoultryFarmManager.Entities.ExpenseRecord objects.</returns>
		public TList<ExpenseRecord> GetByExpenseCatId(TransactionManager transactionManager, System.Int64 expenseCatId, int start, int pageLength)
		{
			int count = -1;
			return GetByExpenseCatId(transactionManager, expenseCatId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ExpenseCatId foreign key.
		/// </summary>
		/// <param name="expenseCatId">Foriegn Key</param>
		/// <param name="start">Start index of row to return</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <returns>Returns a typed collection of PoultryFarmManager.Entities.ExpenseRecord objects.</returns>
		public TList<ExpenseRecord> GetByExpenseCatId(System.Int64 expenseCatId, int start, int pageLength)
		{
			int count =  -1;
			return GetByExpenseCatId(null, expenseCatId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ExpenseCatId foreign key.
		/// </summary>
		/// <param name="expenseCatId">Foriegn Key</param>
		/// <param name="start">Start index of row to return</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">output parameter for total rows in the query</param>
		/// <returns>Returns a typed collection of PoultryFarmManager.Entities.ExpenseRecord objects.</returns>
		public TList<ExpenseRecord> GetByExpenseCatId(System.Int64 expenseCatId, int start, int pageLength, out int count)
		{
			return GetByExpenseCatId(null, expenseCatId, start, pageLength, out count);
		}
		
		#endregion
		
		
		#region Get By Index Functions

		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Start index of row to return</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <returns>Returns an instance of Entity class.</returns>
		public override PoultryFarmManager.Entities.ExpenseRecord Get(TransactionManager transactionManager, PoultryFarmManager.Entities.ExpenseRecordKey key, int start, int pageLength)
		{
			// The composite key reduces to its single Id column.
			return GetById(transactionManager, key.Id, start, pageLength);
		}
						
		/// <summary>
		///	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="id"></param>
		/// <returns>Returns an instance of Entity class.</returns>
		public PoultryFarmManager.Entities.ExpenseRecord GetById(System.Int64 id)
		{
			int count = -1;
			// Passes a null transaction manager, so the lookup is not part of any caller's
			// transaction.
			return GetById(null,id, 0, int.MaxValue, out count);
		}
			
		/// <summary>
		///	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="start">Start index of row to return</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <returns>Returns an instance of Entity class.</returns>
		public PoultryFarmManager.Entities.ExpenseRecord GetById(System.Int64 id, int start, int pageLength)
		{
			int count = -1;
			return GetById(null, id, start, pageLength, out count);
		}
						
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="id"></param>
		/// <returns>Returns an instance of Entity class.</returns>
		public PoultryFarmManager.Entities.ExpenseRecord GetById(TransactionManager transactionManager, System.Int64 id)
		{
			int count = -1;
			return GetById(transactionManager, id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">transactionManager object</param>
		/// <param name="id"></param>
		/// <param name="start">Start index of row to return</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <returns>Returns an instance of Entity class.</returns>
		public PoultryFarmManager.Entities.ExpenseRecord GetById(TransactionManager transactionManager, System.Int64 id, int start, int pageLength)
		{
			int count = -1;
			return GetById(transactionManager, id, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="start">Start index of row to return</param>
		/// <param name="pageLength">Number of rows to return</param>
        /// <param name="count">total number of rows</param>
		/// <returns>Returns an instance of Entity class.</returns>
		public PoultryFarmManager.Entities.ExpenseRecord GetById(System.Int64 id, int start, int pageLength, out int count)
		{
			return GetById(null, id, start, pageLength, out count);
		}
						
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        /// <param name="id"></param>
        /// <param name="start">Start index of row to return</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">total number of rows</param>
		/// <returns>Returns an instance of Entity class.</returns>
		public abstract PoultryFarmManager.Entities.ExpenseRecord GetById(TransactionManager transactionManager, System.Int64 id, int start, int pageLength, out int count);
						
				
		#endregion "Get By Index Functions"
		#region Fill By "key" collections
		
		/// <summary>
		/// Fill a TList&lt;ExpenseRecord&gt; From Db using a System.Data.IDataReader.
		/// </summary>
		/// <param name="reader">System.Data.IDataReader</param>
		/// <param name="rows">Collection to fill</param>
		/// <param name="start">Record number to start at</param>
		/// <param name="pageLength">Number of records to return</param>
		public static TList<ExpenseRecord> Fill(IDataReader reader, TList<ExpenseRecord> rows, int start, int pageLength)
		{
			#region Init Fill
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Skipping fewer than start rows means the requested page lies past the end, so
				// the collection comes back unchanged rather than partly filled.
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			#endregion 
			#region Fill Loop
			// At most pageLength rows are read after the skipped ones; with start 20 and
			// pageLength 10, rows 21 to 30 are added and reading stops early if the reader runs
			// out.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
				
				string key = null;
				ExpenseRecord c = null;
				
				if (DataRepository.Provider.UseEntityFactory)
				{
					// The tracking key is the type name plus the Id, so Id 42 gives
					// "ExpenseRecord42"; a null Id becomes 0, and two such rows would share one
					// key.
					key = "ExpenseRecord" + (reader.IsDBNull(reader.GetOrdinal("Id")) ? 0L : (System.Int64)reader["Id"]).ToString();
					// With tracking on, a row whose key is already known resolves to the existing
					// instance, so one record maps to one object across loads.
					c = EntityManager.LocateOrCreate<ExpenseRecord>(
					key.ToString(), // EntityTrackingKey
					"ExpenseRecord",  //Creational Type
					DataRepository.Provider.EntityCreationalFactoryType, // Factory used to create entity
					DataRepository.Provider.EnableEntityTracking); // Track this entity?					
				}
				else
				{
					c = new ExpenseRecord();
				}
				// A tracked entity that is no longer in the Added state already holds in-memory
				// state, and overwriting it from the row would discard unsaved edits, so it is
				// added to the list as it stands.
				if (DataRepository.Provider.EnableEntityTracking && c.EntityState != EntityState.Added)
				{
					// Skip loading of this entity because we already have this entity in its 
					// current state in memory.
				}
				else
				{
					// Events stay suppressed while columns are copied so that each setter does not
					// report a change; they must be switched back on after AcceptChanges.
					c.SuppressEntityEvents = true;
					c.Id = (System.Int64)reader["Id"];
					c.ExpenseCatId = (System.Int64)reader["ExpenseCatId"];
					c.Date = (System.DateTime)reader["Date"];
					// Description is the only column read as nullable here; every other column is
					// cast directly and throws if the row holds DBNull.
					c.Description = (reader["Description"] == DBNull.Value) ? null : (System.String)reader["Description"];
					c.Cost = (System.Decimal)reader["Cost"];
					// When the entity factory is not used the key stays null, so the entity
					// carries no tracking key.
					c.EntityTrackingKey = key;
					// AcceptChanges marks the freshly read values as the unchanged baseline, so
					// the entity does not look modified right after loading.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				rows.Add(c);
			} // end of for loop
			#endregion 
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="PoultryFarmManager.Entities.ExpenseRecord"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> object to load from.</param>
        /// <param name="entity">The <see cref="PoultryFarmManager.Entities.ExpenseRecord"/> object to refresh from the <see cref="IDataReader"/>.</param>
		public static void RefreshEntity(IDataReader reader, PoultryFarmManager.Entities.ExpenseRecord entity)
		{
			// Only the next row is read; with no row left the entity keeps its old values and is
			// not marked as accepted.
			if (!reader.Read())
				return;
			
			entity.Id = (System.Int64)reader["Id"];
			entity.ExpenseCatId = (System.Int64)reader["ExpenseCatId"];
			entity.Date = (System.DateTime)reader["Date"];
			entity.Description = (reader["Description"] == DBNull.Value) ? null : (System.String)reader["Description"];
			entity.Cost = (System.Decimal)reader["Cost"];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="PoultryFarmManager.Entities.ExpenseRecord"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> object to load from.</param>
		/// <param name="entity">The <see cref="PoultryFarmManager.Entities.ExpenseRecord"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, PoultryFarmManager.Entities.ExpenseRecord entity)
		{
			// Only the first row of the first table is used, and an empty table throws instead of
			// leaving the entity untouched.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.Id = (System.Int64)dataRow["Id"];
			entity.ExpenseCatId = (System.Int64)dataRow["ExpenseCatId"];
			entity.Date = (System.DateTime)dataRow["Date"];
			entity.Description = Convert.IsDBNull(dataRow["Description"]) ? null : (System.String)dataRow["Description"];
			entity.Cost = (System.Decimal)dataRow["Cost"];
			entity.AcceptChanges();
		}
		
		#endregion 
		
		#region DeepLoad

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Level Deep.
		///	 
		/// <para>
		/// Use this method to load the <see cref="IEntity"/> object based off the child
		/// property collections only. For example, if you have a Customer object
		/// and it has 1 to Many relationship with an Orders property (ie: Customer.OrdersCollection).
		/// If deep = true, it will retrieve the Order objects for the customer in the Orders property
		/// collection.
		/// </para>
		/// </summary>
		/// <param name="entity"><see cref="PoultryFarmManager.Entities.ExpenseRecord"/> instance</param>
		/// <param name="deep">Boolean flag, If set to true, the provider deep loads child property collections.</param>
		/// <param name="deepLoadType">Type of DeepLoad (Full, Shallow, or by Exclusion)</param>
		/// <param name="childTypes">Type of Child Properties to Include or Exclude from Load</param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		internal override void DeepLoad(TransactionManager transactionManager, PoultryFarmManager.Entities.ExpenseRecord entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, ChildEntityTypesList innerList)
		{	
			// A null entity is ignored so callers can pass a lookup result without checking it
			// first.
			if (entity == null)
				return;
			
			#region ExpenseCategory
			// RelationshipType.ManyToOne
			if (CanDeepLoad(entity, "ExpenseCategory", "ExpenseCatIdSource", deepLoadType, innerList) 
				 && entity.ExpenseCatIdSource == null)
				{
					object[] pkItems = new object[1];
					pkItems[0] = entity.ExpenseCatId;
					// The tracked instance is tried first so the record shares the object already
					// in memory rather than loading a second copy.
					PoultryFarmManager.Entities.ExpenseCategory tmpEntity = EntityManager.LocateEntity<PoultryFarmManager.Entities.ExpenseCategory>(EntityLocator.ConstructKeyFromPkItems(typeof(PoultryFarmManager.Entities.ExpenseCategory), pkItems), DataRepository.Provider.EnableEntityTracking);
 					if (tmpEntity != null)
						entity.ExpenseCatIdSource = tmpEntity;
					else
						entity.ExpenseCatIdSource = DataRepository.ExpenseCategoryProvider.GetById(transactionManager, entity.ExpenseCatId);
					
					// Recursion continues into the category only when deep is set and a category
					// was actually found; a missing row leaves the source null.
					if (deep && entity.ExpenseCatIdSource != null)
					{
						DataRepository.ExpenseCategoryProvider.DeepLoad(transactionManager, entity.ExpenseCatIdSource, deep, deepLoadType, childTypes, innerList);
					}
				}
				#endregion 
		}
		
		#endregion 

		#region DeepSave

		/// <summary>
		/// Deep Save the entire object graph of the PoultryFarmManager.Entities.ExpenseRecord object with criteria based of a 'hidden' property 
		///	<see cref="PoultryFarmManager.Entities.ExpenseRecord.DeepSaveType" />.
		/// </summary>
		/// <param name="transaction"><see cref="TransactionManager"/> instance</param>
		/// <param name="entity"><see cref="PoultryFarmManager.Entities.ExpenseRecord"/> instance</param>
		/// <param name="deepSaveType">Type of DeepSave (Full, Shallow, or by Exclusion)</param>
		/// <param name="childTypes">Type of Child Objects to Include or Exclude from Save</param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		internal override void DeepSave(TransactionManager transactionManager, PoultryFarmManager.Entities.ExpenseRecord entity, DeepSaveType deepSaveType, System.Type[] childTypes, Hashtable innerList)
		{
			if (entity == null)
				return;
			
			#region List<ExpenseCategory>
			// IncludeChildren saves the category only when it is listed, and ExcludeChildren saves
			// it only when it is not listed; any other save type skips it.
			if ((deepSaveType == DeepSaveType.IncludeChildren && innerList["ExpenseCategory"] != null)
				|| (deepSaveType == DeepSaveType.ExcludeChildren && innerList["ExpenseCategory"] == null)) 
			{				
			
			// RelationshipType.ManyToOne
				if (entity.ExpenseCatIdSource != null)
				{
					// The related category is saved before the record and in the same transaction
					// manager, and the record takes its Id.
					DataRepository.ExpenseCategoryProvider.Save(transactionManager, entity.ExpenseCatIdSource);
					entity.ExpenseCatId = entity.ExpenseCatIdSource.Id;
				}
			}
			#endregion 
			
			Save(transactionManager, entity);
		}
		
		#endregion 
		#region IEntityProvider Members

		/// <summary>
		/// Returns default Entity (for internal use only).
		/// </summary>
		public override IEntity GetDefaultEntity()
		{
			return new PoultryFarmManager.Entities.ExpenseRecord();
		}
		#endregion

		#region Helper Functions
		/// <summary>
		/// Returns the default Entity.
		/// </summary>
		public static PoultryFarmManager.Entities.ExpenseRecord CreateEntity()
		{
			return new PoultryFarmManager.Entities.ExpenseRecord();
		}
		#endregion 
	} // end class
	
	///<summary>
	/// Base class for any ExpenseRecord provider implementation.
	///</summary>
	public abstract class ExpenseRecordProviderBase : ExpenseRecordProviderBaseCore
	{
	}
	
	#region ExpenseRecordFilterBuilder
	
	/// <summary>
	/// Provides a Builder for creating SQL Filters.
	/// </summary>
	[CLSCompliant(true)]
	public class ExpenseRecordFilterBuilder : SqlFilterBuilder<ExpenseRecordColumn>
	{

	#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ExpenseRecordFilterBuilder"/> class.
		/// </summary>
		public ExpenseRecordFilterBuilder() : base() { }
	
		/// <summary>
		/// Initializes a new instance of the <see cref="ExpenseRecordFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase"><c>True</c> to ignore case; otherwise, <c>false</c>.</param>
		public ExpenseRecordFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		

		/// <summary>
		/// Initializes a new instance of the <see cref="ExpenseRecordFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase"><c>True</c> to ignore case; otherwise, <c>false</c>.</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public ExpenseRecordFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	

	#endregion
	}
	#endregion
	
	#region ExpenseRecordParameterBuilder
	/// <summary>
	/// Provides a Builder for creating SQL Parameterized Filters.
	/// </summary>
	[CLSCompliant(true)]
	public class ExpenseRecordParameterBuilder : ParameterizedSqlFilterBuilder<ExpenseRecordColumn>
	{

	#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ExpenseRecordParameterBuilder"/> class.
        /// </summary>
		public ExpenseRecordParameterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ExpenseRecordParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase"><c>True</c> to ignore case; otherwise, <c>false</c>.</param>
		public ExpenseRecordParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ExpenseRecordParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase"><c>True</c> to ignore case; otherwise, <c>false</c>.</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public ExpenseRecordParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	
	#endregion
	}
	#endregion

} // end namespace
