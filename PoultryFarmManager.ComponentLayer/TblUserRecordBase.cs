#region Using Directives

using System;
using System.ComponentModel;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Xml.Serialization;

using PoultryFarmManager.Data;
using PoultryFarmManager.Data.Bases;
using PoultryFarmManager.Entities;

#endregion

namespace PoultryFarmManager.ComponentLayer
{
	///<summary>
	/// An component type representation of the "TblUserRecord" table.
	/// All custom Business Logic for your domain entity "TblUserRecord" should be placed in this class.
	/// <remarks>
	/// The scope for this class will be <c>Public</c>
	/// </remarks>
	/// </summary>
	[CLSCompliant(true)]
	[DataObjectAttribute(true)]
	[Serializable]
	public class TblUserRecordBase : PoultryFarmManager.Entities.TblUserRecord, IComponentEntity
	{
		#region Variable Declarations
		
		/// <summary>
		/// One SecurityContext instance is shared by every TblUserRecordBase and every static
		/// method, so authorization rules configured on it apply process-wide, not per record.
		/// </summary>
		private static SecurityContext<TblUserRecord> securityContext = new SecurityContext<TblUserRecord>();
		
		/// <summary>
		/// Name of the Enterprise Library exception policy every catch block passes to
		/// DomainUtil.HandleException; whether a caught exception is rethrown depends on how this
		/// policy is configured.
		/// </summary>
		private static readonly string layerExceptionPolicy = "DomainModelExceptionPolicy";
		/// <summary>
		/// Passed to ValidateOrCreateTransaction by the read and deep-load methods only; the write
		/// methods call the parameterless overload instead.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		/// <summary>
		/// Page length used by every overload that takes no paging arguments, so those overloads
		/// return at most the first 10000 rows. With 12000 matching rows, the list holds 10000
		/// while totalCount can report 12000.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;
		
		#endregion
	
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="TblUserRecordBase"/> class.
		/// </summary>
		public TblUserRecordBase() : base()
		{
		}
		#endregion

		#region Factory Methods
		/// <summary>
		/// Factory Create Method
		/// Use this method to create a new record, you can use the Insert() method to save the entity record, or you can override this method to customize
		/// </summary>
		/// <returns></returns>
		public static TblUserRecord CreateTblUserRecord(long userId, System.DateTime date, decimal totalWeight, long pieces, decimal price, decimal totalPrice, decimal previousBalance, decimal paid, decimal totalBalance, string description)
		{
			// This only builds the entity in memory; nothing is written until Insert or Save is
			// called. TotalPrice and TotalBalance are stored as given and are not derived from the
			// other amounts here.
			TblUserRecord newTblUserRecord = new TblUserRecord();
			newTblUserRecord.UserId = userId;
			newTblUserRecord.Date = date;
			newTblUserRecord.TotalWeight = totalWeight;
			newTblUserRecord.Pieces = pieces;
			newTblUserRecord.Price = price;
			newTblUserRecord.TotalPrice = totalPrice;
			newTblUserRecord.PreviousBalance = previousBalance;
			newTblUserRecord.Paid = paid;
			newTblUserRecord.TotalBalance = totalBalance;
			newTblUserRecord.Description = description;
			return newTblUserRecord;
		}
		
		#endregion
			
		#region Standard Properties
		/// <summary>
		/// 	Holds value of the Id property.
		/// </summary>
		[System.ComponentModel.Bindable(true)]
		[DataObjectField(true, true, false)]
		public override System.Int64 Id
		{
			get
			{
				return base.Id;
			}
			
			set
			{
				// Returning early on an unchanged value keeps the base setter from running, so
				// assigning the same Id does not mark the entity modified.
				if (base.Id == value)
					return;
				
				//Mark Modified
				base.Id = value;
			}
		}
				
		/// <summary>
		/// 	Gets or sets the value of the <see cref="UserId"/> property. 
		/// </summary>
		/// <value name="UserId">The UserId property of type Int64</value>
		[DataObjectField(false, false, false)]
		[System.ComponentModel.Bindable(true)]
		public override System.Int64 UserId
		{
			get
			{
				return base.UserId;
			}
			
			set
			{
				// Returning early on an unchanged value means the cached UserIdSource below is
				// kept when the same UserId is assigned again.
				if (base.UserId == value)
					return;

				//Mark Modified
				base.UserId = value;
				
				//Resets UserIdSource
				UserIdSource = null;
			}
		}
		
		/// <summary>
		/// 	Gets or sets the value of the <see cref="Date"/> property. 
		/// </summary>
		/// <value name="Date">The Date property of type DateTime</value>
		[System.ComponentModel.Bindable(true)]
		[DataObjectField(false, false, false)]
		public override System.DateTime Date
		{
			get
			{
				return base.Date;
			}
			
			set
			{
				// Unchanged values return early so the entity is not marked modified. The other
				// Standard Properties setters follow the same rule.
				if (base.Date == value)
					return;
				
				//Mark Modified
				base.Date = value;
			}
		}
		
