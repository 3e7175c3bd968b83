#region Using Directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;

using Microsoft.Practices.EnterpriseLibrary.Security;

using PoultryFarmManager.Entities;
using PoultryFarmManager.Data;
using PoultryFarmManager.Data.Bases;
#endregion

namespace PoultryFarmManager.ComponentLayer
{
	///<summary>
	/// An component type implementation of the 'ExpenseCategory' table.
	///</summary>
	[Serializable]
	[DataObject, CLSCompliant(true)]
	public class ExpenseCategoryBase : PoultryFarmManager.Entities.ExpenseCategory, IComponentEntity
	{
	
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="ExpenseCategoryBase"></see> class.
		/// </summary>
		public ExpenseCategoryBase() {}
		
		/// <summary>
		/// Creates a new <see cref="ExpenseCategory"></see> instance with the given name.
		/// </summary>
		public static ExpenseCategory CreateExpenseCategory(System.String name)
		{
			// The factory sets only Name, so Id keeps its default until the row is stored.
			ExpenseCategory newExpenseCategory = new ExpenseCategory();
			newExpenseCategory.Name = name;
			return newExpenseCategory;
		}
	
		#endregion Constructors

		#region Public Properties
		
		#region Id
		/// <summary>
        /// Gets or sets the value for Id
        /// </summary>
		[
		DataObjectField(true, true, false)]
		[System.ComponentModel.Bindable(true)]
		public override System.Int64 Id
		{
			get
			{
				return base.Id;
			}
			
			set
			{
				// Assigning an equal value returns early, so the base setter and anything it
				// triggers run only on a real change.
				if (base.Id == value)
					return;

				base.Id = value;			
			}
		}
		#endregion Id

		#region Name
		/// <summary>
        /// Gets or sets the value for Name
        /// </summary>
		[
		System.ComponentModel.Bindable(true),
		DataObjectField(false, false, false, 150)] 
		public override System.String Name
		{
			get
			{
				return base.Name;
			}
			set
			{
				// String equality here is ordinal and case-sensitive. A change of letter case
				// alone still reaches the base setter.
				if (base.Name == value)
					return;
				
				base.Name = value;
				
			}
		}
		#endregion Name

		/// <summary>
		/// SecurityContext.
		/// </summary>
		public new static SecurityContext<ExpenseCategory> SecurityContext
		{
			get { return securityContext; }
		}
		#endregion
		
		#region Static Methods
			
		#region GetById
		///<summary>
		/// Returns an item from the <see cref="PoultryFarmManager.Data.IExpenseCategoryProvider"/> based on its primary key.
		///</summary>
		///<param name="id"></param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public static ExpenseCategory GetById(System.Int64 id)
		{
			// Paging is passed to the provider as start 0 and a page length of defaultMaxRecords
			// (10000). The count is read into a local and discarded.
			int count = -1;
			return GetById(id, 0, defaultMaxRecords, out count);
		}
			
