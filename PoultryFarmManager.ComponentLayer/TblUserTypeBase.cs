using System;
using System.Data;
using System.Data.SqlTypes;
using System.ComponentModel;
using PoultryFarmManager.Data;
using PoultryFarmManager.Entities;

namespace PoultryFarmManager.ComponentLayer
{
	/// <summary>
	/// This class represent an object in PoultryFarmManager.ComponentLayer layer. Its purpose is to manage the data in the corresponding entity.
	/// </summary>
	[Serializable, CLSCompliant(true), DataObject]
	public class TblUserTypeBase : PoultryFarmManager.Entities.TblUserType, IComponentEntity
	{
		#region Constructors
		///<summary>
		/// Creates a new <see cref="TblUserTypeBase"/> instance.
		///</summary>
		public TblUserTypeBase():base(){}
		#endregion Constructors
		#region Create

		/// <summary>
		/// Builds a detached entity from the given values without touching the database. Call
		/// Insert or Save to persist it.
		/// </summary>
		public static TblUserType CreateTblUserType(Int32 id, System.String name)
		{
			TblUserType newTblUserType = new TblUserType();

			newTblUserType.Id = id;

			newTblUserType.Name = name;
			
			return newTblUserType;
		}

		#endregion Create
		#region Properties

		/// <summary>
		/// The attribute marks Id as the primary key, not identity, and not nullable.
		/// </summary>
		[DataObjectField(true, false, false), System.ComponentModel.Bindable(true)]
		public override int Id
		{
			get
			{
				return base.Id;
			}
			set
			{
				// Assigning the same value returns early so the base setter, and any change
				// tracking it does, is not triggered by no-op writes.
				if (base.Id == value)
					return;
				
				base.Id = value;
			}
		}

		/// <summary>
		/// The attribute declares Name as not a key, not identity, not nullable, with length 15.
		/// </summary>
		[DataObjectField(false, false, false, 15), System.ComponentModel.Bindable(true)]
		public override System.String Name
		{
			get
			{
				return base.Name;
			}
			set
			{
				// Strings are compared by value, so reassigning an equal name does not mark the
				// entity as changed.
				if (base.Name == value)
					return;
				
					base.Name = value;
			}
		}

		#endregion Properties
		#region Methods
		
		/// <summary>
		/// Current SecurityContext which provides user running context.
		/// </summary>
		public static SecurityContext<TblUserType> SecurityContext
		{
			get { return securityContext; }
		}

		#region GetById

		///<summary>
		/// Returns a TblUserType object from the database given the ID constructor arguments.
		///</summary>
		/// <param name="id">The id.</param>
		/// <remarks>Selects a unique row from TblUserType. This method wraps the GetById method.</remarks>
		/// <returns>Returns a TblUserType object.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public static TblUserType GetById(System.Int32 id)
		{
			int count = -1;
			// Reads at most defaultMaxRecords rows from offset 0. The count is discarded because a
			// lookup by key yields one row or none.
			return GetById(id, 0, defaultMaxRecords, out count);
		}
		
		///<summary>
		/// Returns a TblUserType object from the database given the ID constructor arguments.
		///</summary>
		/// <param name="id">The id.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <remarks>Selects a unique row from TblUserType. This method wraps the GetById method.</remarks>
		/// <returns>Returns a TblUserType object.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public static TblUserType GetById(System.Int32 id, int start, int pageLength, out int totalCount)
		{
			// Authorization is checked before any connection or transaction is opened, so a denied
			// caller never touches the database.
			SecurityContext.IsAuthorized("GetById");

			// The -1 value marks that no count was produced; it is only overwritten if the
			// provider call runs.
			totalCount = -1;
			TblUserType _tblUserType = null;

			TransactionManager transactionManager = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				PoultryFarmManager.Data.Bases.NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				// The provider result is cast with "as", so an object that is not a
				// component-layer TblUserType comes back as null rather than throwing.
				_tblUserType = dataRepository.TblUserTypeProvider.GetById(transactionManager, id, start, pageLength, out totalCount) as TblUserType;
			}
			catch(Exception ex)
			{
				// If the policy swallows the exception, null is returned, the same as when no row
				// has the given id.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				// When HandleException returns false the error is absorbed and totalCount keeps
				// whatever value it had when the failure happened, which is -1 if the provider was
				// never reached.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return _tblUserType;
		}
		
