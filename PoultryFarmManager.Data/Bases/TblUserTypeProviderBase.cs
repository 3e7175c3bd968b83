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
	/// This class is the base class for any <see cref="TblUserTypeProviderBase"/> implementation.
	/// It exposes methods to retrieve, update and delete <see cref="TblUserType"/> instances.
	/// Custom implementations can inherit from <see cref="TblUserTypeProviderBase"/>
	/// </summary>
	public abstract class TblUserTypeProviderBaseCore : EntityProviderBase<PoultryFarmManager.Entities.TblUserType, PoultryFarmManager.Entities.TblUserTypeKey>
	{
		#region Delete methods 
		
		/// <summary>	
		/// <para>Deletes a row from the DataSource.</para>
		/// </summary>
		/// <remarks>		
		/// 	<para>Entities that track changes cannot be deleted from the DataSource.
		/// Disable change tracking for type <see cref="TblUserType"/>
		/// or consider using the <see cref="EntityProviderBase{Entity, EntityKey}.Delete(PoultryFarmManager.Entities.TList{TblUserType})"/> method.</para>
		/// </remarks>
		/// <param name="id">. Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public bool Delete(int id)
		{
			// Null transaction manager: the delete runs outside any caller transaction.
			return Delete(null, id);
		}
		
		/// <summary>	
		/// <para>Deletes a row from the DataSource.</para>
		/// </summary>
		/// <remarks>		
		/// 	<para>Entities that track changes cannot be deleted from the DataSource.
		/// Disable change tracking for type <see cref="TblUserType"/>
		/// or consider using the <see cref="EntityProviderBase{Entity, EntityKey}.Delete(PoultryFarmManager.Entities.TList{TblUserType})"/> method.</para>
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="id">. Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public abstract bool Delete(TransactionManager transactionManager, int id);
		
		/// <summary>
		/// 	<para>Deletes a row from the DataSource.</para>
		/// </summary>
		/// <remarks>		
		/// 	<para>Entities that track changes cannot be deleted from the DataSource.
		/// Disable change tracking for type <see cref="TblUserType"/>
		/// or consider using the <see cref="EntityProviderBase{Entity, EntityKey}.Delete(PoultryFarmManager.Entities.TList{TblUserType})"/> method.</para>	
		/// </remarks>	
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, PoultryFarmManager.Entities.TblUserTypeKey key)
		{
			// Only the key's Id is used for the delete.
			return Delete(transactionManager, key.Id);
		}
		
		#endregion Delete Methods
		#region Get By Index Functions
		
		/// <summary>
		/// 	<para>Gets a row from the DataSource based on its primary key.</para>
		/// </summary>
		/// <param name="id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="TblUserType"/> class.</returns>
		public override PoultryFarmManager.Entities.TblUserType Get(TransactionManager transactionManager, PoultryFarmManager.Entities.TblUserTypeKey key, int start, int pageLength)
		{
			// The generic Get delegates to GetById, passing the paging arguments through
			// unchanged.
			return GetById(transactionManager, key.Id, start, pageLength);
		}
		
		/// <summary>
		/// 	<para>Gets a row from the DataSource based on its primary key.</para>
		/// </summary>
		/// <param name="id"></param>
		/// <returns>Returns an instance of the <see cref="TblUserType"/> class.</returns>
		public PoultryFarmManager.Entities.TblUserType GetById(int id)
		{
			int count = -1;
			// Start 0 with int.MaxValue requests all rows for the key; the count is discarded.
			return GetById(null,id, 0, int.MaxValue, out count);
		}
			
		/// <summary>
		/// 	<para>Gets a row from the DataSource based on its primary key.</para>
		/// </summary>
		/// <param name="id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="TblUserType"/> class.</returns>
		public PoultryFarmManager.Entities.TblUserType GetById(int id, int start, int pageLength)
		{
			int count = -1;
			// No transaction; the count result is thrown away.
			return GetById(null, id, start, pageLength, out count);
		}
						
		/// <summary>
		/// 	<para>Gets a row from the DataSource based on its primary key.</para>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance.</param> /// <param name="id"></param>
		/// <returns>Returns an instance of the <see cref="TblUserType"/> class.</returns>
		public PoultryFarmManager.Entities.TblUserType GetById(TransactionManager transactionManager, int id)
		{
			int count = -1;
			// Transactional unpaged lookup; the count is discarded.
			return GetById(transactionManager, id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	<para>Gets a row from the DataSource based on its primary key.</para>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance.</param> /// <param name="id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="TblUserType"/> class.</returns>
		public PoultryFarmManager.Entities.TblUserType GetById(TransactionManager transactionManager, int id, int start, int pageLength)
		{
			int count = -1;
			// The count is dropped; use the out overload to obtain it.
			return GetById(transactionManager, id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	<para>Gets a row from the DataSource based on its primary key.</para>
		/// </summary>
		/// <param name="id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="TblUserType"/> class.</returns>
		public PoultryFarmManager.Entities.TblUserType GetById(int id, int start, int pageLength, out int count)
		{
			// Every overload routes into the abstract transactional one that holds the query.
			return GetById(null, id, start, pageLength, out count);
		}
						
		/// <summary>
		/// 	<para>Gets a row from the DataSource based on its primary key.</para>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance.</param> /// <param name="id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="TblUserType"/> class.</returns>
		public abstract PoultryFarmManager.Entities.TblUserType GetById(TransactionManager transactionManager, int id, int start, int pageLength, out int count);
						
		#endregion "Get By Index Functions"
		
		/// <summary>
		/// 	Fill a TList&lt;TblUserType&gt; From a pre-loaded <see cref="IDataReader"/>
		/// </summary>
		/// <param name="reader"><see cref="IDataReader"/> to populate from.</param>
		/// <param name="rows">TList&lt;TblUserType&gt; to fill.</param>
		/// <param name="start">Record number (zero based) to begin reading the <see cref="IDataReader"/></param>
		/// <param name="pageLength">How many rows to read through the <see cref="IDataReader"/></param>
		/// <returns>Returns rows with the read items added.</returns>
		public static PoultryFarmManager.Entities.TList<TblUserType> Fill(IDataReader reader, PoultryFarmManager.Entities.TList<TblUserType> rows, int start, int pageLength)
		{
			// advance to the starting row
			for(int i = 0; i < start; i++) 
			{
				// Skipping advances the reader itself. If it runs short, rows is returned with
				// nothing added.
				if(!reader.Read())
					return rows; // not enough rows, just return
			}
			
            // At most pageLength rows are read; zero or a negative value adds none.
            for(int i = 0; i < pageLength; i++) 
            {
 				if(!reader.Read())
					break; // we are done
				
                string key = null;
				
				PoultryFarmManager.Entities.TblUserType entity = null;
				
				if (DataRepository.Provider.UseEntityFactory)
				{
					// The tracking key is the type name plus the Id, for example Id 3 gives
					// "TblUserType3". A null Id becomes 0.
					key = new System.Text.StringBuilder("TblUserType")
					.Append(reader.IsDBNull(reader.GetOrdinal("Id"))?0:(int)reader["Id"]).ToString();
					// This can return an already tracked instance instead of creating a new one.
					entity = EntityManager.LocateOrCreate<TblUserType>(
					key.ToString(), // EntityTrackingKey
					"TblUserType",	//Creational Type
					DataRepository.Provider.EntityCreationalFactoryType, // Factory used to create entity
					DataRepository.Provider.EnableEntityTracking // Track this entity
					);
				}
				else
				{
					entity = new PoultryFarmManager.Entities.TblUserType();
				}

				// Only new or untracked entities are filled; a tracked non-Added instance keeps
				// its current values.
				if (!DataRepository.Provider.EnableEntityTracking ||
				(DataRepository.Provider.EnableEntityTracking && entity.EntityState == EntityState.Added))
				{
					entity.SuppressEntityEvents = true;
					entity.Id = (int)reader["Id"];
					// OriginalId records the loaded Id, presumably so a changed Id can still find
					// the stored row; it must be set before AcceptChanges.
					entity.OriginalId = entity.Id;
					entity.Name = (string)reader["Name"];
					entity.EntityTrackingKey = key;
					// Marks the loaded state as unchanged.
					entity.AcceptChanges();
					entity.SuppressEntityEvents = false;
				}
				
				// The entity is added even when the tracked instance was not refreshed.
				rows.Add(entity);
            }
            
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="PoultryFarmManager.Entities.TblUserType"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> to read from.</param>
		public new static void RefreshEntity(IDataReader reader, PoultryFarmManager.Entities.TblUserType entity)
		{
			// An empty reader leaves the entity as it was; only the first row is used.
			if (!reader.Read())
				return;

			entity.Id = (int)reader["Id"];
			// OriginalId is reset together with Id so both match the stored row.
			entity.OriginalId = (int)reader["Id"];
			entity.Name = (string)reader["Name"];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="PoultryFarmManager.Entities.TblUserType"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> to read from.</param>
		public new static void RefreshEntity(DataSet dataSet, PoultryFarmManager.Entities.TblUserType entity)
		{
			// An empty DataSet throws here rather than returning quietly.
			DataRow row = dataSet.Tables[0].Rows[0];

			entity.Id = (int)row["Id"];
			entity.OriginalId = (int)row["Id"];
			entity.Name = (string)row["Name"];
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
		/// <param name="entity">The <see cref="TblUserType"/> object to load.</param>
		/// <param name="deep">Boolean.  If True, recursively deep loads the <see cref="IEntity"/> object to the specified depth, downwards only.</param>
		/// <param name="deepLoadType"><see cref="DeepLoadType"/> Enumeration to Include/Exclude object graph loading.</param>
		/// <param name="childTypes">TblUserType Property Collection Type Array To Include or Exclude from Load</param>
		/// <param name="innerList">DataRepository Child Property Collection Type Hashtable</param>
		/// <remarks>
		/// <seealso cref="DeepLoadType"/>
		/// <seealso cref="PoultryFarmManager.Entities.TList"/>
		/// <seealso cref="PoultryFarmManager.Entities.TblUsers"/>
		/// <seealso cref="PoultryFarmManager.Entities.TblUserType"/>
		/// </remarks>
		internal override void DeepLoad(TransactionManager transactionManager, PoultryFarmManager.Entities.TblUserType entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, ChildEntityTypesList innerList)
		{
			if(entity == null)
				return;

			#region TblUsersCollection
			// The users collection is loaded only if allowed by deepLoadType and innerList, and it
			// replaces any existing collection.
			if (CanDeepLoad(entity, "List<TblUsers>", "TblUsersCollection", deepLoadType, innerList))
			{
				// Reads the users whose UserType equals this type's Id, within the caller's
				// transaction.
				entity.TblUsersCollection = DataRepository.TblUsersProvider.GetByUserType(transactionManager, entity.Id);

				if (deep && entity.TblUsersCollection.Count > 0)
				{
					// Users can in turn load their UserTypeSource; that step is skipped when
					// UserTypeSource is already set, which keeps the recursion bounded.
					DataRepository.TblUsersProvider.DeepLoad(transactionManager, entity.TblUsersCollection, deep, deepLoadType, childTypes, innerList);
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
		/// <param name="entity">The <see cref="TblUserType"/> object to save.</param>
		/// <param name="deepSaveType"><see cref="DeepSaveType"/> Enumeration to Include/Exclude object graph loading.</param>
		/// <param name="childTypes">TblUserType Property Collection Type Array To Include or Exclude from Save</param>
		/// <param name="innerList">DataRepository Child Property Collection Type Hashtable</param>
		/// <remarks>
		/// <seealso cref="DeepSaveType"/>
		/// <seealso cref="PoultryFarmManager.Entities.TList"/>
		/// <seealso cref="PoultryFarmManager.Entities.TblUsers"/>
		/// <seealso cref="PoultryFarmManager.Entities.TblUserType"/>
		/// </remarks>
		internal override void DeepSave(TransactionManager transactionManager, PoultryFarmManager.Entities.TblUserType entity, DeepSaveType deepSaveType, Type[] childTypes, System.Collections.Hashtable innerList)
		{
			if(entity == null)
				return;

			// The type is saved before its children so that its Id is settled before being copied
			// to them.
			Save(transactionManager, entity);
			
			#region TblUsersCollection
			if ((deepSaveType == DeepSaveType.IncludeChildren && innerList["List<TblUsers>"] != null)
				|| (deepSaveType == DeepSaveType.ExcludeChildren && innerList["List<TblUsers>"] == null))
			{
				// Each user's foreign key is forced to this type's Id.
				foreach (PoultryFarmManager.Entities.TblUsers child in entity.TblUsersCollection)
				{
					child.UserType = entity.Id;
				}

				// The nested save also runs when only deletions are pending.
				if (entity.TblUsersCollection.Count > 0 || entity.TblUsersCollection.DeletedItems.Count > 0)
				{
					DataRepository.TblUsersProvider.DeepSave(
						transactionManager,
						entity.TblUsersCollection,
						deepSaveType,
						childTypes);
				}
			}			
			#endregion 
		}
		#endregion
	} // end class
	
	///<summary>
	/// This class is the base class for any <see cref="TblUserType"/> provider implementation.
	/// </summary>
	public abstract class TblUserTypeProviderBase : TblUserTypeProviderBaseCore
	{
	}
	
	#region TblUserTypeFilterBuilder

	/// <summary>
	/// Used to create a filter for the <see cref="TblUserTypeProviderBase.GetPaged(string,string,out int)"/> method.
	/// </summary>
	[CLSCompliant(true)]
	public class TblUserTypeFilterBuilder : SqlFilterBuilder<TblUserTypeColumn>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="TblUserTypeFilterBuilder"/> class.
		/// </summary>
		public TblUserTypeFilterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="TblUserTypeFilterBuilder"/> class.
		/// </summary>
		public TblUserTypeFilterBuilder(bool ignoreCase) : base(ignoreCase) { } 
		
		/// <summary>
		/// Initializes a new instance of the <see cref="TblUserTypeFilterBuilder"/> class.
		/// </summary>
		public TblUserTypeFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { } 
		
		#endregion Constructors
	}
	
	#endregion TblUserTypeFilterBuilder
	
	#region TblUserTypeParameterBuilder
	
	/// <summary>
	/// Used to create a filter for the GetPaged() method
	/// that takes <see cref="KeyValuePair&lt;String, Object&gt;"/> as inputs.
	/// </summary>
	[CLSCompliant(true)]
	public class TblUserTypeParameterBuilder : ParameterizedSqlFilterBuilder<TblUserTypeColumn>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="TblUserTypeParameterBuilder"/> class.
		/// </summary>
		public TblUserTypeParameterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="TblUserTypeParameterBuilder"/> class.
		/// </summary>
		public TblUserTypeParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="TblUserTypeParameterBuilder"/> class.
		/// </summary>
		public TblUserTypeParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
		#endregion Constructors
	}
	
	#endregion TblUserTypeParameterBuilder
} // end namespace
