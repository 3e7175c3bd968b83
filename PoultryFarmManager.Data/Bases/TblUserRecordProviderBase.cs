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
	/// This class is the base class for any <see cref="TblUserRecordProviderBase"/> implementation.
	/// It exposes methods to retrieve <see cref="PoultryFarmManager.Entities.TblUserRecord"/> entities
	/// from the datasource using Sql.
	///</summary>
	public abstract class TblUserRecordProviderBaseCore : EntityProviderBase<PoultryFarmManager.Entities.TblUserRecord, PoultryFarmManager.Entities.TblUserRecordKey>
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
		public override bool Delete(TransactionManager transactionManager, PoultryFarmManager.Entities.TblUserRecordKey key)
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
		/// 	Gets rows from the datasource based on the UserId foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="userId">Foriegn Key</param>
		/// <param name="start">Start index of row to return</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of PoultryFarmManager.Entities.TblUserRecord objects.</returns>
		public abstract TList<TblUserRecord> GetByUserId(TransactionManager transactionManager, System.Int64 userId, int start, int pageLength, out int count);
		
		/// <summary>
		/// 	Gets rows from the datasource based on the UserId foreign key.
		/// </summary>
		/// <param name="userId">Foriegn Key</param>
		/// <returns>Returns a typed collection of PoultryFarmManager.Entities.TblUserRecord objects.</returns>
		public TList<TblUserRecord> GetByUserId(System.Int64 userId)
		{
			int count = -1;
			// Start 0 and page length int.MaxValue return every row for the user, with no
			// transaction manager.
			return GetByUserId(userId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the UserId foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="userId">Foriegn Key</param>
		/// <returns>Returns a typed collection of PoultryFarmManager.Entities.TblUserRecord objects.</returns>
		public TList<TblUserRecord> GetByUserId(TransactionManager transactionManager, System.Int64 userId)
		{
			int count = -1;
			return GetByUserId(transactionManager, userId, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the UserId foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="userId">Foriegn Key</param>
		/// <param name="start">Start index of row to return</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <returns>Returns a typed collection of PoultryFarmManager.Entities.TblUserRecord objects.</returns>
		public TList<TblUserRecord> GetByUserId(TransactionManager transactionManager, System.Int64 userId, int start, int pageLength)
		{
			int count = -1;
			return GetByUserId(transactionManager, userId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the UserId foreign key.
		/// </summary>
		/// <param name="userId">Foriegn Key</param>
		/// <param name="start">Start index of row to return</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <returns>Returns a typed collection of PoultryFarmManager.Entities.TblUserRecord objects.</returns>
		public TList<TblUserRecord> GetByUserId(System.Int64 userId, int start, int pageLength)
		{
			int count =  -1;
			return GetByUserId(null, userId, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the UserId foreign key.
		/// </summary>
		/// <param name="userId">Foriegn Key</param>
		/// <param name="start">Start index of row to return</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">output parameter for total rows in the query</param>
		/// <returns>Returns a typed collection of PoultryFarmManager.Entities.TblUserRecord objects.</returns>
		public TList<TblUserRecord> GetByUserId(System.Int64 userId, int start, int pageLength, out int count)
		{
			return GetByUserId(null, userId, start, pageLength, out count);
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
		public override PoultryFarmManager.Entities.TblUserRecord Get(TransactionManager transactionManager, PoultryFarmManager.Entities.TblUserRecordKey key, int start, int pageLength)
		{
			// The key reduces to its single Id column.
			return GetById(transactionManager, key.Id, start, pageLength);
		}
						
		/// <summary>
		///	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="id"></param>
		/// <returns>Returns an instance of Entity class.</returns>
		public PoultryFarmManager.Entities.TblUserRecord GetById(System.Int64 id)
		{
			int count = -1;
			return GetById(null,id, 0, int.MaxValue, out count);
		}
			
		/// <summary>
		///	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="start">Start index of row to return</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <returns>Returns an instance of Entity class.</returns>
		public PoultryFarmManager.Entities.TblUserRecord GetById(System.Int64 id, int start, int pageLength)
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
		public PoultryFarmManager.Entities.TblUserRecord GetById(TransactionManager transactionManager, System.Int64 id)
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
		public PoultryFarmManager.Entities.TblUserRecord GetById(TransactionManager transactionManager, System.Int64 id, int start, int pageLength)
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
		public PoultryFarmManager.Entities.TblUserRecord GetById(System.Int64 id, int start, int pageLength, out int count)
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
		public abstract PoultryFarmManager.Entities.TblUserRecord GetById(TransactionManager transactionManager, System.Int64 id, int start, int pageLength, out int count);
						
				
		#endregion "Get By Index Functions"
		#region Fill By "key" collections
		
		/// <summary>
		/// Fill a TList&lt;TblUserRecord&gt; From Db using a System.Data.IDataReader.
		/// </summary>
		/// <param name="reader">System.Data.IDataReader</param>
		/// <param name="rows">Collection to fill</param>
		/// <param name="start">Record number to start at</param>
		/// <param name="pageLength">Number of records to return</param>
		public static TList<TblUserRecord> Fill(IDataReader reader, TList<TblUserRecord> rows, int start, int pageLength)
		{
			#region Init Fill
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Skipping fewer than start rows means the requested page lies past the end, so
				// the collection comes back unchanged.
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			#endregion 
			#region Fill Loop
			// At most pageLength rows are added after the skipped ones, and reading stops early
			// once the reader is exhausted.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
				
				string key = null;
				TblUserRecord c = null;
				
				if (DataRepository.Provider.UseEntityFactory)
				{
					// The tracking key is the type name plus the Id, so Id 7 gives
					// "TblUserRecord7"; a null Id becomes 0.
					key = "TblUserRecord" + (reader.IsDBNull(reader.GetOrdinal("Id")) ? 0L : (System.Int64)reader["Id"]).ToString();
					c = EntityManager.LocateOrCreate<TblUserRecord>(
					key.ToString(), // EntityTrackingKey
					"TblUserRecord",  //Creational Type
					DataRepository.Provider.EntityCreationalFactoryType, // Factory used to create entity
					DataRepository.Provider.EnableEntityTracking); // Track this entity?					
				}
				else
				{
					c = new TblUserRecord();
				}
				// A tracked entity not in the Added state keeps its in-memory values, and the
				// row's newer data is not copied into it.
				if (DataRepository.Provider.EnableEntityTracking && c.EntityState != EntityState.Added)
				{
					// Skip loading of this entity because we already have this entity in its 
					// current state in memory.
				}
				else
				{
					// Events stay suppressed during the column copy so setters do not report
					// changes; they are re-enabled after AcceptChanges.
					c.SuppressEntityEvents = true;
					c.Id = (System.Int64)reader["Id"];
					c.UserId = (System.Int64)reader["UserId"];
					c.Date = (System.DateTime)reader["Date"];
					c.TotalWeight = (System.Decimal)reader["TotalWeight"];
					// Pieces is read as a 64-bit integer while the weight and money columns are
					// decimals; every column except Description throws on DBNull.
					c.Pieces = (System.Int64)reader["Pieces"];
					c.Price = (System.Decimal)reader["Price"];
					c.TotalPrice = (System.Decimal)reader["TotalPrice"];
					// The balance columns are copied as stored; no relation between TotalPrice,
					// PreviousBalance, Paid and TotalBalance is computed or checked here.
					c.PreviousBalance = (System.Decimal)reader["PreviousBalance"];
					c.Paid = (System.Decimal)reader["Paid"];
					c.TotalBalance = (System.Decimal)reader["TotalBalance"];
					c.Description = (reader["Description"] == DBNull.Value) ? null : (System.String)reader["Description"];
					c.EntityTrackingKey = key;
					// AcceptChanges makes the loaded values the unchanged baseline for later
					// change tracking.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				rows.Add(c);
			} // end of for loop
			#endregion 
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="PoultryFarmManager.Entities.TblUserRecord"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> object to load from.</param>
        /// <param name="entity">The <see cref="PoultryFarmManager.Entities.TblUserRecord"/> object to refresh from the <see cref="IDataReader"/>.</param>
		public static void RefreshEntity(IDataReader reader, PoultryFarmManager.Entities.TblUserRecord entity)
		{
			// With no row left the entity keeps its old values and is not marked as accepted.
			if (!reader.Read())
				return;
			
			entity.Id = (System.Int64)reader["Id"];
			entity.UserId = (System.Int64)reader["UserId"];
			entity.Date = (System.DateTime)reader["Date"];
			entity.TotalWeight = (System.Decimal)reader["TotalWeight"];
			entity.Pieces = (System.Int64)reader["Pieces"];
			entity.Price = (System.Decimal)reader["Price"];
			entity.TotalPrice = (System.Decimal)reader["TotalPrice"];
			entity.PreviousBalance = (System.Decimal)reader["PreviousBalance"];
			entity.Paid = (System.Decimal)reader["Paid"];
			entity.TotalBalance = (System.Decimal)reader["TotalBalance"];
			entity.Description = (reader["Description"] == DBNull.Value) ? null : (System.String)reader["Description"];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="PoultryFarmManager.Entities.TblUserRecord"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> object to load from.</param>
		/// <param name="entity">The <see cref="PoultryFarmManager.Entities.TblUserRecord"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, PoultryFarmManager.Entities.TblUserRecord entity)
		{
			// Only the first row of the first table is used, and an empty result throws.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.Id = (System.Int64)dataRow["Id"];
			entity.UserId = (System.Int64)dataRow["UserId"];
			entity.Date = (System.DateTime)dataRow["Date"];
			entity.TotalWeight = (System.Decimal)dataRow["TotalWeight"];
			entity.Pieces = (System.Int64)dataRow["Pieces"];
			entity.Price = (System.Decimal)dataRow["Price"];
			entity.TotalPrice = (System.Decimal)dataRow["TotalPrice"];
			entity.PreviousBalance = (System.Decimal)dataRow["PreviousBalance"];
			entity.Paid = (System.Decimal)dataRow["Paid"];
			entity.TotalBalance = (System.Decimal)dataRow["TotalBalance"];
			entity.Description = Convert.IsDBNull(dataRow["Description"]) ? null : (System.String)dataRow["Description"];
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
		/// <param name="entity"><see cref="PoultryFarmManager.Entities.TblUserRecord"/> instance</param>
		/// <param name="deep">Boolean flag, If set to true, the provider deep loads child property collections.</param>
		/// <param name="deepLoadType">Type of DeepLoad (Full, Shallow, or by Exclusion)</param>
		/// <param name="childTypes">Type of Child Properties to Include or Exclude from Load</param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		internal override void DeepLoad(TransactionManager transactionManager, PoultryFarmManager.Entities.TblUserRecord entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, ChildEntityTypesList innerList)
		{	
			if (entity == null)
				return;
			
			#region TblUsers
			// RelationshipType.ManyToOne
			if (CanDeepLoad(entity, "TblUsers", "UserIdSource", deepLoadType, innerList) 
				 && entity.UserIdSource == null)
				{
					object[] pkItems = new object[1];
					pkItems[0] = entity.UserId;
					// The tracked user instance is preferred so records share the object already
					// in memory.
					PoultryFarmManager.Entities.TblUsers tmpEntity = EntityManager.LocateEntity<PoultryFarmManager.Entities.TblUsers>(EntityLocator.ConstructKeyFromPkItems(typeof(PoultryFarmManager.Entities.TblUsers), pkItems), DataRepository.Provider.EnableEntityTracking);
 					if (tmpEntity != null)
						entity.UserIdSource = tmpEntity;
					else
						entity.UserIdSource = DataRepository.TblUsersProvider.GetById(transactionManager, entity.UserId);
					
					// Recursion into the user happens only when deep is set and a user was found.
					if (deep && entity.UserIdSource != null)
					{
						DataRepository.TblUsersProvider.DeepLoad(transactionManager, entity.UserIdSource, deep, deepLoadType, childTypes, innerList);
					}
				}
				#endregion 
		}
		
		#endregion 

		#region DeepSave

		/// <summary>
		/// Deep Save the entire object graph of the PoultryFarmManager.Entities.TblUserRecord object with criteria based of a 'hidden' property 
		///	<see cref="PoultryFarmManager.Entities.TblUserRecord.DeepSaveType" />.
		/// </summary>
		/// <param name="transaction"><see cref="TransactionManager"/> instance</param>
		/// <param name="entity"><see cref="PoultryFarmManager.Entities.TblUserRecord"/> instance</param>
		/// <param name="deepSaveType">Type of DeepSave (Full, Shallow, or by Exclusion)</param>
		/// <param name="childTypes">Type of Child Objects to Include or Exclude from Save</param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		internal override void DeepSave(TransactionManager transactionManager, PoultryFarmManager.Entities.TblUserRecord entity, DeepSaveType deepSaveType, System.Type[] childTypes, Hashtable innerList)
		{
			if (entity == null)
				return;
			
			#region List<TblUsers>
			// IncludeChildren saves the user only when it is listed, and ExcludeChildren saves it
			// only when it is not listed.
			if ((deepSaveType == DeepSaveType.IncludeChildren && innerList["TblUsers"] != null)
				|| (deepSaveType == DeepSaveType.ExcludeChildren && innerList["TblUsers"] == null)) 
			{				
			
			// RelationshipType.ManyToOne
				if (entity.UserIdSource != null)
				{
					// The related user is saved before the record and in the same transaction
					// manager, and the record takes its Id.
					DataRepository.TblUsersProvider.Save(transactionManager, entity.UserIdSource);
					entity.UserId = entity.UserIdSource.Id;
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
			return new PoultryFarmManager.Entities.TblUserRecord();
		}
		#endregion

		#region Helper Functions
		/// <summary>
		/// Returns the default Entity.
		/// </summary>
		public static PoultryFarmManager.Entities.TblUserRecord CreateEntity()
		{
			return new PoultryFarmManager.Entities.TblUserRecord();
		}
		#endregion 
	} // end class
	
	///<summary>
	/// Base class for any TblUserRecord provider implementation.
	///</summary>
	public abstract class TblUserRecordProviderBase : TblUserRecordProviderBaseCore
	{
	}
	
	#region TblUserRecordFilterBuilder
	
	/// <summary>
	/// Provides a Builder for creating SQL Filters.
	/// </summary>
	[CLSCompliant(true)]
	public class TblUserRecordFilterBuilder : SqlFilterBuilder<TblUserRecordColumn>
	{

	#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="TblUserRecordFilterBuilder"/> class.
		/// </summary>
		public TblUserRecordFilterBuilder() : base() { }
	
		/// <summary>
		/// Initializes a new instance of the <see cref="TblUserRecordFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase"><c>True</c> to ignore case; otherwise, <c>false</c>.</param>
		public TblUserRecordFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		

		/// <summary>
		/// Initializes a new instance of the <see cref="TblUserRecordFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase"><c>True</c> to ignore case; otherwise, <c>false</c>.</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public TblUserRecordFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	

	#endregion
	}
	#endregion
	
	#region TblUserRecordParameterBuilder
	/// <summary>
	/// Provides a Builder for creating SQL Parameterized Filters.
	/// </summary>
	[CLSCompliant(true)]
	public class TblUserRecordParameterBuilder : ParameterizedSqlFilterBuilder<TblUserRecordColumn>
	{

	#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="TblUserRecordParameterBuilder"/> class.
        /// </summary>
		public TblUserRecordParameterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="TblUserRecordParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase"><c>True</c> to ignore case; otherwise, <c>false</c>.</param>
		public TblUserRecordParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="TblUserRecordParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase"><c>True</c> to ignore case; otherwise, <c>false</c>.</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public TblUserRecordParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	
	#endregion
	}
	#endregion

} // end namespace