		#endregion GetById
		
		#region GetAll

		/// <summary>
		/// Get all records from the TblUserType table.
		/// </summary>
		/// <remarks>Selects all rows. This method wraps the GetAll method.</remarks>
		/// <returns>TList&lt;TblUserType&gt;</returns>
		public static TList<TblUserType> GetAll()
		{
			int count = -1;
			// Without explicit paging, GetAll returns at most 10000 rows (defaultMaxRecords). For
			// example, a table of 12000 rows yields the first 10000, while totalCount would report
			// 12000 if the overload with the count were used.
			return GetAll(0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// Get all records from the TblUserType table.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>TList&lt;TblUserType&gt;</returns>
		public static TList<TblUserType> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");

			TList<TblUserType> _tblUserTypeCollection = null;
			totalCount = -1;
			
			TransactionManager transactionManager = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				PoultryFarmManager.Data.Bases.NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				// The provider result is copied into a new TList so callers get a component-layer
				// list. If the policy swallows an error, null is returned instead of an empty
				// list.
				_tblUserTypeCollection = new TList<TblUserType>(dataRepository.TblUserTypeProvider.GetAll(transactionManager, start, pageLength, out totalCount));
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return _tblUserTypeCollection;
		}

		#endregion

		#region GetPaged
		
		/// <summary>
		/// Retrieves a page of 'TblUserType' table.
		/// </summary>
		/// <remarks>The count for paged results can be retrieved from parameter: totalCount.</remarks>
		/// <returns>TList&lt;TblUserType&gt;</returns>
		public static TList<TblUserType> GetPaged(out int totalCount)
		{
			// Null where and order clauses with start 0 and defaultMaxRecords ask for the first
			// 10000 rows unfiltered.
			return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
		}

		/// <summary>
		/// Retrieves a page of 'TblUserType' table.
		/// </summary>
		///<param name="start">Row number at which to start reading. This parameter is 0-based</param>
		///<param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out parameter to get total records for this query</param>
		/// <remarks>The count for paged results can be retrieved from parameter: totalCount.</remarks>
		/// <returns>TList&lt;TblUserType&gt;</returns>
		public static TList<TblUserType> GetPaged(int start, int pageLength, out int totalCount)
		{
            return GetPaged(null, null, start, pageLength, out totalCount);
		}

		/// <summary>
		/// Retrieves a page of 'TblUserType' table.
		/// </summary>
		/// <param name="whereClause">A criteria query to get the resulted data</param>
		/// <param name="orderBy">An data sort string to sort the resulted data</param>
		///<param name="start">An operation usually offset as record number, etc.</param>
		///<param name="pageLength">An operation usually offset as how many records to retrieve from data source.</param>
		/// <param name="totalCount">out parameter to get total records for this query</param>
		/// <remarks>The count for paged results can be retrieved from parameter: totalCount.</remarks>
		/// <returns>TList&lt;TblUserType&gt;</returns>
		public static TList<TblUserType> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");

			TList<TblUserType> _tblUserTypeCollection = null;
			totalCount = -1;
			
			TransactionManager transactionManager = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				PoultryFarmManager.Data.Bases.NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				// whereClause and orderBy are handed to the provider as text, so their syntax and
				// content are the caller's responsibility.
				_tblUserTypeCollection = new TList<TblUserType>(dataRepository.TblUserTypeProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount));
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return _tblUserTypeCollection;
		}

