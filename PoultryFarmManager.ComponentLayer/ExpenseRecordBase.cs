#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;

using Microsoft.Practices.EnterpriseLibrary.Security;

using PoultryFarmManager.ComponentLayer;
using PoultryFarmManager.Data.Bases;
using PoultryFarmManager.Entities;
using PoultryFarmManager.Data;

#endregion

namespace PoultryFarmManager.ComponentLayer
{	
	///<summary>
	/// An object representation of the 'ExpenseRecord' table.<br/>
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	[DataObject]
	public class ExpenseRecordBase : PoultryFarmManager.Entities.ExpenseRecord, IComponentEntity
	{
		/// <summary>
		/// Initializes a new instance of the <c>ExpenseRecordBase</c> class.
		/// </summary>
		public ExpenseRecordBase()
		{
		} 

		///<summary>
		/// Creates a new <see cref="ExpenseRecordBase"/> instance.
		///</summary>
		public static ExpenseRecord CreateExpenseRecord(long expenseCatId, System.DateTime date, string description, decimal cost)
		{
			// Builds an unsaved entity; Id is left at its default until an insert sets it.
			ExpenseRecord newInstance = new ExpenseRecord();			
			newInstance.ExpenseCatId = expenseCatId;			
			newInstance.Date = date;			
			newInstance.Description = description;			
			newInstance.Cost = cost;			
			return newInstance;
		}
		
		#region Source Property

		/// <summary>
		/// 	Gets or sets the Id.
		/// </summary>
		/// <remarks>
		/// This property is automatically generated.
		/// It corresponds with the 'Id' column on the 'ExpenseRecord' table.
		/// </remarks>
		[System.ComponentModel.Bindable(true)]
		[DataObjectField(true, true, false)]
		public override long Id
		{
			get { return base.Id; }
		
			set
			{
				// Assigning the current value returns early, so the base setter, and any change
				// tracking it does, runs only on a real change.
				if (base.Id == value)
					return;

				base.Id = value;				
			}
		}

		/// <summary>
		/// 	Gets or sets the ExpenseCatId.
		/// </summary>
		/// <remarks>
		/// This property is automatically generated.
		/// It corresponds with the 'ExpenseCatId' column on the 'ExpenseRecord' table.
		/// </remarks>		
		[System.ComponentModel.Bindable(true)]
		[DataObjectField(false, false, false)]
		public override long ExpenseCatId
		{
			get { return base.ExpenseCatId; }
		
			set
			{
				if (base.ExpenseCatId == value)
					return;

				base.ExpenseCatId = value;				
				// Clearing the cached category here forces the ExpenseCatIdSource getter to fetch
				// the category for the new key on next access, so the loaded category always
				// matches the current ExpenseCatId.
				ExpenseCatIdSource = null;
			}
		}

		/// <summary>
		/// 	Gets or sets the Date.
		/// </summary>
		/// <remarks>
		/// This property is automatically generated.
		/// It corresponds with the 'Date' column on the 'ExpenseRecord' table.
		/// </remarks>		
		[System.ComponentModel.Bindable(true)]
		[DataObjectField(false, false, false)]
		public override System.DateTime Date
		{
			get { return base.Date; }
		
			set
			{
				if (base.Date == value)
					return;

				base.Date = value;				
			}
		}

		/// <summary>
		/// 	Gets or sets the Description.
		/// </summary>
		/// <remarks>
		/// This property is automatically generated.
		/// It corresponds with the 'Description' column on the 'ExpenseRecord' table.
		/// </remarks>
		[System.ComponentModel.Bindable(true)]
		[DataObjectField(false, false, true, 2000)]
		public override string Description
		{
			get { return base.Description; }
		
			set
			{
				if (base.Description == value)
					return;

				base.Description = value;				
			}
		}

		/// <summary>
		/// 	Gets or sets the Cost.
		/// </summary>
		/// <remarks>
		/// This property is automatically generated.
		/// It corresponds with the 'Cost' column on the 'ExpenseRecord' table.
		/// </remarks>		
		[System.ComponentModel.Bindable(true)]
		[DataObjectField(false, false, false)]
		public override decimal Cost
		{
			get { return base.Cost; }
		
			set
			{
				if (base.Cost == value)
					return;

				base.Cost = value;				
			}
		}

		#endregion
		
		#region Source Foreign Key Property
				
		#region ExpenseCatIdSource	
			