		/// <summary>
		/// 	Gets or sets the value of the <see cref="TotalWeight"/> property. 
		/// </summary>
		/// <value name="TotalWeight">The TotalWeight property of type Decimal</value>
		[System.ComponentModel.Bindable(true)]
		[DataObjectField(false, false, false)]
		public override System.Decimal TotalWeight
		{
			get
			{
				return base.TotalWeight;
			}
			
			set
			{
				if (base.TotalWeight == value)
					return;
				
				//Mark Modified
				base.TotalWeight = value;
			}
		}
		
		/// <summary>
		/// 	Gets or sets the value of the <see cref="Pieces"/> property. 
		/// </summary>
		/// <value name="Pieces">The Pieces property of type Int64</value>
		[System.ComponentModel.Bindable(true)]
		[DataObjectField(false, false, false)]
		public override System.Int64 Pieces
		{
			get
			{
				return base.Pieces;
			}
			
			set
			{
				if (base.Pieces == value)
					return;
				
				//Mark Modified
				base.Pieces = value;
			}
		}
		
		/// <summary>
		/// 	Gets or sets the value of the <see cref="Price"/> property. 
		/// </summary>
		/// <value name="Price">The Price property of type Decimal</value>
		[System.ComponentModel.Bindable(true)]
		[DataObjectField(false, false, false)]
		public override System.Decimal Price
		{
			get
			{
				return base.Price;
			}
			
			set
			{
				if (base.Price == value)
					return;
				
				//Mark Modified
				base.Price = value;
			}
		}
		
		/// <summary>
		/// 	Gets or sets the value of the <see cref="TotalPrice"/> property. 
		/// </summary>
		/// <value name="TotalPrice">The TotalPrice property of type Decimal</value>
		[System.ComponentModel.Bindable(true)]
		[DataObjectField(false, false, false)]
		public override System.Decimal TotalPrice
		{
			get
			{
				return base.TotalPrice;
			}
			
			set
			{
				if (base.TotalPrice == value)
					return;
				
				//Mark Modified
				base.TotalPrice = value;
			}
		}
		
		/// <summary>
		/// 	Gets or sets the value of the <see cref="PreviousBalance"/> property. 
		/// </summary>
		/// <value name="PreviousBalance">The PreviousBalance property of type Decimal</value>
		[System.ComponentModel.Bindable(true)]
		[DataObjectField(false, false, false)]
		public override System.Decimal PreviousBalance
		{
			get
			{
				return base.PreviousBalance;
			}
			
			set
			{
				if (base.PreviousBalance == value)
					return;
				
				//Mark Modified
				base.PreviousBalance = value;
			}
		}
		
		/// <summary>
		/// 	Gets or sets the value of the <see cref="Paid"/> property. 
		/// </summary>
		/// <value name="Paid">The Paid property of type Decimal</value>
		[System.ComponentModel.Bindable(true)]
		[DataObjectField(false, false, false)]
		public override System.Decimal Paid
		{
			get
			{
				return base.Paid;
			}
			
			set
			{
				if (base.Paid == value)
					return;
				
				//Mark Modified
				base.Paid = value;
			}
		}
		
		/// <summary>
		/// 	Gets or sets the value of the <see cref="TotalBalance"/> property. 
		/// </summary>
		/// <value name="TotalBalance">The TotalBalance property of type Decimal</value>
		[System.ComponentModel.Bindable(true)]
		[DataObjectField(false, false, false)]
		public override System.Decimal TotalBalance
		{
			get
			{
				return base.TotalBalance;
			}
			
			set
			{
				if (base.TotalBalance == value)
					return;
				
				//Mark Modified
				base.TotalBalance = value;
			}
		}
		
		/// <summary>
		/// 	Gets or sets the value of the <see cref="Description"/> property. 
		/// </summary>
		/// <value name="Description">The Description property of type String</value>
		[System.ComponentModel.Bindable(true)]
		[DataObjectField(false, false, true, 4000)]
		public override System.String Description
		{
			get
			{
				return base.Description;
			}
			
			set
			{
				if (base.Description == value)
					return;
				
				//Mark Modified
				base.Description = value;
			}
		}

		#endregion Standard Properties
		
		#region IComponent Methods and Properties

		#region ForeignKey Property Loaders
		/// <summary>
		/// Gets the TblUsers for this TblUserRecord entity via lazy loading.
		/// </summary>
		[System.ComponentModel.Bindable(true)]
		public virtual TblUsers UserIdSource
		{
			get
			{
				// Lazy load: the user is fetched only on first access. If GetById finds no user,
				// the cache stays null, so every later read queries again.
				if (base.UserIdSource == null)
				{
					// This runs outside the ConnectionScope transaction handling used by the
					// methods below, so it does not share their rollback.
					base.UserIdSource = DataRepository.TblUsersProvider.GetById(this.UserId);
				}

				// The cast yields null when the cached object is not a TblUsers, rather than
				// throwing.
				return base.UserIdSource as TblUsers;
			}
			
			set
			{
				base.UserIdSource = value;
			}
		}
		#endregion

		
		
