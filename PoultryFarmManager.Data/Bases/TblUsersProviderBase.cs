using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using PoultryFarmManager.Entities;
using PoultryFarmManager.Data;
using PoultryFarmManager.Data.Bases;

namespace PoultryFarmManager.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="TblUsersProviderBase"/> implementation.
	/// It exposes methods to retrieve, update and delete <see cref="TblUsers"/> instances.
	/// Custom implementations can inherit from <see cref="TblUsersProviderBase"/>
	/// </summary>
	public abstract class TblUsersProviderBaseCore : EntityProviderBase<PoultryFarmManager.Entities.TblUsers, PoultryFarmManager.Entities.TblUsersKey>
	{
		#region Delete methods 
		
		/// <summary>	
		/// <para>Deletes a row from the DataSource.</para>
		/// </summary>
		/// <remarks>		
		/// 	<para>Entities that track changes cannot be deleted from the DataSource.
		/// Disable change tracking for type <see cref="TblUsers"/>
		/// or consider using the <see cref="EntityProviderBase{Entity, EntityKey}.Delete(PoultryFarmManager.Entities.TList{TblUsers})"/> method.</para>
		/// </remarks>
		/// <param name="id">. Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public bool Delete(long id)
		{
			// A null transaction manager sends the delete outside any caller transaction; the
			// abstract overload decides how that is handled.
			return Delete(null, id);
		}
		
		/// <summary>	
		/// <para>Deletes a row from the DataSource.</para>
		/// </summary>
		/// <remarks>		
		/// 	<para>Entities that track changes cannot be deleted from the DataSource.
		/// Disable change tracking for type <see cref="TblUsers"/>
		/// or consider using the <see cref="EntityProviderBase{Entity, EntityKey}.Delete(PoultryFarmManager.Entities.TList{TblUsers})"/> method.</para>
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="id">. Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public abstract bool Delete(TransactionManager transactionManager, long id);
		
		/// <summary>
		/// 	<para>Deletes a row from the DataSource.</para>
		/// </summary>
		/// <remarks>		
		/// 	<para>Entities that track changes cannot be deleted from the DataSource.
		/// Disable change tracking for type <see cref="TblUsers"/>
		/// or consider using the <see cref="EntityProviderBase{Entity, EntityKey}.Delete(PoultryFarmManager.Entities.TList{TblUsers})"/> method.</para>	
		/// </remarks>	
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, PoultryFarmManager.Entities.TblUsersKey key)
		{
			// Only the Id part of the key is used, so a key with other fields set still deletes by
			// Id alone.
			return Delete(transactionManager, key.Id);
		}
		
		#endregion Delete Methods
		
		#region Get By Foreign Key Functions
		
		/// <summary>
		/// 	<para>Gets rows from the datasource based on the <see cref="TblUsersColumn.UserType"/> column.</para>
		/// </summary>
		/// <param name="userType"></param>
		/// <returns>Returns an instance of the <see cref="TList"/> class.</returns>
		public PoultryFarmManager.Entities.TList<TblUsers> GetByUserType(int userType)
		{
			// The count is discarded; it is preset only because an out argument must be a definite
			// variable.
			int count = -1;
			// Start 0 with int.MaxValue as page length asks for every matching row in one page.
			return GetByUserType(userType, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	<para>Gets rows from the datasource based on the <see cref="TblUsersColumn.UserType"/> column.</para>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance.</param>
		/// <param name="userType"></param>
		/// <returns>Returns an instance of the <see cref="TList"/> class.</returns>
		public PoultryFarmManager.Entities.TList<TblUsers> GetByUserType(TransactionManager transactionManager, int userType)
		{
			int count = -1;
			// Same unpaged read as the overload without a transaction, but run inside the caller's
			// transaction.
			return GetByUserType(transactionManager, userType, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	<para>Gets rows from the datasource based on the <see cref="TblUsersColumn.UserType"/> column.</para>
		/// </summary>
		/// <param name="userType"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="TList"/> class.</returns>
		public PoultryFarmManager.Entities.TList<TblUsers> GetByUserType(TransactionManager transactionManager, int userType, int start, int pageLength)
		{
			// The total-count result is thrown away; callers needing it must use the overload with
			// the out parameter.
			int count = -1;
			return GetByUserType(transactionManager, userType, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	<para>Gets rows from the datasource based on the <see cref="TblUsersColumn.UserType"/> column.</para>
		/// </summary>
		/// <param name="userType"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="TList"/> class.</returns>
		public PoultryFarmManager.Entities.TList<TblUsers> GetByUserType(int userType, int start, int pageLength)
		{
			int count =  -1;
			// A null transaction manager means the read is not enlisted in any caller transaction.
			return GetByUserType(null, userType, start, pageLength, out count);
		}
				
		/// <summary>
		/// 	<para>Gets rows from the datasource based on the <see cref="TblUsersColumn.UserType"/> column.</para>
		/// </summary>
		/// <param name="userType"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="TList"/> class.</returns>
		public PoultryFarmManager.Entities.TList<TblUsers> GetByUserType(int userType, int start, int pageLength, out int count)
		{
			// Every non-abstract GetByUserType overload funnels into the abstract one with the out
			// count, so only that one holds the query.
			return GetByUserType(null, userType, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	<para>Gets rows from the datasource based on the <see cref="TblUsersColumn.UserType"/> column.</para>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance.</param>
		/// <param name="userType"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="TList"/> class.</returns>
		public abstract PoultryFarmManager.Entities.TList<TblUsers> GetByUserType(TransactionManager transactionManager, int userType, int start, int pageLength, out int count);
		
		#endregion "Get By Foreign Key Functions"
		#region Get By Index Functions
		
		/// <summary>
		/// 	<para>Gets a row from the DataSource based on its primary key.</para>
		/// </summary>
		/// <param name="id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="TblUsers"/> class.</returns>
		public override PoultryFarmManager.Entities.TblUsers Get(TransactionManager transactionManager, PoultryFarmManager.Entities.TblUsersKey key, int start, int pageLength)
		{
			// The key is reduced to its Id, so the generic Get behaves exactly like GetById with
			// the same paging arguments.
			return GetById(transactionManager, key.Id, start, pageLength);
		}
		
		/// <summary>
		/// 	<para>Gets a row from the DataSource based on its primary key.</para>
		/// </summary>
		/// <param name="id"></param>
		/// <returns>Returns an instance of the <see cref="TblUsers"/> class.</returns>
		public PoultryFarmManager.Entities.TblUsers GetById(long id)
		{
			int count = -1;
			// Reads all rows for the key with no paging limit; the primary key should yield at
			// most one row.
			return GetById(null,id, 0, int.MaxValue, out count);
		}
			
		/// <summary>
		/// 	<para>Gets a row from the DataSource based on its primary key.</para>
		/// </summary>
		/// <param name="id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="TblUsers"/> class.</returns>
		public PoultryFarmManager.Entities.TblUsers GetById(long id, int start, int pageLength)
		{
			int count = -1;
			// Paging arguments are passed through although a primary-key lookup returns a single
			// entity.
			return GetById(null, id, start, pageLength, out count);
		}
						
		/// <summary>
		/// 	<para>Gets a row from the DataSource based on its primary key.</para>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance.</param> /// <param name="id"></param>
		/// <returns>Returns an instance of the <see cref="TblUsers"/> class.</returns>
		public PoultryFarmManager.Entities.TblUsers GetById(TransactionManager transactionManager, long id)
		{
			int count = -1;
			// Transactional variant of the unpaged lookup; the count is discarded.
			return GetById(transactionManager, id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	<para>Gets a row from the DataSource based on its primary key.</para>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance.</param> /// <param name="id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="TblUsers"/> class.</returns>
		public PoultryFarmManager.Entities.TblUsers GetById(TransactionManager transactionManager, long id, int start, int pageLength)
		{
			int count = -1;
			// The count is discarded here, as in the other convenience overloads.
			return GetById(transactionManager, id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	<para>Gets a row from the DataSource based on its primary key.</para>
		/// </summary>
		/// <param name="id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="TblUsers"/> class.</returns>
		public PoultryFarmManager.Entities.TblUsers GetById(long id, int start, int pageLength, out int count)
		{
			// Null transaction manager: the lookup runs outside any caller transaction.
			return GetById(null, id, start, pageLength, out count);
		}
						
		/// <summary>
		/// 	<para>Gets a row from the DataSource based on its primary key.</para>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance.</param> /// <param name="id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="TblUsers"/> class.</returns>
		public abstract PoultryFarmManager.Entities.TblUsers GetById(TransactionManager transactionManager, long id, int start, int pageLength, out int count);
						
		#endregion "Get By Index Functions"
		
		/// <summary>
		/// 	Fill a TList&lt;TblUsers&gt; From a pre-loaded <see cref="IDataReader"/>
		/// </summary>
		/// <param name="reader"><see cref="IDataReader"/> to populate from.</param>
		/// <param name="rows">TList&lt;TblUsers&gt; to fill.</param>
		/// <param name="start">Record number (zero based) to begin reading the <see cref="IDataReader"/></param>
		/// <param name="pageLength">How many rows to read through the <see cref="IDataReader"/></param>
		/// <returns>Returns rows with the read items added.</returns>
		public static PoultryFarmManager.Entities.TList<TblUsers> Fill(IDataReader reader, PoultryFarmManager.Entities.TList<TblUsers> rows, int start, int pageLength)
		{
			// advance to the starting row
			for(int i = 0; i < start; i++) 
			{
				// Skipping consumes rows from the reader itself, so start is counted from the
				// reader's current position, not from the first row of the result. If the reader
				// runs out before reaching start, rows is returned unchanged.
				if(!reader.Read())
					return rows; // not enough rows, just return
			}
			
            // Reads at most pageLength rows; a zero or negative pageLength adds nothing, and
            // int.MaxValue reads until the reader is exhausted.
            for(int i = 0; i < pageLength; i++) 
            {
 				// Ending early is normal when the last page is short; rows already added are kept.
 				if(!reader.Read())
					break; // we are done
				
                // The key stays null unless the entity factory is used, and that null is stored as
                // EntityTrackingKey further down.
                string key = null;
				
				PoultryFarmManager.Entities.TblUsers entity = null;
				
				// With the factory on, entities are looked up by a tracking key so the same row
				// yields the same instance across loads.
				if (DataRepository.Provider.UseEntityFactory)
				{
					// The key is the type name followed by the Id, for example Id 42 gives
					// "TblUsers42". A null Id is written as 0, so every null-Id row shares
					// "TblUsers0".
					key = new System.Text.StringBuilder("TblUsers")
					.Append(reader.IsDBNull(reader.GetOrdinal("Id"))?(long)0:(long)reader["Id"]).ToString();
					// LocateOrCreate may return an instance already tracked from an earlier load
					// instead of a new one.
					entity = EntityManager.LocateOrCreate<TblUsers>(
					key.ToString(), // EntityTrackingKey
					"TblUsers",	//Creational Type
					DataRepository.Provider.EntityCreationalFactoryType, // Factory used to create entity
					DataRepository.Provider.EnableEntityTracking // Track this entity
					);
				}
				else
				{
					// Without the factory every row becomes a fresh, untracked instance.
					entity = new PoultryFarmManager.Entities.TblUsers();
				}

				// Fields are copied only for new entities or when tracking is off. A tracked
				// instance that is not in the Added state keeps its in-memory values and is not
				// overwritten by the database row.
				if (!DataRepository.Provider.EnableEntityTracking ||
				(DataRepository.Provider.EnableEntityTracking && entity.EntityState == EntityState.Added))
				{
					// Events are suppressed while fields are set so that loading does not raise
					// change notifications; they are switched back on after AcceptChanges.
					entity.SuppressEntityEvents = true;
					// Id, FirstName, LastName and UserType are cast directly, so a database null
					// in any of them throws InvalidCastException. Only the optional columns are
					// null-checked.
					entity.Id = (long)reader["Id"];
					entity.FirstName = (string)reader["FirstName"];
					entity.MiddleName = (reader.IsDBNull(reader.GetOrdinal("MiddleName"))) ? null : (string)reader["MiddleName"];
					entity.LastName = (string)reader["LastName"];
					entity.LandlineNumber = (reader.IsDBNull(reader.GetOrdinal("LandlineNumber"))) ? null : (string)reader["LandlineNumber"];
					entity.MobileNumber = (reader.IsDBNull(reader.GetOrdinal("MobileNumber"))) ? null : (string)reader["MobileNumber"];
					entity.Address = (reader.IsDBNull(reader.GetOrdinal("Address"))) ? null : (string)reader["Address"];
					entity.UserType = (int)reader["UserType"];
					// Records the key used with EntityManager; it is null when the factory is off.
					entity.EntityTrackingKey = key;
					// Marks the loaded values as unchanged so that a later save does not treat a
					// freshly read row as modified.
					entity.AcceptChanges();
					entity.SuppressEntityEvents = false;
				}
				
				// The entity is added even when its fields were not refreshed, so a tracked
				// instance appears with its existing in-memory state.
				rows.Add(entity);
            }
            
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="PoultryFarmManager.Entities.TblUsers"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> to read from.</param>
		public new static void RefreshEntity(IDataReader reader, PoultryFarmManager.Entities.TblUsers entity)
		{
			// An empty reader leaves the entity untouched. Only the first row is read; any later
			// rows are ignored.
			if (!reader.Read())
				return;

			// This overwrites the fields regardless of tracking state and does not touch
			// EntityTrackingKey or event suppression, unlike Fill.
			entity.Id = (long)reader["Id"];
			entity.FirstName = (string)reader["FirstName"];
			entity.MiddleName = (reader.IsDBNull(reader.GetOrdinal("MiddleName"))) ? null : (string)reader["MiddleName"];
			entity.LastName = (string)reader["LastName"];
			entity.LandlineNumber = (reader.IsDBNull(reader.GetOrdinal("LandlineNumber"))) ? null : (string)reader["LandlineNumber"];
			entity.MobileNumber = (reader.IsDBNull(reader.GetOrdinal("MobileNumber"))) ? null : (string)reader["MobileNumber"];
			entity.Address = (reader.IsDBNull(reader.GetOrdinal("Address"))) ? null : (string)reader["Address"];
			entity.UserType = (int)reader["UserType"];
			// Resets the entity to an unchanged state after the refresh.
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="PoultryFarmManager.Entities.TblUsers"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> to read from.</param>
		public new static void RefreshEntity(DataSet dataSet, PoultryFarmManager.Entities.TblUsers entity)
		{
			// Takes the first row of the first table, so an empty DataSet throws instead of
			// returning the way the reader overload does.
			DataRow row = dataSet.Tables[0].Rows[0];

			entity.Id = (long)row["Id"];
			entity.FirstName = (string)row["FirstName"];
			// Optional columns are tested with Convert.IsDBNull because DataRow returns
			// DBNull.Value rather than a null reference.
			entity.MiddleName = Convert.IsDBNull(row["MiddleName"]) ? null : (string)row["MiddleName"];
			entity.LastName = (string)row["LastName"];
			entity.LandlineNumber = Convert.IsDBNull(row["LandlineNumber"]) ? null : (string)row["LandlineNumber"];
			entity.MobileNumber = Convert.IsDBNull(row["MobileNumber"]) ? null : (string)row["MobileNumber"];
			entity.Address = Convert.IsDBNull(row["Address"]) ? null : (string)row["Address"];
			entity.UserType = (int)row["UserType"];
			entity.AcceptChanges();
		}	
		#region DeepLoad Methods

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType" />.
		/// </summary>
		/// <remarks>
		/// Use this method with caution as it is possible to DeepLoad with Recursion and traverse an entire object graph.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance.</param>
		/// <param name="entity">The <see cref="TblUsers"/> object to load.</param>
		/// <param name="deep">Boolean.  If True, recursively deep loads the <see cref="IEntity"/> object to the specified depth, downwards only.</param>
		/// <param name="deepLoadType"><see cref="DeepLoadType"/> Enumeration to Include/Exclude object graph loading.</param>
		/// <param name="childTypes">TblUsers Property Collection Type Array To Include or Exclude from Load</param>
		/// <param name="innerList">DataRepository Child Property Collection Type Hashtable</param>
		/// <remarks>
		/// <seealso cref="DeepLoadType"/>
		/// <seealso cref="PoultryFarmManager.Entities.TList"/>
		/// <seealso cref="PoultryFarmManager.Entities.TblUsers"/>
		/// <seealso cref="PoultryFarmManager.Entities.TblUserType"/>
		/// <seealso cref="PoultryFarmManager.Entities.TblUserRecord"/>
		/// </remarks>
		internal override void DeepLoad(TransactionManager transactionManager, PoultryFarmManager.Entities.TblUsers entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, ChildEntityTypesList innerList)
		{
			if(entity == null)
				return;

			#region UserTypeSource	
			// The parent type is loaded only if it is allowed by deepLoadType and innerList and is
			// not already set, so an existing UserTypeSource is never replaced.
			if (CanDeepLoad(entity, "TblUserType", "UserTypeSource", deepLoadType, innerList) 
				&& entity.UserTypeSource == null)
			{
				// The key items must match TblUserType's primary key in order: a single UserType
				// value.
				object[] pkItems = new object[1];
				pkItems[0] = entity.UserType;
				// Checks the entity cache first to avoid a database call and to reuse the tracked
				// instance.
				PoultryFarmManager.Entities.TblUserType tmpEntity = EntityManager.LocateEntity<PoultryFarmManager.Entities.TblUserType>(EntityLocator.ConstructKeyFromPkItems(typeof(PoultryFarmManager.Entities.TblUserType), pkItems), DataRepository.Provider.EnableEntityTracking);
				
				if (tmpEntity != null)
					entity.UserTypeSource = tmpEntity;
				else
					entity.UserTypeSource = DataRepository.TblUserTypeProvider.GetById(transactionManager, entity.UserType);
				
				// Recursion continues into the parent with the same innerList; that list is what
				// CanDeepLoad consults on each level.
				if (deep && entity.UserTypeSource != null)
				{
					DataRepository.TblUserTypeProvider.DeepLoad(transactionManager, entity.UserTypeSource, deep, deepLoadType, childTypes, innerList);
				}
			}
			#endregion 
			
			#region TblUserRecordCollection
			if (CanDeepLoad(entity, "List<TblUserRecord>", "TblUserRecordCollection", deepLoadType, innerList))
			{
				// The collection is always replaced by a fresh read inside the transaction,
				// discarding any unsaved in-memory children.
				entity.TblUserRecordCollection = DataRepository.TblUserRecordProvider.GetByUserId(transactionManager, entity.Id);

				// Recursion is skipped when there are no records, which saves a provider call.
				if (deep && entity.TblUserRecordCollection.Count > 0)
				{
					DataRepository.TblUserRecordProvider.DeepLoad(transactionManager, entity.TblUserRecordCollection, deep, deepLoadType, childTypes, innerList);
				}
			}
			#endregion 
		}
		#endregion
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the Business Object using child collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>	
		/// Serialized objects will lose their Entity associations/relationships after deep saved.
		/// Use this method with caution as it is possible to DeepSave an ENTIRE database!
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance.</param>
		/// <param name="entity">The <see cref="TblUsers"/> object to save.</param>
		/// <param name="deepSaveType"><see cref="DeepSaveType"/> Enumeration to Include/Exclude object graph loading.</param>
		/// <param name="childTypes">TblUsers Property Collection Type Array To Include or Exclude from Save</param>
		/// <param name="innerList">DataRepository Child Property Collection Type Hashtable</param>
		/// <remarks>
		/// <seealso cref="DeepSaveType"/>
		/// <seealso cref="PoultryFarmManager.Entities.TList"/>
		/// <seealso cref="PoultryFarmManager.Entities.TblUsers"/>
		/// <seealso cref="PoultryFarmManager.Entities.TblUserType"/>
		/// <seealso cref="PoultryFarmManager.Entities.TblUserRecord"/>
		/// </remarks>
		internal override void DeepSave(TransactionManager transactionManager, PoultryFarmManager.Entities.TblUsers entity, DeepSaveType deepSaveType, Type[] childTypes, System.Collections.Hashtable innerList)
		{
			if(entity == null)
				return;

			#region UserTypeSource
			// IncludeChildren saves the parent type only if it is listed in innerList;
			// ExcludeChildren saves it only if it is not listed. Here the parent type is saved
			// before the user row, and the user takes its Id.
			if (((deepSaveType == DeepSaveType.IncludeChildren && innerList["TblUserType"] != null)
				|| (deepSaveType == DeepSaveType.ExcludeChildren && innerList["TblUserType"] == null))
				&& entity.UserTypeSource != null)
			{
				DataRepository.TblUserTypeProvider.Save(transactionManager, entity.UserTypeSource);
				entity.UserType = entity.UserTypeSource.Id;
			}			
			#endregion 
			
			// The user is saved before its children so its Id is final before it is copied to
			// them below.
			Save(transactionManager, entity);
			
			#region TblUserRecordCollection
			if ((deepSaveType == DeepSaveType.IncludeChildren && innerList["List<TblUserRecord>"] != null)
				|| (deepSaveType == DeepSaveType.ExcludeChildren && innerList["List<TblUserRecord>"] == null))
			{
				// Every child is re-pointed at this user's Id, including children that came from
				// elsewhere.
				foreach (PoultryFarmManager.Entities.TblUserRecord child in entity.TblUserRecordCollection)
				{
					child.UserId = entity.Id;
				}

				// The collection is passed on even when empty if it has deleted items, so pending
				// deletions still reach the database.
				if (entity.TblUserRecordCollection.Count > 0 || entity.TblUserRecordCollection.DeletedItems.Count > 0)
				{
					// innerList is not passed down, so the child provider's own overload
					// determines how the inclusion rules apply at the next level.
					DataRepository.TblUserRecordProvider.DeepSave(
						transactionManager,
						entity.TblUserRecordCollection,
						deepSaveType,
						childTypes);
				}
			}			
			#endregion 
		}
		#endregion
	} // end class
	
	///<summary>
	/// This class is the base class for any <see cref="TblUsers"/> provider implementation.
	/// </summary>
	public abstract class TblUsersProviderBase : TblUsersProviderBaseCore
	{
	}
	
	#region TblUsersFilterBuilder

	/// <summary>
	/// Used to create a filter for the <see cref="TblUsersProviderBase.GetPaged(string,string,out int)"/> method.
	/// </summary>
	[CLSCompliant(true)]
	public class TblUsersFilterBuilder : SqlFilterBuilder<TblUsersColumn>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="TblUsersFilterBuilder"/> class.
		/// </summary>
		public TblUsersFilterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="TblUsersFilterBuilder"/> class.
		/// </summary>
		public TblUsersFilterBuilder(bool ignoreCase) : base(ignoreCase) { } 
		
		/// <summary>
		/// Initializes a new instance of the <see cref="TblUsersFilterBuilder"/> class.
		/// </summary>
		public TblUsersFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { } 
		
		#endregion Constructors
	}
	
	#endregion TblUsersFilterBuilder
	
	#region TblUsersParameterBuilder
	
	/// <summary>
	/// Used to create a filter for the GetPaged() method
	/// that takes <see cref="KeyValuePair&lt;String, Object&gt;"/> as inputs.
	/// </summary>
	[CLSCompliant(true)]
	public class TblUsersParameterBuilder : ParameterizedSqlFilterBuilder<TblUsersColumn>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="TblUsersParameterBuilder"/> class.
		/// </summary>
		public TblUsersParameterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="TblUsersParameterBuilder"/> class.
		/// </summary>
		public TblUsersParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="TblUsersParameterBuilder"/> class.
		/// </summary>
		public TblUsersParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
		#endregion Constructors
	}
	
	#endregion TblUsersParameterBuilder
} // end namespace