		/// <summary>
		/// Gets or sets the source of the 'ExpenseCatId' property
		/// </summary>
		/// <value>This type is <see cref="PoultryFarmManager.Entities.ExpenseCategory"/></value>
		[System.ComponentModel.Bindable(true)]
		public virtual ExpenseCategory ExpenseCatIdSource
		{
			get
			{
				// The category is fetched only when nothing is cached; once set, it stays cached
				// until ExpenseCatId changes or a caller assigns a new value. The getter therefore
				// may hit the database on first read.
				if (base.ExpenseCatIdSource == null)
					base.ExpenseCatIdSource = DataRepository.ExpenseCategoryProvider.GetById(this.ExpenseCatId);
					
				// The cached value is returned as ExpenseCategory via "as", so a cached object of
				// another type comes back as null rather than throwing.
				return base.ExpenseCatIdSource as ExpenseCategory;
			}
			set
			{
				base.ExpenseCatIdSource = value;
			}
		}
		
		#endregion	
		#endregion

		#region------ BL -----

		#region Security Context - 2005 only

		/// <summary>
		/// One security context is shared by all instances and threads, keyed by operation names
		/// such as "Insert" and "Delete".
		/// </summary>
		static SecurityContext<ExpenseRecord> securityContext = new SecurityContext<ExpenseRecord>();

		/// <summary>
		/// Gets the security context for this business object.
		/// </summary>
		public static SecurityContext<ExpenseRecord> SecurityContext
		{
			get { return securityContext; }
		}

		#endregion

        #region GetByExpenseCatId
		
		/// <summary>
		///		Gets List of ExpenseRecordBase objects using the 'FK_ExpenseRecord_ExpenseCategory' foreign key.
		/// </summary>
		/// <param name="expenseCatId"></param>
		/// <returns>Returns a typed collection of ExpenseRecord objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public static TList<ExpenseRecord> GetByExpenseCatId(long expenseCatId)
		{
			// The count is discarded; it starts at -1 only to satisfy the out parameter.
			int count = -1;
			// The convenience overload reads at most defaultMaxRecords rows, 10000, starting at
			// row 0; more rows for one category are not returned.
			return GetByExpenseCatId(expenseCatId, 0, ExpenseRecordBase.defaultMaxRecords, out count);	
		}
		
		/// <summary>
		///		Gets List of ExpenseRecordBase objects using the 'FK_ExpenseRecord_ExpenseCategory' foreign key.	
		/// </summary>
		/// <param name="expenseCatId"></param>
		/// <param name="start">Record number to start at</param>
		/// <param name="pageLength">maximum number of records to retrieve</param>
		/// <param name="totalCount">out, total number of records</param>
		/// <returns>Returns a typed collection of ExpenseRecord objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public static TList<ExpenseRecord> GetByExpenseCatId(long expenseCatId, int start, int pageLength, out int totalCount)
		{
            SecurityContext.IsAuthorized("GetByExpenseCatId");
			
			TList<ExpenseRecord> returnValue = null;		
			totalCount = -1;
			TransactionManager transactionManager = null;
			
			try
			{
				// Reads pass noTranByDefault, which is false, so they do not open a transaction of
				// their own and never commit. They still join a transaction the caller already
				// holds.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(ExpenseRecordBase.noTranByDefault);
				
				returnValue = new TList<ExpenseRecord>(DataRepository.Provider.ExpenseRecordProvider.GetByExpenseCatId(transactionManager, expenseCatId, start, pageLength, out totalCount));
			}

			catch(Exception exp)
			{
				// A failed read rolls back whatever transaction is open in the scope, even one the
				// caller started.
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();	

				// When the policy swallows the exception, returnValue is still null and totalCount
				// stays -1, so callers must handle a null list as well as an empty one.
				if(DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			return returnValue;						
		}
		
		#endregion


		#region GetById
		
		/// <summary>
		/// 	Gets the ExpenseRecord with the given primary key.
		/// </summary>
		/// <remarks>
		/// <para>This method wrapper is generated based off of the following index on the table:</para>
		/// <para><b>Index_ExpenseRecord_EXPENSE_RECORD_ID</b></para>
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]				
		public static ExpenseRecord GetById(long id)
		{
			int count = -1;
			// Paging arguments are passed for a single-row lookup by primary key, so start 0 and
			// 10000 rows only bound the query.
			return GetById(id, 0, ExpenseRecordBase.defaultMaxRecords, out count);	
		}
		
		/// <summary>
		/// 	Gets the ExpenseRecord with the given primary key.
		/// </summary>
		/// <remarks>
		/// <para>This method wrapper is generated based off of the following index on the table:</para>
		/// <para><b>Index_ExpenseRecord_EXPENSE_RECORD_ID</b></para>
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]		
		public static ExpenseRecord GetById(long id, int start, int pageLength, out int totalCount)
		{
            SecurityContext.IsAuthorized("GetById");
			totalCount = -1;			
			ExpenseRecord returnValue = null;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(ExpenseRecordBase.noTranByDefault);
				
				// The "as" cast yields null both when no row matches and when the provider returns
				// another type; callers get null in either case.
				returnValue = DataRepository.Provider.ExpenseRecordProvider.GetById(transactionManager, id, start, pageLength, out totalCount) as ExpenseRecord;
			}
			