		///<summary>
		/// Returns an item from the <see cref="PoultryFarmManager.Data.IExpenseCategoryProvider"/> based on its primary key.
		///</summary>
		///<param name="id"></param>
		///<param name="start">start</param>
		///<param name="pageLength">pageLength</param>
		///<param name="totalCount">totalCount</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public static ExpenseCategory GetById(System.Int64 id, int start, int pageLength, out int totalCount)
		{
			// Authorization is checked before any connection work, so a denied caller never
			// touches the database. Each method checks under its own operation name, such as
			// "GetById" or "Find".
			SecurityContext.IsAuthorized("GetById");
			// Starts at -1 so that a swallowed failure leaves a value no successful count can
			// have.
			totalCount = -1;
			ExpenseCategory entity = null;
			TransactionManager transactionManager = null;
				
			try
			{
				// Reads pass noTranByDefault (false), so a read joins an existing transaction but
				// does not start its own. Without a transaction there is no commit step.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				entity = dataRepository.ExpenseCategoryProvider.GetById(transactionManager, id, start, pageLength, out totalCount) as ExpenseCategory;
			}	
			catch(Exception ex)
			{
				// The IsOpen check matters because reads may run with no transaction at all.
				// Rollback is attempted only when one is present and still open.
				if ( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				
				// When the policy swallows the exception, entity stays null and is returned as if
				// no row matched the key.
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
			}
			
			return entity;
		}
		#endregion
		
		#region GetAll
		/// <summary>
		/// Gets all rows from the data store.
		/// </summary>
		public static PoultryFarmManager.Entities.TList<ExpenseCategory> GetAll()
		{
			int count = -1;
			return GetAll(0, defaultMaxRecords, out count);
		}
		/// <summary>
		/// Gets all rows from the data store.
		/// </summary>
		public static PoultryFarmManager.Entities.TList<ExpenseCategory> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			
			TList<ExpenseCategory> entityList = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				// The provider result is copied into a new TList, so changes to the returned list
				// do not affect the provider's own collection.
				entityList = new TList<ExpenseCategory>(dataRepository.ExpenseCategoryProvider.GetAll(transactionManager, start, pageLength, out totalCount));
			}
			catch(Exception ex)
			{
				if ( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
			}
			
			return entityList;
		}
		#endregion
		
		#region GetPaged
		/// <summary>
		/// Gets a page of rows from the data store.
		/// </summary>
		/// <param name="totalCount">Out parameter for the total record count.</param>
		/// <returns>Returns a typed collection of ExpenseCategory objects.</returns>
		public static PoultryFarmManager.Entities.TList<ExpenseCategory> GetPaged(out int totalCount)
		{
		    // The null as string cast selects the string WHERE-clause overload. A null filter and
		    // order leave the page unfiltered and unsorted by this layer.
		    return GetPaged(null as string, null, 0, defaultMaxRecords, out totalCount);
		}
		