		///<summary>
		/// Provides access to the inheritable SecurityContext object of this object.
		///</summary>
		public new static SecurityContext<TblUserRecord> SecurityContext
		{
			// Declared with new to hide the base member, so callers going through
			// TblUserRecordBase get this static, shared context.
			get { return securityContext; }
		} 
		
		#endregion
		
		#region GetByUserId

		/// <summary>
		///		Gets TList&lt;TblUserRecord&gt; class.
		/// </summary>
		/// <returns>A strongly typed Control of <see cref="TList&lt;TblUserRecord&gt;"/> class.</returns>
		/// <remarks>
		///		Uses the GetByUserId(userId, 0, 10000, out totalCount) method.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public static TList<TblUserRecord> GetByUserId(System.Int64 userId)
		{
			// The out value is discarded, so callers of this overload cannot tell whether more
			// than 10000 rows matched.
			int totalCount = -1;
			return GetByUserId(userId, 0, TblUserRecordBase.defaultMaxRecords, out totalCount);
		}


		/// <summary>
		///		Gets TList&lt;TblUserRecord&gt; class.
		/// </summary>
		/// <param name="userId">The key value to retrieve the record with.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="totalCount">out total count in the database.</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <returns>A strongly typed Control of <see cref="TList&lt;TblUserRecord&gt;"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public static TList<TblUserRecord> GetByUserId(System.Int64 userId, int start, int pageLength, out int totalCount)
		{
		    // Authorization runs before any transaction is opened, so a refused caller never
		    // touches the database.
		    SecurityContext.IsAuthorized("GetByUserId");
			
			TList<TblUserRecord> entityList = null;
			// Stays -1 when the provider call throws and the exception policy swallows it. The
			// method then returns null rather than an empty list.
			totalCount = -1;
			
			TransactionManager localTransaction = null;
			try
			{
				// Reads reuse the caller's transaction when one exists. This method never commits,
				// so it leaves any transaction it opened to ConnectionScope.
				localTransaction = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get entity from datasource
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				// The provider result is copied into a new TList, so the returned list is separate
				// from the provider's collection.
				entityList = new TList<TblUserRecord>(currentProvider.TblUserRecordProvider.GetByUserId(localTransaction, userId, start, pageLength, out totalCount));
			}
			catch (Exception exc)
			{
				// Rollback is attempted only on an open transaction. When the caller owns the
				// transaction, this also rolls back the caller's earlier work.
				if (localTransaction != null && localTransaction.IsOpen)
					localTransaction.Rollback();
				// A true result rethrows the original exception with its stack trace. A false
				// result swallows it and the method falls through to return null.
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			return entityList;
		}

		
		#endregion
		
		#region GetById

		/// <summary>
		///		Gets TblUserRecord class.
		/// </summary>
		/// <returns>A strongly typed Control of <see cref="TblUserRecord"/> class.</returns>
		/// <remarks>
		///		Uses the GetById(id, 0, 10000, out totalCount) method.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public static TblUserRecord GetById(System.Int64 id)
		{
			int totalCount = -1;
			// The paging arguments here only satisfy the provider signature. A primary-key lookup
			// yields at most one entity.
			return GetById(id, 0, TblUserRecordBase.defaultMaxRecords, out totalCount);
		}


		/// <summary>
		///		Gets TblUserRecord class.
		/// </summary>
		/// <param name="id">The key value to retrieve the record with.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="totalCount">out total count in the database.</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <returns>A strongly typed Control of <see cref="TblUserRecord"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public static TblUserRecord GetById(System.Int64 id, int start, int pageLength, out int totalCount)
		{
		    SecurityContext.IsAuthorized("GetById");
			
			totalCount = -1;
			
			TblUserRecord entity = null;
			TransactionManager localTransaction = null;
			try
			{
				localTransaction = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Get entity from datasource
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				// The as-cast yields null when the provider returns nothing or a different type;
				// callers must check for null.
				entity = currentProvider.TblUserRecordProvider.GetById(localTransaction, id, start, pageLength, out totalCount) as TblUserRecord;
			}
			catch (Exception exc)
			{
				if (localTransaction != null && localTransaction.IsOpen)
					localTransaction.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			return entity;
		}

		
		#endregion
		
		#region GetAll

		/// <summary>
		///		Gets All TList&lt;TblUserRecord&gt; objects.
		/// </summary>
		/// <returns>A strongly typed Control of <see cref="TList&lt;TblUserRecord&gt;"/> class.</returns>
		/// <remarks>
		///		This methods retrieves all records using the pre-defined value setting for PageLength
		///		present either in web.config or default at 10000.
		///		The Data Access Layer will work behind the scene to populate multiple page until all records are fetched.
		///		Uses the GetAll(0, 10000, out totalCount) method.
		/// </remarks>
		public static TList<TblUserRecord> GetAll()
		{
			int totalCount = -1;
			// Returns at most 10000 records even though the summary says "All"; use the paged
			// overload to read further.
			return GetAll(0, TblUserRecordBase.defaultMaxRecords, out totalCount);
		}

		/// <summary>
		///		Gets All TList&lt;TblUserRecord&gt; objects.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Out put parameter <c>int</c> total number of records for this query.</param>
		/// <returns>>A strongly typed Control of <see cref="TList&lt;TblUserRecord&gt;"/> class.</returns>
		/// <remarks>The Data Access Layer will work behind the scene to populate multiple page until all records are fetched.</remarks>
		public static TList<TblUserRecord> GetAll(int start, int pageLength, out int totalCount)
		{
		    SecurityContext.IsAuthorized("GetAll");
			
			TList<TblUserRecord> entityList = null;
			totalCount = -1;
			
			TransactionManager localTransaction = null;
			try
			{
				// Gets the current transaction or creates a new one if needed.
				localTransaction = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				// Get All method
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				// On success totalCount holds the provider's total row count, which can exceed the
				// number of entities in the page.
				entityList = new TList<TblUserRecord>(currentProvider.TblUserRecordProvider.GetAll(localTransaction, start, pageLength, out totalCount));                
			}
			catch (Exception exc)
			{
				if (localTransaction != null && localTransaction.IsOpen)
					localTransaction.Rollback();
                    
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}

			return entityList;
		}

		#endregion

		#region GetPaged

		/// <summary>
		///		Gets a page of <c>TList&lt;TblUserRecord&gt;</c> objects by passing default parameters.
		///		This method can be used in a Repeater or in a GridView control.
		/// </summary>
		/// <returns>A strongly typed Control of <see cref="TList&lt;TblUserRecord&gt;"/> class.</returns>
		/// <remarks>
		///		This methods retrieves the first 10000 records (default) when total records
		///		could exceed the default value. This method is powerful when combined with the use of the <c>totalCount</c> output parameter 
		///		to know the total number of records present in the datasource before browsing the data in pages.
		///		<example>
		///		int totalCount = -1;
		///		TList&ltTblUserRecord> myEntityCollection = TblUserRecordManagementComponent.GetPaged(out totalCount);
		///		// fill your datagrid/repeater/gridview etc...
		///		</example>
		///		Uses the GetPaged(null, null, 0, 10000, out totalCount) method.
		/// </remarks>
		public static TList<TblUserRecord> GetPaged( out int totalCount)
		{
			// Null whereClause and orderBy mean no filter and the provider's default ordering.
			return GetPaged(null, null, 0, TblUserRecordBase.defaultMaxRecords, out totalCount);
		}

		/// <summary>
		///		Gets a page of <c>TList&lt;TblUserRecord&gt;</c> objects by passing a start row and a
		///		page length as parameter.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Out put parameter <c>int</c> total number of records for this query.</param>
		/// <returns>A strongly typed Control of <see cref="TList&lt;TblUserRecord&gt;"/> class.</returns>
		/// <remarks>
		///		<para>
		///		This method is powerful when combined with the use of the <c>totalCount</c> output parameter to know the total 
		///		number of records present in the datasource before browsing the data in pages.
		///		</para>
		///		<para>
		///		<example>
		///		int totalCount = -1;
		///		TList&ltTblUserRecord> myEntityCollection = TblUserRecordManagementComponent.GetPaged(0, 10, out totalCount);
		///		// Now fill your datagrid/repeater/gridview etc...
		///		</example>
		///		</para>
		///		<para>
		///		Uses the GetPaged(null, null,  start, pageLength, out totalCount) method.
		///		</para>
		/// </remarks>
		public static TList<TblUserRecord> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		/// <summary>
		///		Gets a page of <c>TList&lt;TblUserRecord&gt;</c> objects by passing a start row, a
		///		page length as well as WHERE and ORDER BY clause as parameter.
		///		This method also outputs the total amount of records in the database,
		///		via the <Paramref name="totalCount"/> output parameter.
		/// </summary>
		/// <param name="whereClause">The WHERE clause for the query.</param>
		/// <param name="orderBy">The ORDER BY clause for the query.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Out put parameter <c>int</c> total number of records for this query.</param>
		/// <returns>A strongly typed Control of <see cref="TList&lt;TblUserRecord&gt;"/> class.</returns>
		public static TList<TblUserRecord> GetPaged( string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
		    SecurityContext.IsAuthorized("GetPaged");
			
			TList<TblUserRecord> entityList = null;
			totalCount = -1;
			
			TransactionManager localTransaction = null;
			try
			{
				// Gets the current transaction or creates a new one if needed.
				localTransaction = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				// Get All method
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				// whereClause and orderBy are handed to the provider as text and become part of
				// the query.
				entityList = new TList<TblUserRecord>(currentProvider.TblUserRecordProvider.GetPaged(localTransaction, whereClause, orderBy, start, pageLength, out totalCount));                
			}
			catch (Exception exc)
			{
				if (localTransaction != null && localTransaction.IsOpen)
					localTransaction.Rollback();
                    
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}

			return entityList;
		}

		/// <summary>
		///		Gets the number of records available given a where clause. The result of this
		///		method could be used to calculate the total of pages that <c>GetPaged()</c>
		///		might return, or in a message to summarize the records available (e.g
		///		"<c>recordCount</c> records have been found...").
		/// </summary>
		/// <param name="whereClause">The WHERE clause used in the request to the database.</param>
		/// <param name="totalCount">Out put parameter <c>int</c> total number of records for this query.</param>
		/// <returns>The total amount of records for the given <c>whereClause</c></returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// This fetches up to 10000 rows only to obtain the count. If the exception policy
			// swallows an error, totalCount stays -1 and -1 is returned.
			GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
			return totalCount;
		}

		#endregion
		
		#region Find

		/// <summary>
		///		Find TblUserRecord class via where clause and returns a List of <c>TblUserRecord</c> objects.
		///		Uses the Find(whereClause, 0, 10000, out totalCount) method.
		/// </summary>
		/// <param name="whereClause">The where clause used to filter data/param>
		/// <returns>A TList of TblUserRecord</returns>
		public static TList<TblUserRecord> Find(string whereClause)
		{
			int totalCount = -1;
			// Only the first 10000 matches are returned, and the total count is discarded.
			return Find(whereClause, 0, defaultMaxRecords, out totalCount);
		}

		/// <summary>
		///		Find TblUserRecord class via where clause and returns a List of <c>TblUserRecord</c> objects.
		/// </summary>
		/// <param name="whereClause">The where clause used to filter data.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="totalCount">out the total count in the database.</param>
		/// <returns>A TList of TblUserRecord</returns>
		public static TList<TblUserRecord> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
		    SecurityContext.IsAuthorized("Find");
			
			TList<TblUserRecord> entityList = null;
			totalCount = -1;
			
			TransactionManager localTransaction = null;
			try
			{
				localTransaction = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				// The same try/rollback/policy pattern as GetByUserId applies: on a swallowed
				// failure the result is null and totalCount is -1.
				entityList = new TList<TblUserRecord>(currentProvider.TblUserRecordProvider.Find(localTransaction, whereClause, start, pageLength, out totalCount));
			}
			catch (Exception exc)
			{
				if (localTransaction != null && localTransaction.IsOpen)
					localTransaction.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
		
			return entityList;
		}

		#endregion

		#region Find By Parameters
		/// <summary>
		///	<c>Find</c> with named parameter and a FilterParameter object.
		/// </summary>
		/// <param name="parameters"></param>
		/// <returns></returns>
		/// <remarks>
		///	<example>
		///		<code>
		///		SqlFilterParameterCollection param = new SqlFilterParameterCollection();
		///		param.Add(TblUserRecordColumn.ColumnName, ">", "myValue");
		///		TList&lt;TblUserRecord> c = TblUserRecordManagementComponent.Find(param);
		///		foreach (TblUserRecord c1 in c)
		///			doSomething;
		///		</code>
		///	</example>
		///	</remarks>
		public static TList<TblUserRecord> Find(SqlFilterParameterCollection parameters)
		{
			// A null orderBy leaves ordering to the provider.
			return Find(parameters, null);
		}

		/// <summary>
		///	<c>Find</c> with named parameter and a FilterParameter object.
		/// </summary>
		/// <param name="parameters"></param>
		/// <param name="orderBy"></param>
		/// <returns></returns>
		/// <remarks>
		///	<example>
		///		<code>
		///		SqlFilterParameterCollection param = new SqlFilterParameterCollection();
		///		param.Add(TblUserRecordColumn.ColumnName, ">", "myValue");
		///		TList&lt;TblUserRecord> c = TblUserRecordManagementComponent.Find(param);
		///		foreach (TblUserRecord c1 in c)
		///			doSomething;
		///		</code>
		///	</example>
		///	</remarks>
		public static TList<TblUserRecord> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
			int totalCount = 0;
			// totalCount starts at 0 here, but the called overload resets it to -1 before
			// querying.
			return Find(parameters, orderBy, 0, defaultMaxRecords, out totalCount);
		}