			catch(Exception exp)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();	

				if(DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			return returnValue;						
		}
		#endregion
		#region GetAll	
			
		/// <summary>
		/// 	Gets all ExpenseRecord objects.
		/// </summary>
		/// <remarks>
		/// This method wrapper is generated based off of the default selectall procedure in the database.
		/// </remarks>
		/// <returns>Returns a typed collection of ExpenseRecord objects.</returns>
		public static TList<ExpenseRecord> GetAll()
		{
			int count = -1;
			// GetAll is capped at defaultMaxRecords, so with 10050 stored rows only the first
			// 10000 come back while totalCount still reports 10050.
			return GetAll(0, ExpenseRecordBase.defaultMaxRecords, out count);	
		}
		/// <summary>
		/// 	Gets all ExpenseRecord objects.
		/// </summary>
		/// <remarks>
		/// This method wrapper is generated based off of the default selectall procedure in the database.
		/// </remarks>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of total rows.</param>
		/// <returns>Returns a typed collection of ExpenseRecord objects.</returns>
		public static TList<ExpenseRecord> GetAll(int start, int pageLength, out int totalCount)
		{
            SecurityContext.IsAuthorized("GetAll");
			
			TList<ExpenseRecord> returnValue = null;		
			totalCount = -1;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(ExpenseRecordBase.noTranByDefault);
				
				returnValue = new TList<ExpenseRecord>(DataRepository.Provider.ExpenseRecordProvider.GetAll(transactionManager, start, pageLength, out totalCount));
			}

			catch(Exception exp)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();	

				if(DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			return returnValue;						
		}
		#endregion

		#region GetPaged
		/// <summary>
		/// 	Gets a page of ExpenseRecord objects.
		/// </summary>
		/// <remarks>
		/// This method wrapper is generated based off of the 'paged' stored procedure on the database.
		/// </remarks>
		/// <returns>Returns a typed collection of ExpenseRecord objects.</returns>
		public static TList<ExpenseRecord> GetPaged(out int totalCount)
		{
			// Passing null for both clauses reads the unfiltered, default-ordered page.
			return GetPaged(null, null, 0, ExpenseRecordBase.defaultMaxRecords, out totalCount);
		}
		
		/// <summary>
		/// 	Gets a page of ExpenseRecord objects.
		/// </summary>
		/// <remarks>
		/// This method wrapper is generated based off of the 'paged' stored procedure on the database.
		/// </remarks>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of ExpenseRecord objects.</returns>
		public static TList<ExpenseRecord> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		/// <summary>
		/// 	Gets a page of ExpenseRecord objects.
		/// </summary>
		/// <remarks>
		/// This method wrapper is generated based off of the 'paged' stored procedure on the database.
		/// </remarks>
		/// <param name="whereClause">Clause used to filter results.</param>
		/// <param name="orderBy">Clause used to order results.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of total rows.</param>
		/// <returns>Returns a typed collection of ExpenseRecord objects.</returns>
		public static TList<ExpenseRecord> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
            SecurityContext.IsAuthorized("GetPaged");
			
			TList<ExpenseRecord> returnValue = null;		
			totalCount = -1;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(ExpenseRecordBase.noTranByDefault);
				
