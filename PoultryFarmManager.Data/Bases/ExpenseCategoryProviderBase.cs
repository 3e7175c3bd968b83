using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;


namespace PoultryFarmManager.Data.Bases
{
	#region ExpenseCategoryProviderBaseCore
	
	/// <summary>
	///		This class is the Provider base class.
	///		Provider classes are used to retrieve and manipulate records in the database.
	/// </summary>
	public abstract class ExpenseCategoryProviderBaseCore : EntityProviderBase<PoultryFarmManager.Entities.ExpenseCategory, PoultryFarmManager.Entities.ExpenseCategoryKey>
	{
		#region Delete Methods

		/// <summary>
		/// Every Delete overload funnels into this one, which a derived provider implements.
		/// </summary>
		public abstract bool Delete(TransactionManager transactionManager, long id);

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, PoultryFarmManager.Entities.ExpenseCategoryKey key)
		{
			// Only key.Id is used, so any other state on the key object has no effect on which row
			// is deleted.
			return Delete(transactionManager, key.Id);
		}

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="id"></param>
		public bool Delete(long id)
		{
			// This passes null as the TransactionManager, as every overload here without one does.
			// Handling of the null is left to the abstract Delete.
			return Delete(null, id);
		}
		
		#endregion Delete Methods
		
		#region Get By Primary Key Functions
				