		/// <summary>
		///	<c>Find</c> with named parameter and a FilterParameter object.
		/// </summary>
		/// <param name="parameters"></param>
		/// <param name="orderBy"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">out totalCount in the database.</param>
		/// <returns></returns>
		/// <remarks>
		///	<example>
		///		<code>
		///		SqlFilterParameterCollection param = new SqlFilterParameterCollection();
		///		param.Add(TblUserRecordColumn.ColumnName, ">", "myValue");
		///		TList&lt;TblUserRecord> c = TblUserRecordManagementComponent.Find(param);
		///		foreach (TblUserRecord c1 in c)
		///			doSomething;
		///		</code>
		///	</example>
		///	</remarks>
		public static TList<TblUserRecord> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
		    SecurityContext.IsAuthorized("Find");

			TransactionManager transactionManager = null;
			TList<TblUserRecord> entityList = null;

			// This stays -1 if the query fails and the exception is swallowed; entityList is then
			// null.
			count = -1;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				entityList = new TList<TblUserRecord>(currentProvider.TblUserRecordProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count));
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}

			return entityList;
		}
		#endregion
		
		#region Insert Methods

		///<summary>
		///	Insert the current object in to the database.
		///</summary>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public bool Insert()
		{
		    SecurityContext.IsAuthorized("Insert");
         
			// Validation happens before any transaction exists, so an invalid entity throws
			// EntityNotValidException without opening a connection.
			if (!this.IsValid)
				throw new EntityNotValidException(this, "Insert", this.Error);
				
            TransactionManager transactionManager = null;
            bool success = false;
		
			try
			{
				// Captured before ValidateOrCreateTransaction, because after that call a
				// transaction always exists. The flag records whether the caller already owned
				// one.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
        		transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
                // Get entity from datasource
                NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
                success = currentProvider.TblUserRecordProvider.Insert(transactionManager, this);

				// Commit only when this method created the transaction. A transaction the caller
				// opened is left for the caller to commit, so a batch of calls can still roll back
				// as a unit.
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) 
                    transactionManager.Commit();
			}
			catch (Exception exc)
			{
				// Rollback also covers a caller-owned transaction, so a failed insert undoes the
				// caller's earlier work in the same scope.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			// Stays false when an exception was swallowed by the policy, which is the only failure
			// signal callers get in that case.
			return success;
		}
		
		///<summary>
		///	Inserts a collection of IEntity objects in a single transaction.
		///</summary>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public static TList<TblUserRecord> Insert(TList<TblUserRecord> entityCollection)
		{
		    SecurityContext.IsAuthorized("Insert");

			// Validation is all-or-nothing: if any item is invalid, nothing is inserted, and the
			// errors of every invalid item are gathered into one exception.
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<TblUserRecord>(entityCollection));
          
            TransactionManager transactionManager = null;
		    
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
                NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
                // The provider receives a copy of the list, but the entities inside are the same
                // objects, so values set by the provider during insert are visible through the
                // returned collection.
                currentProvider.TblUserRecordProvider.Insert(transactionManager, new TList<PoultryFarmManager.Entities.TblUserRecord>(entityCollection));
				
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) 
                    transactionManager.Commit();
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			// The caller's own collection is returned even when the insert failed and the
			// exception was swallowed, so a returned collection is not proof of success.
			return entityCollection;
		}
		#endregion

		#region Update Methods

		///<summary>
		///	Update the current object in the database.
		///</summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public bool Update()
		{
		    SecurityContext.IsAuthorized("Update");

			// Same order as Insert: authorize, validate, then open or join a transaction.
			if (!this.IsValid)
				throw new EntityNotValidException(this, "Update", this.Error);
          
            TransactionManager transactionManager = null;
            bool success = false;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
        		transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
                NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
                success = currentProvider.TblUserRecordProvider.Update(transactionManager, this);

				// The commit is skipped when the caller already held a transaction; see Insert.
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Commit();
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			return success;
			
		}
		
		/// <summary>
		/// Update an item in the database.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public static TList<TblUserRecord> Update(TList<TblUserRecord> entityCollection)
		{
		    SecurityContext.IsAuthorized("Update");
			
			// A single invalid entity blocks the update of the whole collection.
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<TblUserRecord>(entityCollection));
			
            TransactionManager transactionManager = null;
		    
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

                NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
                currentProvider.TblUserRecordProvider.Update(transactionManager, new TList<PoultryFarmManager.Entities.TblUserRecord>(entityCollection));

				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Commit();
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			// The input collection is returned whether or not the provider call succeeded.
			return entityCollection;
		}
		#endregion

		#region Save Methods
		///<summary>
		///	Save the current object in the database.
		///</summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public void Save()
		{
		    SecurityContext.IsAuthorized("Save");

			if (!this.IsValid)
				throw new EntityNotValidException(this, "Save", this.Error);
          
            TransactionManager transactionManager = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				// Call the specified data access method to persist the change.
                NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
                // Save leaves the choice between insert, update or delete to the provider. Unlike
                // Insert and Update, no success flag is returned, so a swallowed failure is
                // silent.
                currentProvider.TblUserRecordProvider.Save(transactionManager, this);

				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Commit();
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
		}
		
		/// <summary>
		///	Save a collection of items in the database within a single transaction.
		/// <seealso  cref="PoultryFarmManager.Entities.TList&lt;TblUserRecord&gt;"/>
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public static TList<TblUserRecord> Save(TList<TblUserRecord> entityCollection)
		{
		    SecurityContext.IsAuthorized("Save");
		    
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<TblUserRecord>(entityCollection));
          
            TransactionManager transactionManager = null;
		    
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				// Call the specified data access method to persist the change.
                NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
                // All entities are persisted inside the one transaction; a failure rolls back the
                // whole batch when this method owns it.
                currentProvider.TblUserRecordProvider.Save(transactionManager, new TList<PoultryFarmManager.Entities.TblUserRecord>(entityCollection));

				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Commit();
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			return entityCollection;
		}
		#endregion

		#region Delete Methods
		
		///<summary>
		///	Deletes a row from the DataSource.
		///</summary>
		///<returns>Returns true if operation suceeded.</returns>
		///<remarks>
		///	Deletes based on primary key(s).
		///</remarks>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public bool Delete()
		{
		    SecurityContext.IsAuthorized("Delete");
         
			// The entity must pass validation even to be deleted, although the delete is keyed by
			// primary key.
			if (!this.IsValid)
				throw new EntityNotValidException(this, "Delete", this.Error);
			
            TransactionManager transactionManager = null;
            bool success = false;
		
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
        		transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
                // Returns false when the provider reports that no row was deleted, as well as when
                // a failure was swallowed.
                success = currentProvider.TblUserRecordProvider.Delete(transactionManager, this);

				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Commit();
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return success;
		}
		
		
		/// <summary>
		///		Deletes a collection of TblUserRecord objects from the DataSource within a single transaction.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public static TList<TblUserRecord> Delete(TList<TblUserRecord> entityCollection)
		{
		    SecurityContext.IsAuthorized("Delete");

			// If any entity in the list is invalid, no entity is deleted.
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<TblUserRecord>(entityCollection));
			
            TransactionManager transactionManager = null;
		    
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

                NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
                currentProvider.TblUserRecordProvider.Delete(transactionManager, new TList<PoultryFarmManager.Entities.TblUserRecord>(entityCollection));

				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Commit();
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}

			return entityCollection;
		}
		
		/// <summary>
		///	Deletes a row in the database by It's primary key.
		/// </summary>
		/// <remarks>
		/// This method will attempt to remove the item from the database.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public bool Delete(System.Int64 id)
		{
		    
		    // This overload has no entity to validate, so it only checks authorization before
		    // deleting by key.
		    SecurityContext.IsAuthorized("Delete");
         
            TransactionManager transactionManager = null;

            bool success = false;
            		
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
                // A missing id makes the provider report false rather than throwing, as far as
                // this method is concerned; the success flag is all the caller sees.
                success = currentProvider.TblUserRecordProvider.Delete(transactionManager, id);

				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Commit();
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return success;
		}
		
		#endregion
		
		#region DeepLoad Methods
		
		/// <summary>
		///		Deep Loads the <see cref="IEntity"/> object with criteria based of the primary 
		///		key(s) set at the current instance columns.
		/// </summary>
		/// <remarks>
		///		Deep load method will recursively load nested property according to the specified type and level of depth. 
		///		The load implementation will differ for a dataproviders (it may internally perform subsqueries or sqljoins).
		/// </remarks>
		/// <returns>The loaded entity, or null if none was found.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public static TblUserRecord DeepLoadById(System.Int64 id, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
		    // Authorization is checked under three names: DeepLoadById here, then GetById and
		    // DeepLoad in the calls below. The caller needs rights for all three.
		    SecurityContext.IsAuthorized("DeepLoadById");
		    
			// Get entity from datasource
			TblUserRecord entity = GetById(id);
			
			// Load properties
			if (entity != null)
				DeepLoad(entity, deep, deepLoadType, childTypes);

			// Null when no record has this id; DeepLoad is skipped in that case.
			return entity;
		}
		
		/// <summary>
		///		Deep Loads the <see cref="IEntity"/> object with criteria based of the primary 
		///		key(s) set at the current instance columns.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public static void DeepLoad(TblUserRecord entity)
		{
			// Shallow defaults: deep is false, children are included, and no child types are
			// listed.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///		Deep Loads the <c>IEntity</c> object with criteria based of the primary key property set at the current instance
		/// </summary>
		/// <param name="deep">Load entity recursively.</param>
		/// <remarks>
		///		For deep loading of <c>TblUserRecord</c> child types see the other DeepLoad overloads!
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public static void DeepLoad(TblUserRecord entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///		Deep Loads the <see cref="IEntity"/> object with criteria based of the primary 
		///		key(s) set at the current instance columns.
		/// </summary>
		/// <remarks>
		///		Deep load method will recursively load nested property according to the specified type and level of depth. 
		///		The load implementation will differ for a dataproviders.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public static void DeepLoad(TblUserRecord entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
		    SecurityContext.IsAuthorized("DeepLoad");

			TransactionManager transactionManager = null;
			
			try
			{
				// Loading joins the caller's transaction when one exists and never commits, the
				// same as the other read methods.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				// Call the specified data access method to load the entity and child properties (deep).
                NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
				// Related objects are loaded onto the entity passed in; nothing is returned, so a
				// swallowed failure leaves the entity partly or not at all loaded.
				currentProvider.TblUserRecordProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
		}
		
		///<summary>
		///		Deep Loads the <see cref="IEntity"/> objects of the specified collection with criteria based of the primary 
		///		key(s) set at each Entity in the collection.
		///	</summary>
		/// <remarks>
		///		Used for smart loading Nested HasMany and/or Many To Many Lists
		///	</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public static void DeepLoad(TList<TblUserRecord> entityCollection)
		{
			// Same shallow defaults as the single-entity DeepLoad.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		///<summary>
		///		Deep Loads the <see cref="IEntity"/> objects of the specified collection with criteria based of the primary 
		///		key(s) set at each Entity in the collection.
		///	</summary>
		/// <param name="deep">Load entity recursively.</param>
		/// <remarks>
		///		For deep loading of <c>TblUserRecord</c> child types see the other DeepLoad overloads!
		///	</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public static void DeepLoad(TList<TblUserRecord> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///		Deep Loads the <see cref="IEntity"/> object with criteria based of the primary 
		///		key(s) set at the current instance columns.
		/// </summary>
		/// <remarks>
		///		Deep load method will recursively load nested property according to the specified type and level of depth. 
		///		The load implementation will differ for a dataproviders (it may internally perform subsqueries or sqljoins).
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public static void DeepLoad(TList<TblUserRecord> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
		    SecurityContext.IsAuthorized("DeepLoad");

			TransactionManager transactionManager = null;
      
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				// Call the specified data access method to load the entity and child properties (deep).
                NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
                // The entities in the copied list are the caller's own objects, so loaded children
                // appear on the caller's collection.
                currentProvider.TblUserRecordProvider.DeepLoad(transactionManager, new TList<PoultryFarmManager.Entities.TblUserRecord>(entityCollection), deep, deepLoadType, childTypes);                
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
		}

		#region DeepSave Methods

		/// <summary>
		///		Deep Save <see cref="TblUserRecord"/> entity.
		///		This method saves all the underlying composite child entities.
		/// </summary>
		/// <param name="entity">The TblUserRecord entity to be saved.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public static bool DeepSave(TblUserRecord entity)
		{
			// Saves the entity with IncludeChildren and no child types listed.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///		Deep Save <see cref="TblUserRecord"/> entity.
		///		This method saves all the underlying composite child entities.
		/// </summary>
		/// <param name="entity">The <c>TblUserRecord</c> entity to be saved.</param>
		/// <param name="deepSaveType">Type of the deep save.</param>
		/// <param name="childTypes">Type of child properties to Save</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public static bool DeepSave(TblUserRecord entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
		    SecurityContext.IsAuthorized("DeepSave");
		    
		    bool success = false;
		    
			// Unlike Save, this exception carries no error text from the entity.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "DeepSave");

			TransactionManager transactionManager = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				// Call the specified data access method to persist the change.
                NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
                // The entity and the saved children share one transaction, so a failure on a child
                // rolls back the parent too when this method owns the transaction.
                success = currentProvider.TblUserRecordProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);

				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Commit();
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			// False also when an exception was swallowed by the policy.
			return success;
		}
		
		/// <summary>
		///		Deep Save a <see cref="PoultryFarmManager.Entities.TList&lt;TblUserRecord&gt;"/> collection.
		///		This method saves all the underlying composite child entities.
		/// </summary>
		/// <param name="entityCollection">The <c>TList&lt;TblUserRecord&gt;</c> semantic type to save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public static bool DeepSave(TList<TblUserRecord> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///		Deep Save a <see cref="PoultryFarmManager.Entities.TList&lt;TblUserRecord&gt;"/> collection.
		///		This method saves all the underlying composite child entities.
		/// </summary>
		/// <param name="entityCollection">The <c>TList&lt;TblUserRecord&gt;</c> semantic type to save.</param>
		/// <param name="deepSaveType">Type of the deep save.</param>
		/// <param name="childTypes">Type of child properties to Save</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public static bool DeepSave(TList<TblUserRecord> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
		    SecurityContext.IsAuthorized("DeepSave");
		    
		    bool success = false;
		    
			// One invalid entity stops the whole deep save before any transaction is opened.
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "DeepSave");

			TransactionManager transactionManager = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				// Call the specified data access method to persist the change.
                NetTiersProvider currentProvider = ConnectionScope.Current.DataProvider;
                // Every entity and its children are saved inside one transaction.
                success = currentProvider.TblUserRecordProvider.DeepSave(transactionManager, new TList<PoultryFarmManager.Entities.TblUserRecord>(entityCollection), deepSaveType, childTypes);

				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Commit();
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			// A single flag covers the whole collection, so it does not say which entity failed.
			return success;
		}
	
		#endregion
		
		#endregion
	}
}