				// whereClause and orderBy are handed to the provider as given; they are SQL
				// fragments and must be written in the provider's SQL syntax without the WHERE or
				// ORDER BY keywords.
				returnValue = new TList<ExpenseRecord>(DataRepository.Provider.ExpenseRecordProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount));	
			}

			catch(Exception exp)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();	

				if(DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			return returnValue;						
		}	
		
		
		/// <summary>
		/// 	Gets the total number of ExpenseRecord rows matching the given where clause.
		/// </summary>
		/// <param name="whereClause">Clause used to filter results.</param>
		/// <param name="totalCount">Number of total rows.</param>
		/// <returns>Returns the total number of rows.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The page itself is discarded; the call is made only for its totalCount. The count is
			// also passed back through the out parameter and returned, so both hold the same
			// value.
			GetPaged(whereClause, null, 0, ExpenseRecordBase.defaultMaxRecords, out totalCount);
			return totalCount;
		}

		#endregion
		
		#region Find
		
		/// <summary> 
		/// 	Defines the method for finding ExpenseRecord objects
		/// </summary>
		/// <remarks>
		/// This method allows for the free form querying of the database to retrieve a set of data. 
		/// The format of the query is the same as the SQL syntax. Simply exclude the WHERE keyword.
		/// </remarks>
		/// <param name="whereClause">
		/// A <see cref="System.String"/> that represents the parameter to find all the matching data.<br/>
		/// Example: <c>string myWhereClause = "Id = 100";</c>
		/// </param>
		/// <returns>
		/// A <see cref="PoultryFarmManager.Entities.TList"/> that contains all the <see cref="PoultryFarmManager.Entities.ExpenseRecord"/>.
		/// </returns>
		public static TList<ExpenseRecord> Find(string whereClause)
		{
			int count = -1;
			return Find(whereClause, 0, ExpenseRecordBase.defaultMaxRecords, out count);
		}
		
		/// <summary> 
		/// 	Defines the method for finding ExpenseRecord objects
		/// </summary>
		/// <remarks>
		/// This method allows for the free form querying of the database to retrieve a set of data. 
		/// The format of the query is the same as the SQL syntax. Simply exclude the WHERE keyword.
		/// </remarks>
		/// <param name="whereClause">
		/// A <see cref="System.String"/> that represents the parameter to find all the matching data.<br/>
		/// Example: <c>string myWhereClause = "Id = 100";</c>
		/// </param>
		/// <param name="start">The first record to include.</param>
		/// <param name="pageLength">The number of records to return.</param>
		/// <param name="totalCount">The total number of records found.</param>
		/// <returns>
		/// A <see cref="PoultryFarmManager.Entities.TList"/> that contains all the <see cref="PoultryFarmManager.Entities.ExpenseRecord"/>.
		/// </returns>
		public static TList<ExpenseRecord> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
            SecurityContext.IsAuthorized("Find");
			
			TList<ExpenseRecord> returnValue = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(ExpenseRecordBase.noTranByDefault);

				// whereClause is a free SQL fragment without the WHERE keyword, for example "Id =
				// 100", passed on to the provider.
				returnValue = new TList<ExpenseRecord>(DataRepository.Provider.ExpenseRecordProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount));
			}

			catch(Exception exp)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();	

				if(DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw; //recommended pattern to maintain stack trace
			}
			
			return returnValue;
		}

		/// <summary> 
		/// 	Defines the method for finding ExpenseRecord objects
		/// </summary>
		/// <param name="parameters">SqlFilterParameterCollection - A collection of SqlFilterParameter.</param>
		/// <returns>A collection of ExpenseRecord objects.</returns>
		public static TList<ExpenseRecord> Find(SqlFilterParameterCollection parameters)
		{
			return Find(parameters, null);
		}
		
		/// <summary> 
		/// 	Defines the method for finding ExpenseRecord objects
		/// </summary>
		/// <param name="parameters">SqlFilterParameterCollection - A collection of SqlFilterParameter.</param>
		/// <param name="orderBy">Clause used to order results.</param>
		/// <returns>A collection of ExpenseRecord objects.</returns>
		public static TList<ExpenseRecord> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
			// Unlike the other convenience overloads, this count starts at 0, but it is
			// overwritten to -1 before the query anyway.
			int count = 0;
			return Find(parameters, orderBy, 0, ExpenseRecordBase.defaultMaxRecords, out count);
		}
		
		/// <summary> 
		/// 	Find method for finding ExpenseRecord objects
		/// </summary>
		/// <param name="parameters">SqlFilterParameterCollection - A collection of SqlFilterParameter.</param>
		/// <param name="orderBy">Clause used to order results.</param>
		/// <param name="start">The first record to include.</param>
		/// <param name="pageLength">The number of records to return.</param>
		/// <param name="count">The total number of records found.</param>
		/// <returns>A collection of ExpenseRecord objects.</returns>
		public static TList<ExpenseRecord> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
            SecurityContext.IsAuthorized("Find");
			
			TList<ExpenseRecord> returnValue = null;
			TransactionManager transactionManager = null;
			count = -1;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(ExpenseRecordBase.noTranByDefault);
				
				// The filter collection and orderBy go to the provider together; a null orderBy
				// leaves ordering to the provider.
				returnValue = new TList<ExpenseRecord>(DataRepository.Provider.ExpenseRecordProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count));
			}

			catch(Exception exp)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();	

				if(DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw; //recommended pattern to maintain stack trace
			}
			
			return returnValue;
		}
		#endregion
		#region Insert methods

		/// <summary>
		///		Inserts a PoultryFarmManager.ComponentLayer.ExpenseRecordBase object into the database.
		/// </summary>
		/// <returns>
		///		Returns either True or False depending on success of operation.
		/// </returns>
		/// <remarks>
		///		Inserts a row in the 'ExpenseRecord' table.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Insert)]		
		public bool Insert()
		{
            SecurityContext.IsAuthorized("Insert");

			// Validation runs before any transaction is opened, so an invalid entity throws
			// EntityNotValidException without touching the database, and that exception is not
			// routed through the layer policy.
			if( !this.IsValid )
			{
	            throw new EntityNotValidException(this, "Insert", base.Error);
			}

			TransactionManager transactionManager = null;
			bool success = false;

			try
			{
				// A transaction is committed here only if this method started it. When the caller
				// already holds one in ConnectionScope, the commit is left to the caller so that
				// several operations can share one unit of work.
				bool mustCommit = ConnectionScope.Current.HasTransaction ? false : true;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				
				success = dataProvider.ExpenseRecordProvider.Insert(transactionManager, this);

				// Committing only when mustCommit is set means an insert inside a caller's
				// transaction stays uncommitted until the caller commits; a rollback by the caller
				// also undoes this row.
				if(mustCommit && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}

			catch(Exception exp)
			{
				// Any failure rolls back the open transaction, including one opened by a caller,
				// so a failed insert also discards the caller's earlier work in the same scope.
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();	

				// HandleException applies the layer policy; the exception is rethrown only when
				// the policy asks for it. Otherwise the method returns the default success value
				// of false.
				if(DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw; //recommended pattern to maintain stack trace
			}
									
			return success;
		}
		#endregion
		#region InsertCollection methods
		
		/// <summary>
		/// 	Inserts a list of <c>ExpenseRecord</c> objects.
		/// </summary>
		/// <param name="entityCollection"> The list to insert.</param>
		/// <returns>The inserted collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]		
		public static TList<ExpenseRecord> Insert(TList<ExpenseRecord> entityCollection)
		{
            SecurityContext.IsAuthorized("Insert");

			// The whole collection must be valid; one invalid entity rejects the batch, and the
			// errors from every entity are gathered into the exception.
			if( !entityCollection.IsValid )
			{
				string[] errors = DomainUtil.GetErrorsFromList<ExpenseRecord>(entityCollection);
				
				throw new EntityNotValidException(entityCollection, "Insert", errors);
				
			}

			TransactionManager transactionManager = null;
			
			try
			{
				bool mustCommit = ConnectionScope.Current.HasTransaction ? false : true;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				
				// The provider receives a new TList built from the input, while the method returns
				// the input list itself; keys or state the provider sets on the entities show
				// through only where the new list shares the same entity objects.
				dataProvider.ExpenseRecordProvider.Insert(transactionManager, new TList<PoultryFarmManager.Entities.ExpenseRecord>(entityCollection));

				if(mustCommit && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}

			catch(Exception exp)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();	

				if(DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw; //recommended pattern to maintain stack trace
			}
			
			// The input collection is returned even when the layer policy swallowed an exception,
			// so a returned list does not prove the rows were written.
			return entityCollection;
		}
		#endregion
		#region Update methods
	
		/// <summary>	
		///		Updates an existing row in the 'ExpenseRecord' table.
		/// </summary>
		/// <returns>Returns true on success or false on failure.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public bool Update()
		{
            SecurityContext.IsAuthorized("Update");
			
			if( !this.IsValid )
			{
	            throw new EntityNotValidException(this, "Update", base.Error);
			}

			TransactionManager transactionManager = null;
			bool success = false;
			
			try
			{
				bool mustCommit = ConnectionScope.Current.HasTransaction ? false : true;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;

				// Update runs in the caller's transaction if one exists, and commits on its own
				// otherwise, as Insert does.
				success = dataProvider.ExpenseRecordProvider.Update(transactionManager, this);
				
				if(mustCommit && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}

			catch(Exception exp)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();	

				if(DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw; //recommended pattern to maintain stack trace
			}
			
			return success;
		}
		
		#endregion
		#region UpdateCollection methods
		
		/// <summary>
		///	Updates a list of ExpenseRecord objects.
		/// </summary>
		/// <param name="entityCollection"> The list to update.</param>
		/// <returns>The updated collection.</returns>		
		[DataObjectMethod(DataObjectMethodType.Update)]
		public static TList<ExpenseRecord> Update(TList<ExpenseRecord> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");

			if( !entityCollection.IsValid )
			{
				string[] errors = DomainUtil.GetErrorsFromList<ExpenseRecord>(entityCollection);
				
				throw new EntityNotValidException(entityCollection, "Update", errors);
				
			}

			TransactionManager transactionManager = null;
			try
			{
				bool mustCommit = ConnectionScope.Current.HasTransaction ? false : true;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;

				dataProvider.ExpenseRecordProvider.Update(transactionManager, new TList<PoultryFarmManager.Entities.ExpenseRecord>(entityCollection));

				if(mustCommit && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}

			catch(Exception exp)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();	

				if(DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			// As with the batch insert, the returned list is the input, whether or not the update
			// succeeded.
			return entityCollection;
		}
		
		#endregion

		#region Save methods
	
		/// <summary>	
		///		Saves the current entity to the datasource.
		///		Inserts if not found else Updates underlying tables in the database.
		/// </summary>
		/// <remarks>
		///		Saves this entity to the datasource using the current property values.
		///		Internally this calls the DataProvider.Save(TransactionManager, ExpenseRecord) method.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public void Save()		
		{
            // Save lets the provider choose between insert and update for this entity.
            SecurityContext.IsAuthorized("Save");
			
			if (!this.IsValid)
			{
	            throw new EntityNotValidException(this, "Save", base.Error);
			}

			TransactionManager transactionManager = null;
			
			try
			{
				bool mustCommit = ConnectionScope.Current.HasTransaction ? false : true;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
								
				// Save returns nothing, so a failure swallowed by the layer policy is invisible to
				// the caller.
				dataProvider.ExpenseRecordProvider.Save(transactionManager, this);
				
				if(mustCommit && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}

			catch(Exception exp)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();	

				if(DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
		}
		
		/// <summary>
		/// 	Saves and updates the list of <c>ExpenseRecord</c> objects to the datasource.
		/// </summary>
		/// <param name="entityCollection"> The list to save.</param>
		/// <returns>The saved collection.</returns>	
		[DataObjectMethod(DataObjectMethodType.Update)]
		public static TList<ExpenseRecord> Save(TList<ExpenseRecord> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			
			if( !entityCollection.IsValid )
			{
				string[] errors = DomainUtil.GetErrorsFromList<ExpenseRecord>(entityCollection);
				
				throw new EntityNotValidException(entityCollection, "Save", errors);				
			}

			TransactionManager transactionManager = null;
			try
			{
				bool mustCommit = ConnectionScope.Current.HasTransaction ? false : true;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
								
				dataProvider.ExpenseRecordProvider.Save(transactionManager, new TList<PoultryFarmManager.Entities.ExpenseRecord>(entityCollection));
				
				if(mustCommit && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}

			catch(Exception exp)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();	

				if(DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			// The input collection is returned whatever the outcome.
			return entityCollection;
		}
		#endregion

		#region Delete Methods
	
		/// <summary>
		///  Deletes a row from the 'ExpenseRecord' table.
		/// </summary>
		/// <returns>Returns true on success or false on failure.</returns>
		/// <remarks>
		///		Deletes a row in the 'ExpenseRecord' table.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public bool Delete()
		{
            SecurityContext.IsAuthorized("Delete");
			
			// Even a delete requires the entity to pass validation, so a row whose in-memory
			// values are invalid cannot be deleted through this overload; Delete(long id) has no
			// such check.
			if (!this.IsValid)
			{
	            throw new EntityNotValidException(this, "Delete", base.Error);
			}

			TransactionManager transactionManager = null;
			bool success = false;

			try
			{
				bool mustCommit = ConnectionScope.Current.HasTransaction ? false : true;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;

				// Success is the provider's result; false is also returned when the layer policy
				// swallows an exception.
				success = dataProvider.ExpenseRecordProvider.Delete(transactionManager, this);
				
				if(mustCommit && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();					
			}

			catch(Exception exp)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();	

				if(DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
										
			return success;
		}
		
		
		/// <summary>
		/// <para>Deletes a list of <see cref="PoultryFarmManager.ComponentLayer.ExpenseRecordBase"/> objects.</para>
		/// </summary>
		/// <param name="entityCollection"> The list to delete.</param>
		/// <returns>The deleted collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public static TList<ExpenseRecord> Delete(TList<ExpenseRecord> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");

			// One invalid entity blocks deletion of the whole batch.
			if( !entityCollection.IsValid )
			{
				string[] errors = DomainUtil.GetErrorsFromList<ExpenseRecord>(entityCollection);
				
				throw new EntityNotValidException(entityCollection, "Delete", errors);				
			}

			TransactionManager transactionManager = null;
			try
			{
				bool mustCommit = ConnectionScope.Current.HasTransaction ? false : true;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				
				dataProvider.ExpenseRecordProvider.Delete(transactionManager, new TList<PoultryFarmManager.Entities.ExpenseRecord>(entityCollection));

				if(mustCommit && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}

			catch(Exception exp)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();	

				if(DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			// The input collection is returned even though its rows were deleted.
			return entityCollection;
		}
		

		/// <summary>
		/// <para>Deletes a row in the 'ExpenseRecord' table. </para>
		/// </summary>
		/// <returns>Returns true on success or false on failure.</returns>
		/// <remarks> 
		/// This method wrapper is generated based off of the following index or primary key on the table:
		/// <para><b>Index_ExpenseRecord_EXPENSE_RECORD_ID</b></para>
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Delete)]		
		public bool Delete(long id)
		{
			SecurityContext.IsAuthorized("Delete");

			bool success = false;
			TransactionManager transactionManager = null;
			
			try
			{
				bool mustCommit = ConnectionScope.Current.HasTransaction ? false : true;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;

				// Deletion by key skips entity validation, since no entity is loaded.
				success = dataProvider.ExpenseRecordProvider.Delete(transactionManager, id);
				
				if(mustCommit && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}

			catch(Exception exp)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();	

				if(DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
					
			return success;
		}

		#endregion

		#region DeepLoad Methods
		
		#region DeepLoadById
		
		/// <summary>
		/// Deep Loads the <see cref="ExpenseRecord"/> object.
		/// </summary>
		/// <param name="id">Primary Key.</param>
		/// <param name="deep">true to deep load, false to not deep load</param>
		/// <param name="deepLoadType">Type of deep load.</param>
		/// <param name="childTypes">Type of property collections to ignore when deep loading.</param> 
		[DataObjectMethod(DataObjectMethodType.Select)]
		public static ExpenseRecord DeepLoadById(long id, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{  
            SecurityContext.IsAuthorized("DeepLoadById");
			
			bool hasTransaction = ConnectionScope.Current.HasTransaction;
			
			// The row is read through GetById first, which runs its own authorization check and
			// error policy; a null result skips the deep load and is returned as is.
			ExpenseRecord entity = ExpenseRecord.GetById(id);

			if (entity != null)
				ExpenseRecord.DeepLoad(entity, deep, deepLoadType, childTypes);

			return entity;
		}
		#endregion
		#region DeepLoad - single

		/// <summary>
		/// Deep Loads the <see cref="ExpenseRecord"/> object.
		/// </summary>
		/// <param name="entity">ExpenseRecord object.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public static void DeepLoad(ExpenseRecord entity)
		{
			// The default is a shallow load: deep is false, with all child types included and none
			// excluded.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="ExpenseRecord"/> object.
		/// </summary>
		/// <param name="entity">ExpenseRecord object.</param>
		/// <param name="deep">true to deep load, false to not deep load</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public static void DeepLoad(ExpenseRecord entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="ExpenseRecord"/> object.
		/// </summary>
		/// <param name="entity">ExpenseRecord object.</param>
		/// <param name="deep">true to deep load, false to not deep load</param>
		/// <param name="deepLoadType">Type of deep load.</param>
		/// <param name="childTypes">Type of property collections to ignore when deep loading.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public static void DeepLoad(ExpenseRecord entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
            SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;
			
			try
			{
				// Deep loads, like reads, open no transaction of their own and never commit.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(ExpenseRecordBase.noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				// The entity passed in is filled in place; nothing is returned.
				dataProvider.ExpenseRecordProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}

			catch(Exception exp)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();	

				if(DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
		}

		#endregion
		#region DeepLoad - collections

		/// <summary>
		/// Deep Loads the collection of <see cref="ExpenseRecord"/> objects.
		/// </summary>
		/// <param name="entityCollection">ExpenseRecord collection.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public static void DeepLoad(TList<ExpenseRecord> entityCollection)
		{
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the collection of <see cref="ExpenseRecord"/> objects.
		/// </summary>
		/// <param name="entityCollection">ExpenseRecord collection.</param>
		/// <param name="deep">true to deep load, false to not deep load</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public static void DeepLoad(TList<ExpenseRecord> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
				
		/// <summary>
		/// Deep Loads the collection of <see cref="ExpenseRecord"/> objects.
		/// </summary>
		/// <param name="entityCollection">ExpenseRecord collection.</param>
		/// <param name="deep">true to deep load, false to not deep load</param>
		/// <param name="deepLoadType">Type of deep load.</param>
		/// <param name="childTypes">Type of property collections to ignore when deep loading.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public static void DeepLoad(TList<ExpenseRecord> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
            SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(ExpenseRecordBase.noTranByDefault);
				NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				// The provider fills the entities of a new TList built from the input; the caller
				// sees the loaded data through the entity objects they share.
				dataProvider.ExpenseRecordProvider.DeepLoad(transactionManager, new TList<PoultryFarmManager.Entities.ExpenseRecord>(entityCollection), deep, deepLoadType, childTypes);
			}

			catch(Exception exp)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();	

				if(DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
		}	
		#endregion
		
		#region DeepSave Methods
		
		/// <summary>
		/// Deep Saves the <see cref="ExpenseRecord"/> object.
		/// </summary>
		/// <param name="entity">ExpenseRecord object.</param>
		/// <returns>A boolean indicating success or failure.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public static bool DeepSave(ExpenseRecord entity)
		{
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Saves the <see cref="ExpenseRecord"/> object.
		/// </summary>
		/// <param name="entity">ExpenseRecord object.</param>
		/// <param name="deepSaveType">Type of deep save.</param>
		/// <param name="childTypes">Type of property collections to ignore when deep saving.</param>
		/// <returns>A boolean indicating success or failure.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public static bool DeepSave(ExpenseRecord entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
            SecurityContext.IsAuthorized("DeepSave");
			
			// Unlike the other validation checks, this exception carries no error list.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "DeepSave");
			}

			bool success = false;

			TransactionManager transactionManager = null;
			
			try
			{
				bool mustCommit = ConnectionScope.Current.HasTransaction ? false : true;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
								
				// The entity and its related objects are saved in one transaction, so a failure in
				// a child rolls back the parent as well when this method owns the transaction.
				success = DataRepository.Provider.ExpenseRecordProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				
				if(mustCommit && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}

			catch(Exception exp)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();	
				
				if(DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			return success;
		}
	
		/// <summary>
		/// Deep Saves the collection of <see cref="ExpenseRecord"/> objects.
		/// </summary>
		/// <param name="entityCollection">ExpenseRecord collection.</param>
		/// <returns>A boolean indicating success or failure.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public static bool DeepSave(TList<ExpenseRecord> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Saves the collection of <see cref="ExpenseRecord"/> objects.
		/// </summary>
		/// <param name="entityCollection">ExpenseRecord collection.</param>
		/// <param name="deepSaveType">Type of deep save.</param>
		/// <param name="childTypes">Type of property collections to ignore when deep saving.</param>
		/// <returns>A boolean indicating success or failure.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public static bool DeepSave(TList<ExpenseRecord> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
            SecurityContext.IsAuthorized("DeepSave");
			
			// The batch is rejected as a whole if any entity is invalid, again without an error
			// list.
			if( !entityCollection.IsValid )
			{
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}

			bool success = false;

			TransactionManager transactionManager = null;
			
			try
			{
				bool mustCommit = ConnectionScope.Current.HasTransaction ? false : true;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
			
				// All entities and their children are saved in a single transaction; success is
				// the provider's single result for the whole batch.
				success = DataRepository.Provider.ExpenseRecordProvider.DeepSave(transactionManager, new TList<PoultryFarmManager.Entities.ExpenseRecord>(entityCollection), deepSaveType, childTypes);
				
				if(mustCommit && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}

			catch(Exception exp)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if(DomainUtil.HandleException(exp, layerExceptionPolicy))
					throw;
			}
			
			return success;
		}
		#endregion

		#endregion

		#endregion
		#region Exception Polices
		
		/// <summary>
		/// Name of the Exception Handling Application Block policy applied to every exception
		/// caught in this class; it must exist in configuration.
		/// </summary>
		private static readonly string layerExceptionPolicy = "DomainModelExceptionPolicy";
		
		#endregion
		
		#region Public Runtime Configurable Properties
		
		/// <summary>
		/// Read operations pass this to ValidateOrCreateTransaction; with false they run without
		/// creating a transaction.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		/// <summary>
		/// Row cap for every overload that takes no paging arguments.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;
		
		#endregion	
	}
}