		/// <summary>
		/// Gets a row count given a query by calling the sp_executesql stored procedure.
		/// </summary>
		/// <param name="whereClause">Criteria query to get resulted data.</param>
		/// <param name="totalCount">out parameter to get total records for this query</param>
		/// <remarks>The count for paged results can be retrieved from parameter: totalCount.</remarks>
		/// <returns>A Int32 instance.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// Loads a page of up to defaultMaxRecords rows only to obtain the count. The rows
			// themselves are discarded, so the call costs as much as a full page read.
			GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount); 
			return totalCount;
		}
		
		#endregion
		
		#region Find

		/// <summary>
		///   Find all records by a search criteria
		/// </summary>
		/// <param name="whereClause">The whereclause, without the WHERE. mandatory.  Cannot be null.</param>
		/// <returns>TList&lt;TblUserType&gt;</returns>
		public static TList<TblUserType> Find(string whereClause)
		{
			int count = -1;
			// The count out value is thrown away. Results are capped at defaultMaxRecords.
			return Find(whereClause, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		///   Find all records by a search criteria
		/// </summary>
		/// <param name="whereClause">The whereclause, without the WHERE. mandatory. Cannot be null.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">count total of</param>
		/// <returns>TList&lt;TblUserType&gt;</returns>
		public static TList<TblUserType> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");

			TList<TblUserType> _tblUserTypeCollection = null;
			totalCount = -1;

			TransactionManager transactionManager = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				PoultryFarmManager.Data.Bases.NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				// The documented rule is that whereClause must not be null and is given without
				// the WHERE keyword.
				_tblUserTypeCollection = new TList<TblUserType>(dataRepository.TblUserTypeProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount));
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return _tblUserTypeCollection;
		}
		
		#endregion
	
		#region Find
		
		/// <summary>
		///   Find all records by a search criteria
		/// </summary>
		/// <param name="parameters">A collection of SqlFilterParameters that contains the parameters to the filter.</param>
		/// <returns>TList&lt;TblUserType&gt;</returns>
        public static TList<TblUserType> Find(SqlFilterParameterCollection parameters)
        {
		    return Find(parameters, null);
        }
        
		/// <summary>
		///   Find all records by a search criteria
		/// </summary>
		/// <param name="parameters">A collection of SqlFilterParameters that contains the parameters to the filter.</param>
        /// <param name="orderBy">An data string to sort the resulted data</param>
		/// <returns>TList&lt;TblUserType&gt;</returns>
        public static TList<TblUserType> Find(SqlFilterParameterCollection parameters, string orderBy)
        {
			// Starts at 0 here but becomes -1 in the overload before the query runs.
			int count = 0;
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
        }
        
		/// <summary>
		///   Find all records by a search criteria
		/// </summary>
		/// <param name="parameters">A collection of SqlFilterParameters that contains the parameters to the filter.</param>
        /// <param name="orderBy">An data string to sort the resulted data</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for selection</param>
		/// <returns>TList&lt;TblUserType&gt;</returns>
        public static TList<TblUserType> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
        {
			SecurityContext.IsAuthorized("Find");

			TransactionManager transactionManager = null;
			TList<TblUserType> _tblUserTypeCollection = null;
			count = -1;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				PoultryFarmManager.Data.Bases.NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				// An empty filter collection is passed through unchanged; what it selects is
				// decided by the provider.
				_tblUserTypeCollection = new TList<TblUserType>(dataRepository.TblUserTypeProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count));
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return _tblUserTypeCollection;
        }
		
		#endregion

		#region Insert
		
		///<summary>
		/// Insert a new record using the current instance values.
		///</summary>
		///<remarks>It is mandatory to set all non-nullable property values before calling this method. It is also important to set the entity.EntityState before calling this method. Once the method is successfully completed, entity.EntityState will be set to EntityState.Unchanged.</remarks>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public bool Insert()
		{
			SecurityContext.IsAuthorized("Insert");			
			// Validation runs after authorization and before a transaction is opened, so an
			// invalid entity never starts database work. EntityNotValidException carries the
			// entity's Error text.
			if (!this.IsValid)
				throw new EntityNotValidException(this, "Insert", this.Error); 

			TransactionManager transactionManager=null;
			bool retval = false;

			try
			{
				// HasTransaction is read before ValidateOrCreateTransaction so the method knows
				// whether a caller already owns a transaction. Only when it did not does this
				// method commit, leaving an outer transaction for its owner to commit or roll
				// back.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				PoultryFarmManager.Data.Bases.NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				retval = dataRepository.TblUserTypeProvider.Insert(transactionManager, this);
				
				// Committing here when an outer transaction existed would end the caller's unit of
				// work early, so the commit is skipped and the outer scope decides.
				if (!hasTransaction)
				{
					if (transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				// On any failure the open transaction is rolled back, even one joined from an
				// outer scope, so a failed insert also discards the caller's earlier work in that
				// transaction.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				// The exception is rethrown only when the shared policy says so. Otherwise the
				// method returns retval, which is still false, so callers must check the result as
				// well as catch exceptions.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return retval;
		}//end method
		
		///<summary>
		/// Inserts a collection of new records using the current instance values.
		///</summary>
		///<param name="entityCollection">TList&lt;TblUserType&gt; instance</param>
		[DataObjectMethod(DataObjectMethodType.Insert)]
        public static TList<TblUserType> Insert(TList<TblUserType> entityCollection)
        {
			SecurityContext.IsAuthorized("Insert");
			// A collection is validated as a whole. One invalid item rejects the entire batch
			// before any row is written, and the exception lists the errors gathered from every
			// item.
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<TblUserType>(entityCollection));
			
			TransactionManager transactionManager=null;

			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				PoultryFarmManager.Data.Bases.NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				// The list is copied into a TList of entity-layer type for the provider. The
				// method returns the caller's original collection, not the copy.
				dataRepository.TblUserTypeProvider.Insert(transactionManager, new TList<PoultryFarmManager.Entities.TblUserType>(entityCollection));
				
				if (!hasTransaction)
				{
					if (transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return entityCollection;
		}
		#endregion
		
		#region Update
		
		///<summary>
		/// Update an existing record using the current instance values.
		///</summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public bool Update()
		{
			SecurityContext.IsAuthorized("Update");			
			if (!this.IsValid)
				throw new EntityNotValidException(this, "Update", this.Error); 

			TransactionManager transactionManager=null;
			bool retval = false;

			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				PoultryFarmManager.Data.Bases.NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				// The return value reports whether the provider updated the row. It stays false if
				// the policy swallows an error.
				retval = dataRepository.TblUserTypeProvider.Update(transactionManager, this);

				if (!hasTransaction)
				{
					if (transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return retval;
		}
		
		///<summary>
		/// Update collection of new records using the current instance values.
		///</summary>
		///<param name="entityCollection">TList&lt;TblUserType&gt; instance</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
        public static TList<TblUserType> Update(TList<TblUserType> entityCollection)
        {
			SecurityContext.IsAuthorized("Update");
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<TblUserType>(entityCollection));
			
			TransactionManager transactionManager=null;

			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				PoultryFarmManager.Data.Bases.NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				dataRepository.TblUserTypeProvider.Update(transactionManager, new TList<PoultryFarmManager.Entities.TblUserType>(entityCollection));
				
				if (!hasTransaction)
				{
					if (transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return entityCollection;
		}



#region Save overloaded methods

		///<summary>
		/// Save all pending non-recursive changes for objects of type TblUserType
		/// This method apply changes for only current object
		///</summary>
		/// <remarks>It is important to set the entity.EntityState before calling this method. Once the method is successfully completed, entity.EntityState will be set to EntityState.Unchanged.</remarks>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public void Save()
		{
			SecurityContext.IsAuthorized("Save");

			if (!this.IsValid)
				throw new EntityNotValidException(this, "Save", this.Error); 
			
			TransactionManager transactionManager=null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				PoultryFarmManager.Data.Bases.NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				// Save acts on this object only and does not recurse into related records. Insert,
				// update or delete is chosen from the entity's EntityState, so that state must be
				// set correctly beforehand.
				dataRepository.TblUserTypeProvider.Save(transactionManager, this);
				
				if (!hasTransaction)
				{
					if (transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}			
		}

		///<summary>
		/// Save all provided and non-recursive changes for objects of type TblUserType
		///</summary>
		/// <param name="entityCollection">TList&lt;TblUserType&gt;</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
        public static TList<TblUserType> Save(TList<TblUserType> entityCollection)
        {
			SecurityContext.IsAuthorized("Save");

			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<TblUserType>(entityCollection));
			
			TransactionManager transactionManager=null;

			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				PoultryFarmManager.Data.Bases.NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				dataRepository.TblUserTypeProvider.Save(transactionManager, new TList<PoultryFarmManager.Entities.TblUserType>(entityCollection));
				
				if (!hasTransaction)
				{
					if (transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return entityCollection;
		}
#endregion
		
		#endregion
		
		#region Delete Methods

		///<summary>
		/// Deletes a current record
		///</summary>
		/// <remarks>After deleting based on pk(s), the state of the current object will remain untouched. It is completely detached and is not considered deleted.</remarks>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public bool Delete()
		{
			SecurityContext.IsAuthorized("Delete");
			
			// Even a delete requires the entity to pass validation, so an entity with invalid
			// field values cannot be removed through this overload. Delete(id) avoids this check.
			if (!this.IsValid)
				throw new EntityNotValidException(this, "Delete", this.Error); 
			
			TransactionManager transactionManager=null;
			bool retval = false;

			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				PoultryFarmManager.Data.Bases.NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				// After the delete the object is left detached. Its EntityState is not changed to
				// deleted.
				retval = dataRepository.TblUserTypeProvider.Delete(transactionManager, this);
				
				if (!hasTransaction)
				{
					if (transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return retval;
		}
		
		///<summary>
		/// Deletes a current collection
		///</summary>
		/// <param name="entityCollection">TList&lt;TblUserType&gt;</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
        public static TList<TblUserType> Delete(TList<TblUserType> entityCollection)
        {
			SecurityContext.IsAuthorized("Delete");
			
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<TblUserType>(entityCollection));
			
			TransactionManager transactionManager=null;

			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				PoultryFarmManager.Data.Bases.NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				dataRepository.TblUserTypeProvider.Delete(transactionManager, new TList<PoultryFarmManager.Entities.TblUserType>(entityCollection));
				
				if (!hasTransaction)
				{
					if (transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return entityCollection;
		}
		
		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		///<param name="id">.</param>
		///<returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public bool Delete(System.Int32 id)
		{
			// Deleting by key skips entity validation because no entity instance is involved.
			SecurityContext.IsAuthorized("Delete");

			bool retval = false;
			TransactionManager transactionManager = null;

			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				PoultryFarmManager.Data.Bases.NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				retval = dataRepository.TblUserTypeProvider.Delete(transactionManager, id);
				
				if (!hasTransaction)
				{
					if (transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return retval;
		} 
		#endregion Delete Methods
		#region Deep Load

		#region DeepLoadById
		///<summary>
		/// Gets a TblUserType object from the DB using the given id, and builds a complete object graph
		///</summary>
		///<param name="id">id</param>
		///<param name="deep">The IReadOnlyEntity instance to load.</param>
		///<param name="deepLoadType">Type of deep load method that will be used.</param>
		///<param name="childTypes">Type array of child property to exclude while deep saving.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public static TblUserType DeepLoadById(System.Int32 id, bool deep, PoultryFarmManager.Data.DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadById");
			// hasTransaction is read here but never used.
			bool hasTransaction = ConnectionScope.Current.HasTransaction;
				
			// The row is loaded through GetById, which performs its own "GetById" authorization
			// and transaction handling. Related records are loaded only when a row is found.
			TblUserType entity = TblUserType.GetById(id);
				
			// A missing id returns null without calling DeepLoad.
			if (entity != null)
				DeepLoad(entity, deep, deepLoadType, childTypes);
			
			return entity;
		}
		#endregion
		
		#region DeepLoad
		
		///<summary>
		/// Deep Loads the <see cref="TblUserType"/> object.
		///</summary>
		/// <param name="entity">The <see cref="TblUserType"/> object to load.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public static void DeepLoad(TblUserType entity)
		{
			// The default is a shallow load that includes every child type, because an empty
			// exclusion array is passed.
			DeepLoad(entity, false, PoultryFarmManager.Data.DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		///<summary>
		/// Deep Loads the <see cref="TblUserType"/> object.
		///</summary>
		/// <param name="entity">The <see cref="TblUserType"/> object to load.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public static void DeepLoad(TblUserType entity, bool deep)
		{
			DeepLoad(entity, deep, PoultryFarmManager.Data.DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		
		///<summary>
		/// Deep Loads the <see cref="TblUserType"/> object.
		///</summary>
		/// <remarks>This version deep loads on the entity objects based on deepLoad properties.
		///<seealso cref="DeepLoad(PoultryFarmManager.Entities.TblUserType, bool,PoultryFarmManager.Data.DeepLoadType , System.Type[] )"/>
		/// </remarks>
		/// <param name="entity">The <see cref="TblUserType"/> object to load.</param>
		/// <param name="deep">The IReadOnlyEntity instance to load.</param>
		/// <param name="deepLoadType">Type of deep load method that will be used.</param>
		/// <param name="childTypes">Type array of child property to exclude while deep saving.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public static void DeepLoad(TblUserType entity, bool deep, PoultryFarmManager.Data.DeepLoadType deepLoadType,  params System.Type[] childTypes)
		{		
			SecurityContext.IsAuthorized("DeepLoad");		
			TransactionManager transactionManager=null;

			try
			{
				// Like the other reads, deep loading does not commit. Any transaction it creates
				// is left to ConnectionScope.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				PoultryFarmManager.Data.Bases.NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				provider.TblUserTypeProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
		}
		#endregion
		
		#region DeepLoad Overloaded Method For VOs
		
		///<summary>
		/// Deep Loads the <see cref="TblUserType"/> object.
		///</summary>
		/// <param name="entityCollection">The <see cref="TblUserType"/> collection to input entity.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public static void DeepLoad(TList<TblUserType> entityCollection)
		{
		    DeepLoad(entityCollection, false, PoultryFarmManager.Data.DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		///<summary>
		/// Deep Loads the <see cref="TblUserType"/> object.
		///</summary>
		/// <param name="entityCollection">The <see cref="TblUserType"/> collection to input entity.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public static void DeepLoad(TList<TblUserType> entityCollection, bool deep)
		{
		    DeepLoad(entityCollection, deep, PoultryFarmManager.Data.DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}


		///<summary>
		/// Deep Loads the <see cref="TblUserType"/> object.
		///</summary>
		/// <remarks>This version deep loads on the entity objects based on deepLoad properties.
		///<seealso cref="DeepLoad(PoultryFarmManager.Entities.TblUserType, bool, PoultryFarmManager.Data.DeepLoadType, Type[])"/>
		/// </remarks>
		/// <param name="deepLoadType">Type of deep load method that will be used.</param>
		/// <param name="childTypes">Type array of child property to exclude while deep saving.</param>
		/// <param name="entityCollection">The <see cref="TblUserType"/> collection to input entity.</param>
		/// <param name="deep">The IReadOnlyEntity instance to load.</param>
		/// <param name="deepLoadType">Type of deep load method that will be used.</param>
		/// <param name="childTypes">Type array of child types to exclude while deep loading.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public static void DeepLoad(TList<TblUserType> entityCollection, bool deep, PoultryFarmManager.Data.DeepLoadType deepLoadType,  params System.Type[] childTypes)
		{		
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager transactionManager=null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				PoultryFarmManager.Data.Bases.NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				// Related data is loaded into a copied list. The copy shares the entity objects
				// with the caller's list, so the loaded relations appear on the caller's entities.
				provider.TblUserTypeProvider.DeepLoad(transactionManager, new TList<PoultryFarmManager.Entities.TblUserType>(entityCollection), deep, deepLoadType, childTypes);					
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
		}
		
		#endregion 
		
		#endregion Deep Load

		#region DeepSave

		///<summary>
		/// Deep Save <see cref="TblUserType"/> object using the default <see cref='DeepSaveType.IncludeChildren'/>.
		///</summary>
		///<param name="entity">The <see cref="TblUserType"/> instance to save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public static bool DeepSave(TblUserType entity)
		{
			return TblUserType.DeepSave(entity, PoultryFarmManager.Data.DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		///<summary>
		/// Deep Save <see cref="TblUserType"/> object using the default <see cref='DeepSaveType.IncludeChildren'/>.
		///</summary>
		/// <remarks>This version deep saves the entity objects based on deepSave properties.
		///<seealso cref="DeepSave(PoultryFarmManager.Entities.TblUserType, PoultryFarmManager.Data.DeepSaveType, System.Type[])"/>
		/// </remarks>
		///<param name="entity">The <see cref="TblUserType"/> instance to save.</param>
		///<param name="deepSaveType">Enum to set deep save type</param>
		///<param name="childTypes">Type array of child property to exclude while deep saving.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public static bool DeepSave(TblUserType entity, PoultryFarmManager.Data.DeepSaveType deepSaveType, params System.Type[] childTypes)
		{      
			SecurityContext.IsAuthorized("DeepSave");
			
			// Unlike Save, the validation exception here carries no error text.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "DeepSave");
			
			bool retval = false;
			TransactionManager transactionManager=null;

			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				PoultryFarmManager.Data.Bases.NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				// Saves this entity together with its related records in a single transaction,
				// unless a caller already owns one, in which case committing is left to that
				// caller.
				retval = dataRepository.TblUserTypeProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				
				if (!hasTransaction)
				{
					if (transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return retval;			
		}
		



		/// <summary>
		/// Deep Save <see cref="TblUserType"/> object using the default <see cref='DeepSaveType.IncludeChildren'/>.
		/// </summary>
		/// <param name="entityCollection">The <see cref="TblUserType"/> collection to input entity.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public static bool DeepSave(TList<TblUserType> entityCollection)
		{
			return TblUserType.DeepSave(entityCollection, PoultryFarmManager.Data.DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Save <see cref="TblUserType"/> object.
		/// </summary>
		/// <remarks>This version recursively deep saves the entity objects based on deepSave properties.
		///<seealso cref="DeepSave(PoultryFarmManager.Entities.TblUserType, PoultryFarmManager.Data.DeepSaveType)"/>
		/// </remarks>
		/// <param name="deepSaveType">Enum to set deep save type</param>
		/// <param name="childTypes">Type array of child property to exclude while deep saving.</param>
		/// <param name="entityCollection">The <see cref="TblUserType"/> collection to input entity.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public static bool DeepSave(TList<TblUserType> entityCollection, PoultryFarmManager.Data.DeepSaveType deepSaveType, params System.Type[] childTypes)
		{      
			SecurityContext.IsAuthorized("DeepSave");
			
			// One invalid entity blocks the whole graph save before any write happens.
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "DeepSave");
			
			bool retval = false;
			TransactionManager transactionManager=null;

			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				PoultryFarmManager.Data.Bases.NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				// The single boolean reports the result for the whole collection. No per-item
				// result is returned.
				retval = dataRepository.TblUserTypeProvider.DeepSave(transactionManager, new TList<PoultryFarmManager.Entities.TblUserType>(entityCollection), deepSaveType, childTypes);
				
				if (!hasTransaction)
				{
					if (transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return retval;			
		}
		
		#endregion

		#endregion Methods

		#region Private Members
			
		/// <summary>
		/// This one instance is shared by every caller and thread, because it is static.
		/// </summary>
		private static SecurityContext<TblUserType> securityContext = new SecurityContext<TblUserType>(); // current SecurityContext

		// LayerExceptionPolicy configured for ComponentLayer
		private static readonly string layerExceptionPolicy = "DomainModelExceptionPolicy";
		
		/// <summary>
		/// False means read operations (GetById, GetAll, GetPaged, Find, DeepLoad) pass this flag
		/// and so do not ask ValidateOrCreateTransaction for a new transaction when none is active;
		/// write methods call the overload without it.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		
		// Max number of records to retrieve if maxRecords is not set on the query
		private static readonly int defaultMaxRecords = 10000;
				
		#endregion Private Members
	} // End Class
		
} // End namespace