		/// <summary>
		///	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number within the resultset to start retrieving data.</param>
		/// <param name="pageLength">Number of rows to retrieve.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override PoultryFarmManager.Entities.ExpenseCategory Get(TransactionManager transactionManager, PoultryFarmManager.Entities.ExpenseCategoryKey key, int start, int pageLength)
		{
			// The key holds only Id, so lookup by key is lookup by Id with the same paging values.
			return GetById(transactionManager, key.Id, start, pageLength );
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the Primary Key values deconstructed from the entity passed in.
		/// </summary>
		/// <param name="id"></param>
		public PoultryFarmManager.Entities.ExpenseCategory GetById(long id)
		{
			// The -1 is never read, because the out parameter is assigned by the callee. The
			// caller discards the total count.
			int count = -1;
			// A start of 0 with pageLength int.MaxValue asks for the whole result rather than a
			// page.
			return GetById(null,id, 0, int.MaxValue, out count);
		}
		

		/// <summary>
		/// 	Gets rows from the DataSource based on the Primary Key values deconstructed from the entity passed in.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="start">Row number within the resultset to start retrieving data.</param>
		/// <param name="pageLength">Number of rows to retrieve.</param>
		public PoultryFarmManager.Entities.ExpenseCategory GetById(long id, int start, int pageLength)
		{
			int count = -1;
			return GetById(null, id, start, pageLength, out count);
		}
		

		/// <summary>
		/// 	Gets rows from the DataSource based on the Primary Key values deconstructed from the entity passed in.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="id"></param>
		/// <remarks>Gets a row from the DataSource based on its primary key.</remarks>
		public PoultryFarmManager.Entities.ExpenseCategory GetById(TransactionManager transactionManager, long id)
		{
			// Same as the parameterless overload but inside the caller's transaction: start 0 and
			// int.MaxValue take every row.
			int count = -1;
			return GetById(transactionManager, id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the Primary Key values deconstructed from the entity passed in.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="id"></param>
		/// <param name="start">Row number within the resultset to start retrieving data.</param>
		/// <param name="pageLength">Number of rows to retrieve.</param>
		/// <remarks>Gets a row from the DataSource based on its primary key.</remarks>
		public PoultryFarmManager.Entities.ExpenseCategory GetById(TransactionManager transactionManager, long id, int start, int pageLength)
		{
			int count = -1;
			return GetById(transactionManager, id, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the DataSource based on the Primary Key values deconstructed from the entity passed in.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="start">Row number within the resultset to start retrieving data.</param>
		/// <param name="pageLength">Number of rows to retrieve.</param>
		/// <param name="count">out parameter to get total records for query</param>
		public PoultryFarmManager.Entities.ExpenseCategory GetById(long id, int start, int pageLength, out int count)
		{
			return GetById(null, id, start, pageLength, out count);
		}

		/// <summary>
		/// Every GetById overload ends up here, and a derived provider supplies the query.
		/// </summary>
		public abstract PoultryFarmManager.Entities.ExpenseCategory GetById(TransactionManager transactionManager, long id, int start, int pageLength, out int count);
						
		#endregion
		
		#region Fill Methods

		/// <summary>
		/// Fills a <see cref="PoultryFarmManager.Entities.TList{ExpenseCategory}"/> from a SqlDataReader.
		/// </summary>
		/// <param name="reader">The SqlDataReader to read from.</param>
		/// <param name="rows">The collection to fill.</param>
		/// <param name="start">Row number within the resultset to start retrieving data.</param>
		/// <param name="pageLength">Number of rows to retrieve.</param>
		/// <returns>A <see cref="PoultryFarmManager.Entities.TList{ExpenseCategory}"/>.</returns>
		public static PoultryFarmManager.Entities.TList<PoultryFarmManager.Entities.ExpenseCategory> Fill(IDataReader reader, PoultryFarmManager.Entities.TList<PoultryFarmManager.Entities.ExpenseCategory> rows, int start, int pageLength)
		{
			#region init locals
			string entityTrackingKey = null;
			PoultryFarmManager.Entities.ExpenseCategory c = null;
			#endregion
			
			#region Skip Records
			// Paging happens here on the client: the first start rows are read and discarded. For
			// example, start 20 and pageLength 10 return the 21st to 30th rows, but all 20 skipped
			// rows still come back from the reader.
			for (int i = 0; i < start; i++)
			{
				if (!reader.Read())
				{
					// If the result set has no more than start rows, rows is returned exactly as
					// it was passed in, with nothing added.
					return rows;
				}
			}
			#endregion

			#region Fill Collection
			// The loop stops at pageLength rows or when the reader runs out, whichever comes
			// first. With pageLength int.MaxValue it reads to the end.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read()) break;
				
				// The entity factory can hand back an existing instance for the same tracking key
				// rather than a new one.
				if (DataRepository.Provider.UseEntityFactory)
				{
					// The tracking key is the type name followed by the Id, so Id 42 gives
					// "ExpenseCategory42". A DBNull Id falls back to 0 here, making the key
					// "ExpenseCategory0".
					entityTrackingKey = new StringBuilder("ExpenseCategory")
					.Append((reader.IsDBNull(reader.GetOrdinal("Id"))) ? (long)0 : (System.Int64)reader["Id"])
					.ToString();
					c = PoultryFarmManager.Entities.EntityManager.LocateOrCreate<PoultryFarmManager.Entities.ExpenseCategory>(
					entityTrackingKey,
					"ExpenseCategory",
					DataRepository.Provider.EntityCreationalFactoryType,
					DataRepository.Provider.EnableEntityTracking);
				}
				else
				{
					// Without the entity factory, entityTrackingKey is never assigned, so every
					// row gets a null EntityTrackingKey.
					c = new PoultryFarmManager.Entities.ExpenseCategory();
				}
				// Row values are copied only when tracking is off or the located entity is newly
				// added. An entity already tracked keeps its in-memory values instead of being
				// overwritten by this row, yet it is still added to the page below.
				if (!DataRepository.Provider.EnableEntityTracking || c.EntityState == PoultryFarmManager.Entities.EntityState.Added)
				{
					c.SuppressEntityEvents = true;
					// Id and Name must not be DBNull. These direct casts throw
					// InvalidCastException on a null column, even though the key above tolerates a
					// null Id.
					c.Id = (System.Int64)reader["Id"];
					c.Name = (System.String)reader["Name"];
					c.EntityTrackingKey = entityTrackingKey;
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// rows is filled in place, and the same instance is returned.
				rows.Add(c);
			}
			#endregion
			
			return rows;
		} // end method Fill
		
		#endregion

		
		#region RefreshEntity Methods
		/// <summary>
		/// Refreshes the <see cref="PoultryFarmManager.Entities.ExpenseCategory"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> to read from.</param>
		/// <param name="entity">The <see cref="PoultryFarmManager.Entities.ExpenseCategory"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, PoultryFarmManager.Entities.ExpenseCategory entity)
		{
			// Only the next row is read, so the caller must not have advanced the reader past it.
			// If no row is available, the entity is left as it was and AcceptChanges is not
			// called.
			if (!reader.Read())
				return;
			
				entity.Id = (System.Int64)reader["Id"];
				entity.Name = (System.String)reader["Name"];
			
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="PoultryFarmManager.Entities.ExpenseCategory"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> to read from.</param>
		/// <param name="entity">The <see cref="PoultryFarmManager.Entities.ExpenseCategory"/> object to refresh.</param>
		public static void RefreshEntity(DataSet dataSet, PoultryFarmManager.Entities.ExpenseCategory entity)
		{
			// This assumes at least one table with at least one row, and indexing an empty DataSet
			// throws. Only the first row of the first table is used.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
				entity.Id = (System.Int64)dataRow["Id"];
				entity.Name = (System.String)dataRow["Name"];
			entity.AcceptChanges();
		}
		#endregion	

		#region DeepLoad Methods

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the last Nth level down.  This provides you more control over 
		/// how the data is loaded from the database.
		/// 
		/// For example, if you think about a Book object, that has a Chapters collection, and each Chapter 
		/// could have a Pages collections, if I only want to get Book 123 with it's Chapters collection populated
		/// but I don't need each Chapter's page collection then I could call
		/// <code>DataRepository.BookProvider.DeepLoad(transactionManager, entity, 2, DeepLoadType.IncludeChildren, typeof(TList&lt;Chapter&gt;));</code>
		/// and that would only load Book's chapters.
		/// 
		/// Specifying <c>DeepLoadType.IncludeChildren, typeof(TList&lt;Chapter&gt;)</c> will make it load everything 
		/// under TList&lt;Chapter&gt;, but nothing else that Book might have
		/// 
		/// If you wanted it to load everything under Books, exception Pages then you could call   
		/// <code>DataRepository.BookProvider.DeepLoad(transactionManager, entity, 2, DeepLoadType.IncludeChildren, typeof(TList&lt;Page&gt;));</code>
		/// and that would only load Book's chapters.
		/// 
		/// If you changed the 2 to 3
		/// <code>DataRepository.BookProvider.DeepLoad(transactionManager, entity, 3, DeepLoadType.IncludeChildren, typeof(TList&lt;Page&gt;));</code>
		/// Then you could get the Book's chapters and the book's chapter's pages.
		/// 
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="PoultryFarmManager.Entities.ExpenseCategory"/> object to load.</param>
		/// <param name="deep">Boolean.  If true will continue to load child property propertys within child collections.</param>
		/// <param name="deepLoadType">Example.  If you call, <c>expCat.DeepLoad(transactionManager, false, DeepLoadType.IncludeChildren, typeof(TList&lt;Address&gt;))</c>
		/// then it will populate includes within expCat recursively for Address.  Likeise, 
		/// <code>expCat.DeepLoad(transactionManager, false, DeepLoadType.IncludeChildren, typeof(TList&lt;Address&gt;))</code>
		/// will populate expCat within Address, and then any collections within expCat.
		/// 
		/// So if I wanted all Addresses's and their Book collections and everything in them, I could call
		/// <code>DataRepository.BookProvider.DeepLoad(transactionManager, entity, false, DeepLoadType.IncludeChildren, typeof(TList&lt;Address&gt;))</code>
		/// deepLoadType will filter off of whatever method / property called it so.</param>
		/// <param name="childTypes">
		/// What type of collections that we want to load.  For example, If I want to load everything, but exclude Addresses, 
		/// I would type <c>DeepLoadType.IncludeChildren, <c>typeof(TList&lt;Address&gt;))</c>
		/// and DeepLoad will load everything for Book, exception the Addresses.
		/// 
		/// I could then also type
		/// <code>EntityExtractor.Instance.CreateFilter(DeepLoadType.IncludeChildren, typeof(TList&lt;Page&gt;)), 
		/// EntityExtractor.Instance.CreateFilter(DeepLoadType.IncludeChildren, typeof(TList&lt;Address&gt;)));</code>
		/// and that would get Ordrders, and Perform a Deep Load on each Order to only get Addresss.
		/// </param>
		/// <param name="innerList">A collection that has already been visited.</param>
		internal override void DeepLoad(TransactionManager transactionManager, PoultryFarmManager.Entities.ExpenseCategory entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, ChildEntityTypesList innerList)
		{
		    // A null entity makes this method do nothing.
		    if (entity == null)
		    {
		        return;
		    }
		
		    // The string keys must match the names CanDeepLoad checks against deepLoadType and
		    // innerList. A mismatch would silently skip the records.
		    if(CanDeepLoad(entity, "List<ExpenseRecord>", "ExpenseRecordCollection", deepLoadType, innerList))
			{
				// The category's collection is replaced with the one fetched for entity.Id.
				// Records held only in the previous collection are dropped from the entity and not
				// merged.
				entity.ExpenseRecordCollection = DataRepository.ExpenseRecordProvider.GetByExpenseCatId(transactionManager, entity.Id);

				// Recursion into the records happens only when deep is true and at least one
				// record came back. innerList is passed down unchanged so already-visited types
				// can be recognised further down.
				if (deep && entity.ExpenseRecordCollection.Count > 0)
				{
					DataRepository.ExpenseRecordProvider.DeepLoad(transactionManager, entity.ExpenseRecordCollection, deep, deepLoadType, childTypes, innerList);
				}
			}
		}
		
		/// <summary>
		/// Save all <see cref="PoultryFarmManager.Entities.Entity"/> item of a TList to the the Repository connection datasource.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="PoultryFarmManager.Entities.Entity"/> object to load.</param>
		/// <param name="deepSaveType">Example.  If you call, <c>expCat.DeepSave(DeepSaveType.IncludeChildren, typeof(TList&lt;Address&gt;))</c>
		/// then it will Save includes within expCat recursively for Address.  Likeise, 
		/// <code>expCat.DeepSave(DeepSaveType.IncludeChildren, typeof(TList&lt;Order&gt;))</code>
		/// will Save expCat within Order, and then any collections within expCat.
		/// 
		/// So if I wanted all Addresses and their Book collections and everything in them, I could call
		/// <code>DataRepository.BookProvider.Save(transactionManager, entity, DeepSaveType.IncludeChildren, typeof(TList&lt;Address&gt;))</code>
		/// deepSaveType will filter off of whatever method / property called it so.</param>
		/// <param name="childTypes">
		/// What type of collections that we want to load.  For example, If I want to Save everything, but exclude Addresses, 
		/// I would type <c>DeepLoadType.IncludeChildren, <c>typeof(TList&lt;Address&gt;))</c>
		/// and DeepLoad will load everything for Book, exception the Addresses.
		/// 
		/// I could then also type
		/// <code>EntityExtractor.Instance.CreateFilter(DeepLoadType.IncludeChildren, typeof(TList&lt;Order&gt;)), 
		/// EntityExtractor.Instance.CreateFilter(DeepLoadType.IncludeChildren, typeof(TList&lt;Address&gt;)));</code>
		/// and that would get Ordrders, and Perform a Deep Load on each Order to only get Addresss.
		/// </param>
		/// <param name="innerList">A collection that has already been visited.</param>
		/// <remarks>
		///	Current Type: <see cref="PoultryFarmManager.Entities.ExpenseCategory"/>
		///	Recursive Deep Save
		/// <para>
		/// Save all first level child property types of a TList to the the Repository connection datasource.
		/// </para>
		/// <para>
		/// Call this method from the top down, for instance if you plan to Save everything manually and individually,
		/// <code>
		///	Order
		///		- OrderLineItems (TList&lt;OrderLineItem&gt;)
		///		-	Product (TList&lt;Order&gt;)
		///		-	Supplier (Supplier)
		///		-	Category (Category)
		///		-	Shipper (Shipper)
		///	and one other collections.
		/// 
		///	1.	DataRepository.OrderLineItem.Save(transactionManager, order.OrderLineItems);
		///	2.	If the TList is not null, it will iterate through the list and call the proper <c>Save(transactionManager, entity)</c>
		///		and then call DataRepository.Saveed(transactionManager, order.OrderLineItems);
		///	3.	DataRepository.OrderLineItem.Save(transactionManager, order.OrderLineItems);
		/// </para>
		/// </remarks>
		internal override void DeepSave(TransactionManager transactionManager, PoultryFarmManager.Entities.ExpenseCategory entity, DeepSaveType deepSaveType, Type[] childTypes, Hashtable innerList)
		{
		    // A null entity makes this method do nothing, and nothing is saved.
		    if (entity == null)
		    {
		        return;
		    }
		
			// The category is saved before its children because the loop below copies entity.Id into
			// every record. The records must get the Id as it stands after this save.
			Save(transactionManager, entity);
		
			// handle deep deletions and updates after a save if necessary
			if((deepSaveType == DeepSaveType.IncludeChildren && innerList["List<ExpenseRecord>"] != null)
				|| (deepSaveType == DeepSaveType.ExcludeChildren && innerList["List<ExpenseRecord>"] == null))
			{
				// This block runs in two cases: IncludeChildren with "List<ExpenseRecord>" present
				// in innerList, or ExcludeChildren with that key absent. Each record then gets
				// this category's Id as its foreign key, so new or moved records point to it.
				foreach (PoultryFarmManager.Entities.ExpenseRecord child in entity.ExpenseRecordCollection)
				{
					child.ExpenseCatId = entity.Id;
				}
				// A collection that is empty but has pending deletions is still saved, so removed
				// records are deleted. The call is skipped only when both counts are zero.
				if (entity.ExpenseRecordCollection.Count > 0 || entity.ExpenseRecordCollection.DeletedItems.Count > 0)
				DataRepository.ExpenseRecordProvider.DeepSave(transactionManager, entity.ExpenseRecordCollection, deepSaveType, childTypes);
			}
		}
		#endregion

		protected ExpenseCategoryProviderBaseCore()
		{
		}
			
	} // end class
	#endregion
	
	#region ExpenseCategoryProviderBase
	
	/// <summary>
	///		This class is the Provider base class.
	///		Provider classes are used to retrieve and manipulate records in the database.
	/// </summary>
	public abstract class ExpenseCategoryProviderBase : ExpenseCategoryProviderBaseCore
	{
		protected ExpenseCategoryProviderBase()
		{
		}
	} // end class
	#endregion
	
	#region ExpenseCategoryFilterBuilder
	
	/// <summary>
	/// Class to aide in the creation of a Sql where clause using a strongly typed collection of filters.
	/// </summary>
	[CLSCompliant(true)]
	public class ExpenseCategoryFilterBuilder : SqlFilterBuilder<PoultryFarmManager.Entities.ExpenseCategoryColumn>
	{
		/// <summary>
		/// Initializes a new instance of the ExpenseCategoryFilterBuilder class.
		/// </summary>
		public ExpenseCategoryFilterBuilder()
		{
		}

		/// <summary>
		/// Initializes a new instance of the ExpenseCategoryFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Specifies whether to create case-insensitive statements.</param>
		public ExpenseCategoryFilterBuilder(bool ignoreCase) : base(ignoreCase)
		{
		}

		/// <summary>
		/// Initializes a new instance of the ExpenseCategoryFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Specifies whether to create case-insensitive statements.</param>
		/// <param name="useAnd">Specifies whether to combine statements using AND or OR.</param>
		public ExpenseCategoryFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}
	} // end class
	#endregion
	
	#region ExpenseCategoryParameterBuilder
	
	/// <summary>
	/// Class to aide in the creation of a Sql parameterized where clause.
	/// </summary>
	[CLSCompliant(true)]
	public class ExpenseCategoryParameterBuilder : ParameterizedSqlFilterBuilder<PoultryFarmManager.Entities.ExpenseCategoryColumn>
	{
		/// <summary>
		/// Initializes a new instance of the ExpenseCategoryParameterBuilder class.
		/// </summary>
		public ExpenseCategoryParameterBuilder()
		{
		}

		/// <summary>
		/// Initializes a new instance of the ExpenseCategoryParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Specifies whether to create case-insensitive statements.</param>
		public ExpenseCategoryParameterBuilder(bool ignoreCase) : base(ignoreCase)
		{
		}

		/// <summary>
		/// Initializes a new instance of the ExpenseCategoryParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Specifies whether to create case-insensitive statements.</param>
		/// <param name="useAnd">Specifies whether to combine statements using AND or OR.</param>
		public ExpenseCategoryParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}
	} // end class
	#endregion
} // end namespace