		/// <summary>
		/// Gets a page of rows from the data store.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Out parameter for the total record count.</param>
		/// <returns>Returns a typed collection of ExpenseCategory objects.</returns>
		public static PoultryFarmManager.Entities.TList<ExpenseCategory> GetPaged(int start, int pageLength, out int totalCount)
		{
 			return GetPaged(null as string, null, start, pageLength, out totalCount);
		}
 		
 		
		/// <summary>
		/// Gets a page of rows from the data store.
		/// </summary>
		/// <param name="whereClause">The WHERE clause of the SQL statement to execute.</param>
		/// <param name="orderBy">The ORDER BY clause of the SQL statement to execute.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Out parameter for the total record count.</param>
		/// <returns>Returns a typed collection of ExpenseCategory objects.</returns>
		public static PoultryFarmManager.Entities.TList<ExpenseCategory> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			
			TList<ExpenseCategory> entityList = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				// whereClause and orderBy are handed to the provider as caller-supplied text and
				// are not checked in this layer.
				entityList = new TList<ExpenseCategory>(dataRepository.ExpenseCategoryProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount));
			}	
			catch(Exception ex)
			{
				if ( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
			}
			
			return entityList;
		}
		
		
		/// <summary>
		/// Gets a page of entities from the data source with using the supplied <c>WHERE</c> clause. 
		/// </summary>
		/// <param name="whereClause">The WHERE clause of the SQL statement to execute.</param>
		/// <param name="totalCount">The total number of rows that that match the query.</param>
		/// <returns>Returns the TotalItems</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
  		    // The page is fetched only to fill totalCount. The rows in results are not used, and
  		    // at most defaultMaxRecords (10000) of them are read.
  		    PoultryFarmManager.Entities.TList<ExpenseCategory> results = GetPaged(whereClause, null, 0, ComponentLayer.ExpenseCategoryBase.defaultMaxRecords, out totalCount);
		    // totalCount keeps -1 when the exception policy swallows a failure.
		    return totalCount;
		}
		#endregion
				
		#region Find
        /// <summary>
        /// Returns a collection of <see cref="PoultryFarmManager.Entities.ExpenseCategory"/> objects.
        /// </summary>
        public static TList<ExpenseCategory> Find(string whereClause)
        {
			int totalCount = -1;
            // Only the first 10000 matches are returned. totalCount can exceed the number of
            // returned rows.
            return Find(whereClause, 0, defaultMaxRecords, out totalCount);
        }

        /// <summary>
        /// Returns a collection of <see cref="PoultryFarmManager.Entities.ExpenseCategory"/> objects.
        /// </summary>
		/// <param name="whereClause"></param>
		/// <param name="start">start</param>
		/// <param name="pageLength">pageLength</param>
		/// <param name="totalCount">totalCount</param>
		public static TList<ExpenseCategory> Find(string whereClause, int start, int pageLength, out int totalCount)
        {
			SecurityContext.IsAuthorized("Find");
			
			TList<ExpenseCategory> entityList = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				entityList = new TList<ExpenseCategory>(dataRepository.ExpenseCategoryProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount));
			}
			catch(Exception ex)
			{
				if ( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
			}
			
			return entityList;
        }
        #endregion
        
        #region Find by Parameters collection
		/// <summary>
		/// Returns a collection of entities from the data source based on a set of parameters.
		/// </summary>
		public static TList<ExpenseCategory> Find(SqlFilterParameterCollection parameters)
		{
			return Find(parameters, null);
		}
		
		/// <summary>
		/// Returns a collection of entities from the data source based on a set of parameters.
		/// </summary>
		public static TList<ExpenseCategory> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
			// This overload starts count at 0 rather than -1. The callee resets it to -1 in any
			// case.
			int count = 0;
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
		}


		/// <summary>
		/// Returns a collection of entities from the data source based on a set of parameters.
		/// </summary>
		/// <param name="parameters"></param>
		/// <param name="orderBy"></param>
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		/// <param name="count"></param>
		public static TList<ExpenseCategory> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			
			TransactionManager transactionManager = null;
			TList<ExpenseCategory> entityList = null;
			count = -1;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				entityList = new TList<ExpenseCategory>(dataRepository.ExpenseCategoryProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count));
			}
			catch(Exception ex)
			{
				if ( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
			}
			
			return entityList;
		}
		#endregion
		
		#region Insert
		/// <summary>
		/// Inserts this <see cref="ExpenseCategoryBase"/> instance into the data source.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public bool Insert()
		{
			SecurityContext.IsAuthorized("Insert");
			
			// Validation runs before any transaction is opened, so an invalid entity raises
			// EntityNotValidException and is never handed to the provider or to the exception
			// policy.
			if (!this.IsValid)
			{
				throw new EntityNotValidException(this, "Insert", this.Error);
			}
			
			TransactionManager transactionManager = null;
			bool _result = false;
			
			try
			{
				// HasTransaction is read before ValidateOrCreateTransaction, so it records whether
				// a caller's transaction was already open. When it was, this method neither
				// commits nor ends it and leaves that to the caller; when it was not, the
				// transaction opened here is committed here. Moving this read after the next line
				// would always report true, and nothing would be committed.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				_result = dataRepository.ExpenseCategoryProvider.Insert(transactionManager, this);
				// Commit happens only after the provider call returns, so a failed insert goes to
				// the catch block and is rolled back rather than committed in part.
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
				
			}
			catch(Exception ex)
			{
				// Rollback runs even when the transaction belongs to an outer caller, so a failure
				// here also undoes the outer caller's earlier work in the same transaction.
				if ( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback(); 
				
				// HandleException applies the "DomainModelExceptionPolicy" policy. When it returns
				// true the original exception is rethrown with its stack intact; when it returns
				// false the exception is swallowed and the method returns its default result.
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
			}
			
			// This stays false when the exception policy swallows an error, so callers cannot tell
			// a swallowed failure from an insert the provider reported as failed.
			return _result;
		}
		#endregion
		
		#region Insert
		/// <summary>
		/// Inserts a list of type <see cref="PoultryFarmManager.Entities.ExpenseCategory"/> instances into the data store.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public static TList<ExpenseCategory> Insert(TList<ExpenseCategory> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// A null entityCollection throws NullReferenceException here, before any transaction
			// exists.
			if (!entityCollection.IsValid)
			{
				// The error text joins the errors of the collection's entities through
				// GetErrorsFromList.
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<ExpenseCategory>(entityCollection));
			}
			
			TransactionManager transactionManager = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				// The provider receives a new TList built from entityCollection, while the caller
				// gets back the original list object.
				dataRepository.ExpenseCategoryProvider.Insert(transactionManager, new TList<PoultryFarmManager.Entities.ExpenseCategory>(entityCollection));
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if ( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
			}
			
			// The caller's list is returned whether the insert succeeded or the exception policy
			// swallowed a failure.
			return entityCollection;
		}
		
		#endregion
		
		#region Update

		/// <summary>
		/// Updates an existing <see cref="ExpenseCategoryBase"/> object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public bool Update()
		{
			SecurityContext.IsAuthorized("Update");
			
			if (!this.IsValid)
			{
				throw new EntityNotValidException(this, "Update", this.Error);
			}
			
			TransactionManager transactionManager = null;
			bool _result = false;
			
			try
			{
				// Same ownership rule as in Insert: commit only when no outer transaction existed
				// before this call.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				_result = dataRepository.ExpenseCategoryProvider.Update(transactionManager, this);
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if ( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
			}
			
			return _result;
		}

		/// <summary>
		/// Updates a list of <see cref="PoultryFarmManager.Entities.ExpenseCategory"/> instances to the data source.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public static TList<ExpenseCategory> Update(TList<ExpenseCategory> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<ExpenseCategory>(entityCollection));
			}
			
			TransactionManager transactionManager = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				dataRepository.ExpenseCategoryProvider.Update(transactionManager, new TList<PoultryFarmManager.Entities.ExpenseCategory>(entityCollection));
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if ( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
			}
			
			return entityCollection;
		}
		#endregion
		
		#region Save
		/// <summary>
		/// Saves this <see cref="ExpenseCategoryBase"/> instance in the data store.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public void Save()
		{
			SecurityContext.IsAuthorized("Save");
			
			if (!this.IsValid)
			{
				throw new EntityNotValidException(this, "Save", this.Error);
			}
			
			TransactionManager transactionManager = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				// Save takes the entity's state into account, so one call may insert, update or
				// delete it. The method returns nothing, so a swallowed failure is not visible to
				// the caller.
				dataRepository.ExpenseCategoryProvider.Save(transactionManager, this);
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if ( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
			}
		}
		#endregion
		
		#region Save
		/// <summary>
		/// Saves a list of type <see cref="PoultryFarmManager.Entities.ExpenseCategory"/> instances.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public static TList<ExpenseCategory> Save(TList<ExpenseCategory> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<ExpenseCategory>(entityCollection));
			}
			
			TransactionManager transactionManager = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				dataRepository.ExpenseCategoryProvider.Save(transactionManager, new TList<PoultryFarmManager.Entities.ExpenseCategory>(entityCollection));
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if ( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
			}
			
			return entityCollection;
		}
		#endregion
		
		#region Delete Methods

		/// <summary>
		/// Deletes an instance of the <see cref="ExpenseCategoryBase"/> class from the data store.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public bool Delete()
		{
			SecurityContext.IsAuthorized("Delete");
			// Deletion also requires the entity to pass validation, so an entity with invalid
			// field values cannot be deleted through this overload. Delete(id) skips that check.
			if (!this.IsValid)
			{
				throw new EntityNotValidException(this, "Delete", this.Error);
			}
			
			TransactionManager transactionManager = null;
			bool _result = false;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				_result = dataRepository.ExpenseCategoryProvider.Delete(transactionManager, this);
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if ( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
			}
			
			return _result;
		}
				
		/// <summary>
		///  Deletes a list of <see cref="PoultryFarmManager.Entities.ExpenseCategory"/> instances from the data store.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public static TList<ExpenseCategory> Delete(TList<ExpenseCategory> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<ExpenseCategory>(entityCollection));
			}
			
			TransactionManager transactionManager = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				dataRepository.ExpenseCategoryProvider.Delete(transactionManager, new TList<PoultryFarmManager.Entities.ExpenseCategory>(entityCollection));
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if ( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
			}
			
			return entityCollection;
		}
		
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="id">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public bool Delete(System.Int64 id)
		{
			SecurityContext.IsAuthorized("Delete");
			bool _result = false;
			TransactionManager transactionManager = null;
			
			try
			{
				// This overload needs only the key and runs no entity validation.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				_result = dataRepository.ExpenseCategoryProvider.Delete(transactionManager, id);
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if ( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
			}
			
			return _result;
		}
		
		#endregion

		#region DeepLoad Methods

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Deep Loaded excludes collections in the object graph that are of the same type as the root object.
		/// <para>
		/// For example, if you load Contact contact A (with ContactID 'A') which has a property Manager, 
		/// which is also of type Contact and has ContactID 'B', which in turn has an Manager of contact A, 
		///	the object graph will not be loaded because C is has already been found.
		///	</para>
		/// </remarks>
		///<param name="deep">Type <see cref="System.Boolean"/> - Whether to load the entire object graph.</param>
		/// <param name="entity">return.</param>
		/// <param name="deepLoadType">Type <see cref="PoultryFarmManager.Data.DeepLoadType"/> - The <see cref="DeepLoadType"/></param>
		/// <param name="childTypes"><see cref="PoultryFarmManager.Data.DeepLoadType.IncludeChildren"/> <see cref="System.Type"/> Array - Type array of the child properties to load.
		/// <para>
		/// <see cref="PoultryFarmManager.Data.DeepLoadType.ExcludeChildren"/> <see cref="System.Type"/> Array - Type array of the child properties to exclude from the load.
		/// </para>
		/// </param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public static ExpenseCategory DeepLoadById(System.Int64 id, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadById");
			// This value is not used. GetById and DeepLoad each manage their own transaction.
			bool hasTransaction = ConnectionScope.Current.HasTransaction;
			// The lookup and the deep load are two separate authorized calls, so the caller must
			// be allowed both "GetById" and "DeepLoadById", and also "DeepLoad".
			ExpenseCategory entity = ExpenseCategoryBase.GetById(id);
			// An id with no row returns null without a deep load.
			if ( entity != null )
				DeepLoad(entity, deep, deepLoadType, childTypes);
			return entity;
		}
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public static void DeepLoad(ExpenseCategory entity)
		{
			// Passing an empty type array with IncludeChildren and deep false leaves the choice of
			// children to the provider's defaults.
			ExpenseCategoryBase.DeepLoad(entity, false, DeepLoadType.IncludeChildren, new Type[]{});
		}
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object.
		/// </summary>
		/// <param name="deep">The deep.</param>
		/// <param name="entity">Load <see cref="ExpenseCategory"/> object by primary key. m</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public static void DeepLoad(ExpenseCategory entity, bool deep)
		{
			ExpenseCategoryBase.DeepLoad(entity, deep, DeepLoadType.IncludeChildren, new Type[]{});
		}

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Deep Loaded excludes collections in the object graph that are of the same type as the root object.
		/// <para>
		/// For example, if you load Contact contact A (with ContactID 'A') which has a property Manager, 
		/// which is also of type Contact and has ContactID 'B', which in turn has an Manager of contact A, 
		///	the object graph will not be loaded because C is has already been found.
		///	</para>
		/// </remarks>
		///<param name="deep">Type <see cref="System.Boolean"/> - Whether to load the entire object graph.</param>
		/// <param name="entity">return.</param>
		/// <param name="deepLoadType">Type <see cref="PoultryFarmManager.Data.DeepLoadType"/> - The <see cref="DeepLoadType"/></param>
		/// <param name="childTypes"><see cref="PoultryFarmManager.Data.DeepLoadType.IncludeChildren"/> <see cref="System.Type"/> Array - Type array of the child properties to load.
		/// <para>
		/// <see cref="PoultryFarmManager.Data.DeepLoadType.ExcludeChildren"/> <see cref="System.Type"/> Array - Type array of the child properties to exclude from the load.
		/// </para>
		/// </param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public static void DeepLoad(ExpenseCategory entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager transactionManager = null;
			
			try
			{
				// Deep loads only read, so like the other reads they do not create a transaction
				// of their own.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				dataRepository.ExpenseCategoryProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				if ( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
			}
			
			return;
		}
		
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public static void DeepLoad(TList<ExpenseCategory> entityCollection)
		{
			ExpenseCategoryBase.DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, new Type[]{});
		}
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object.
		/// </summary>
		/// <param name="deep">The deep.</param>
		/// <param name="entityCollection">Load <see cref="ExpenseCategory"/> object by primary key. m</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public static void DeepLoad(TList<ExpenseCategory> entityCollection, bool deep)
		{
			ExpenseCategoryBase.DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, new Type[]{});
		}

		/// <summary>
		/// Deep Loads the <c>ExpenseCategory</c> object.
		/// </summary>
		/// <param name="deep">Whether to load the entire object graph.</param>
		/// <param name="entityCollection">Load <see cref="ExpenseCategory"/> object by primary key. </param>
		/// <param name="deepLoadType">Type <see cref="PoultryFarmManager.Data.DeepLoadType"/> - The <see cref="DeepLoadType"/></param>
		/// <param name="childTypes"><see cref="PoultryFarmManager.Data.DeepLoadType.IncludeChildren"/> <see cref="System.Type"/> Array - Type array of the child properties to load.
		/// <para>
		/// <see cref="PoultryFarmManager.Data.DeepLoadType.ExcludeChildren"/> <see cref="System.Type"/> Array - Type array of the child properties to exclude from the load.
		/// </para>
		/// </param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public static void DeepLoad(TList<ExpenseCategory> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				// The provider loads into copies of the list, but the entities are the same
				// objects, so loaded children appear on the caller's entities.
				dataRepository.ExpenseCategoryProvider.DeepLoad(transactionManager, new TList<PoultryFarmManager.Entities.ExpenseCategory>(entityCollection), deep, deepLoadType, childTypes);
			}	
			catch(Exception ex)
			{
				if ( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
			}
			
			return;
		}		
		#endregion
		
		#region DeepSave Methods
		
		/// <summary>
		/// Deep Save the entire object graph of the PoultryFarmManager.Entities.ExpenseCategory object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// All child property collections type of <c>IList</c> that implements the <see cref="IEntity"/> interface will be saved.
		/// <para>
		/// Uses a SQL Transaction to rollback all saves if any one fails.
		/// </para>
		/// </remarks>
		/// <param name="entity">PoultryFarmManager.Entities.ExpenseCategory instance</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public static bool DeepSave(ExpenseCategory entity)
		{
			return DeepSave(entity, DeepSaveType.IncludeChildren, new Type[]{});
		}

		/// <summary>
		/// Deep Save the entire object graph of the PoultryFarmManager.Entities.ExpenseCategory object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// All child property collections type of <c>IList</c> that implements the <see cref="IEntity"/> interface will be saved.
		/// <para>
		/// Uses a SQL Transaction to rollback all saves if any one fails.
		/// </para>
		/// </remarks>
		/// <param name="entity">PoultryFarmManager.Entities.ExpenseCategory instance</param>
		/// <param name="deepSaveType">Type <see cref="PoultryFarmManager.Data.DeepLoadType"/> - The <see cref="DeepSaveType"/></param>
		/// <param name="childTypes">Type <see cref="System.Type"/> Array - Type array of the child properties to save, 
		/// based on the <see cref="DeepSaveType"/>.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public static bool DeepSave(ExpenseCategory entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// This check runs before the authorization outcome has any use for the entity. A null
			// entity throws NullReferenceException.
			if (!entity.IsValid)
			{
				// Unlike Insert and Save, no error text is passed, so the exception does not carry
				// the validation messages.
				throw new EntityNotValidException(entity, "DeepSave"); 
			}
			
			bool _result = false;
			TransactionManager transactionManager = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				// The whole graph is saved in one transaction, and when this method owns it a
				// single commit follows. A failure in any child rolls back everything saved by
				// this call.
				_result =  dataRepository.ExpenseCategoryProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if ( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
			}
			
			return _result;
		}	
		#endregion
		
		#region DeepSave TList<ExpenseCategory>
		/// <summary>
		/// Deep Saves the entire object graph of each PoultryFarmManager.Entities.ExpenseCategory object in the collection with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// All child property collections type of <c>IList</c> that implements the <see cref="IEntity"/> interface will be saved.
		/// <para>
		/// Uses a SQL Transaction to rollback all saves if any one fails.
		/// </para>
		/// </remarks>
		/// <param name="entityCollection">PoultryFarmManager.Entities.ExpenseCategory collection</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public static bool DeepSave(TList<ExpenseCategory> entityCollection)
		{
			return ExpenseCategoryBase.DeepSave(entityCollection, DeepSaveType.IncludeChildren, new Type[]{});
		}
		
		/// <summary>
		/// Deep Saves the entire object graph of each PoultryFarmManager.Entities.ExpenseCategory object in the collection with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// All child property collections type of <c>IList</c> that implements the <see cref="IEntity"/> interface will be saved.
		/// <para>
		/// Uses a SQL Transaction to rollback all saves if any one fails.
		/// </para>
		/// </remarks>
		/// <param name="entityCollection">PoultryFarmManager.Entities.ExpenseCategory collection</param>
		/// <param name="deepSaveType">Type <see cref="PoultryFarmManager.Data.DeepLoadType"/> - The <see cref="DeepSaveType"/></param>
		/// <param name="childTypes">Type <see cref="System.Type"/> Array - Type array of the child properties to save, 
		/// based on the <see cref="DeepSaveType"/>.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public static bool DeepSave(TList<ExpenseCategory> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			
			bool _result = false;
			TransactionManager transactionManager = null;

			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				// The result is the provider's single boolean for the whole collection.
				_result = dataRepository.ExpenseCategoryProvider.DeepSave(transactionManager, new TList<PoultryFarmManager.Entities.ExpenseCategory>(entityCollection), deepSaveType, childTypes);
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if ( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
			}
					
			return _result;
		}
		#endregion DeepSave 
		
		#endregion
		
		#region Private members	
		
		// security context for this type
		/// <summary>security context</summary>
		private static SecurityContext<ExpenseCategory> securityContext = new SecurityContext<ExpenseCategory>();
 
		/// <summary>if an exception occurs and it's policy is 'ExceptionShielding' it will be wrapped in this layer exception type</summary>	
		private static readonly string layerExceptionPolicy = "DomainModelExceptionPolicy";	 
		/// <summary>If you want a transaction created by default</summary>
		private static readonly bool noTranByDefault = false;
		/// <summary>Default maximum records for select method of type int</summary>
		private static readonly int defaultMaxRecords = 10000;		

		#endregion
	}	
}
