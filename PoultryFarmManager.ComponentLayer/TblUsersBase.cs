using System;
using PoultryFarmManager.Entities;

namespace PoultryFarmManager.ComponentLayer
{
	/// <summary>
	/// An object representation of the 'tblUsers' table. [No description found]
	/// </summary>
	[Serializable]
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class TblUsersBase : PoultryFarmManager.Entities.TblUsers, IComponentEntity
	{		
		#region Constructors
			
		/// <summary>
		/// Initializes a new instance of the TblUsersBase class.
		/// </summary>
		public TblUsersBase() : base()
		{
		}
		/// <summary>
		/// Builds an unsaved TblUsers from the given column values. Id is not set here, so it keeps
		/// its default until the entity is inserted. UserTypeSource is not set either; it loads on
		/// first read through the UserType it was given.
		/// </summary>
		public static TblUsers CreateTblUsers(string firstName, string middleName, string lastName, string landlineNumber, string mobileNumber, string address, int userType)
		{
			TblUsers newInstance = new TblUsers();
			
			newInstance.FirstName = firstName;
			
			newInstance.MiddleName = middleName;
			
			newInstance.LastName = lastName;
			
			newInstance.LandlineNumber = landlineNumber;
			
			newInstance.MobileNumber = mobileNumber;
			
			newInstance.Address = address;
			
			newInstance.UserType = userType;
			
		
			return newInstance;
		}
		#endregion Constructors
		#region Primary Key Properties
		
		
		/// <summary>
		/// This type supports the Codesmith infrastructure and is not intended to be used directly from your code.
		///</summary>
		[System.ComponentModel.DataObjectField(true, true, false)]
		[System.ComponentModel.Bindable(true)]
		public override System.Int64 Id
		{
			get 
			{
				return base.Id;
			}
			set 
			{
				// Assigning the current value returns early, so the base setter only runs on a
				// real change.
				if( value == base.Id )
				   return;
					base.Id = value;
			}
		}
		
		
		#endregion Primary Key Properties

		#region Non Primary Key Properties
		
		/// <summary>
		/// This type supports the Codesmith infrastructure and is not intended to be used directly from your code.
		///</summary>
		[System.ComponentModel.DataObjectField(false, false, false, 30)]
		[System.ComponentModel.Bindable(true)]
		public override System.String FirstName
		{
			get 
			{
				return base.FirstName;
			}
			set
			{
				// Assigning an equal string returns early, so the base setter only runs on a real
				// change. The same rule holds for every string property below.
				if(base.FirstName == value )
					return;
				base.FirstName = value;
			}
		}
		
		
		
		/// <summary>
		/// This type supports the Codesmith infrastructure and is not intended to be used directly from your code.
		///</summary>
        [System.ComponentModel.DataObjectField(false, false, true, 15)]
		[System.ComponentModel.Bindable(true)]
		public override System.String MiddleName
		{
			get 
			{
				return base.MiddleName;
			}
			set
			{
				if(base.MiddleName == value )
					return;
				base.MiddleName = value;
			}
		}
		
		
		
		/// <summary>
		/// This type supports the Codesmith infrastructure and is not intended to be used directly from your code.
		///</summary>
		[System.ComponentModel.DataObjectField(false, false, false, 30)]
		[System.ComponentModel.Bindable(true)]
		public override System.String LastName
		{
			get 
			{
				return base.LastName;
			}
			set
			{
				if(base.LastName == value )
					return;
				base.LastName = value;
			}
		}
		
		
		
		/// <summary>
		/// This type supports the Codesmith infrastructure and is not intended to be used directly from your code.
		///</summary>
		[System.ComponentModel.DataObjectField(false, false, true, 15)]
		[System.ComponentModel.Bindable(true)]
		public override System.String LandlineNumber
		{
			get 
			{
				return base.LandlineNumber;
			}
			set
			{
				if(base.LandlineNumber == value )
					return;
				base.LandlineNumber = value;
			}
		}
		
		
		
		/// <summary>
		/// This type supports the Codesmith infrastructure and is not intended to be used directly from your code.
		///</summary>
		[System.ComponentModel.DataObjectField(false, false, true, 15)]
		[System.ComponentModel.Bindable(true)]
		public override System.String MobileNumber
		{
			get 
			{
				return base.MobileNumber;
			}
			set
			{
				if(base.MobileNumber == value )
					return;
				base.MobileNumber = value;
			}
		}
		
		
		
		/// <summary>
		/// This type supports the Codesmith infrastructure and is not intended to be used directly from your code.
		///</summary>
		[System.ComponentModel.DataObjectField(false, false, true, 200)]
		[System.ComponentModel.Bindable(true)]
		public override System.String Address
		{
			get 
			{
				return base.Address;
			}
			set
			{
				if(base.Address == value )
					return;
				base.Address = value;
			}
		}
		
		
		
		/// <summary>
		/// This type supports the Codesmith infrastructure and is not intended to be used directly from your code.
		///</summary>
		[System.ComponentModel.DataObjectField(false, false, false)]
		[System.ComponentModel.Bindable(true)]
		public override System.Int32 UserType
		{
			get 
			{
				return base.UserType;
			}
			set
			{
				// An equal value returns early, so the cached UserTypeSource stays in place while
				// the key is unchanged.
				if(base.UserType == value )
					return;
				base.UserType = value;
				
				// This runs after the new key is stored. Clearing the cached related row makes the
				// next read of UserTypeSource load the row for the new key, not the old one. If
				// this line goes, UserTypeSource keeps the old user type.
				UserTypeSource = null;
			}
		}
		
		/// <summary>
		/// This is loaded lazily. The first read with nothing cached fetches the user type by
		/// UserType through the data repository. If that fetch finds nothing, the cache stays null
		/// and the next read tries again.
		/// </summary>
		[System.ComponentModel.Bindable(true)]		
		public virtual TblUserType UserTypeSource
		{
			get
			{
				if( base.UserTypeSource == null )
					base.UserTypeSource = PoultryFarmManager.Data.DataRepository.TblUserTypeProvider.GetById(base.UserType);
					
				// The "as" cast gives null, not an exception, when the cached object is not a
				// TblUserType.
				return base.UserTypeSource as TblUserType;
			}
			set { base.UserTypeSource = value; }
		}
		#endregion Non Primary Key Properties

		
		/// <summary>
		/// Read and DeepLoad methods pass this value (false) to ValidateOrCreateTransaction. Write
		/// methods call the overload with no argument.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		
		///<summary>
		/// Retrieves an instance of SecurityContext for this class
		///</summary>
		public static SecurityContext<TblUsers> SecurityContext {
			// Every public data method calls IsAuthorized on this context before it touches the
			// provider. The operation name it passes ("GetById", "Insert", "Delete" and so on) is
			// the key the context checks.
			get { return securityContext; }
		}
		#region Find By Methods
		
		#region GetByUserType
	
		/// <returns>Returns a TList of TblUsers class.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public static PoultryFarmManager.Entities.TList<TblUsers> GetByUserType(System.Int32 userType)
		{
			// The count is discarded. Passing start 0 and defaultMaxRecords means one call returns
			// at most 10000 rows.
			int count = -1;
			// Same as the paged overload, starting at row 0 with a page of defaultMaxRecords.
			return GetByUserType(userType, 0, defaultMaxRecords, out count);
		}
		
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Out parameter for total number of records of query.</param>
		/// <returns>Returns a TList of TblUsers class.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public static PoultryFarmManager.Entities.TList<TblUsers> GetByUserType(System.Int32 userType, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByUserType");
							
			PoultryFarmManager.Entities.TList<TblUsers> entityCollection = null;
			// totalCount stays -1 if the provider call throws and the exception policy swallows
			// it. Callers can take -1 as "no count".
			totalCount = -1;
			PoultryFarmManager.Data.TransactionManager transactionManager = null;
			
			try
			{
				// Read methods only roll back on failure and never commit. Any transaction that is
				// open stays with its owner.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				PoultryFarmManager.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				entityCollection = new PoultryFarmManager.Entities.TList<TblUsers>(dataProvider.TblUsersProvider.GetByUserType(transactionManager, userType, start, pageLength, out totalCount));
			}
			catch(Exception exc)
			{
				// Rollback runs only when a manager exists and is still open. An exception thrown
				// before the manager is assigned skips it.
				if( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
				// HandleException returns true when the policy asks for a rethrow. The bare throw
				// keeps the original stack trace. On false the exception is swallowed, and the
				// method returns its default: null here, false for bool methods, the unchanged
				// collection for batch methods.
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
			
			// This is null when the call failed and the policy swallowed the exception.
			return entityCollection;
		}
		#endregion GetByUserType
		
		#region GetById
	
		/// <returns>Returns an instance of the TblUsers class.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public static TblUsers GetById(System.Int64 id)
		{
			int count = -1;
            // GetById forwards paging arguments to the provider even though the key identifies one
            // row. The count is discarded.
            return GetById(id, 0, defaultMaxRecords, out count);
		}
		
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Out parameter for total number of records of query.</param>
		/// <returns>Returns an instance of the TblUsers class.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public static TblUsers GetById(System.Int64 id, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetById");
							
			totalCount = -1;
			TblUsers entity = null;
			PoultryFarmManager.Data.TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				PoultryFarmManager.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				// The "as" cast turns a provider result of another type into null, the same as a
				// missing row.
				entity = dataProvider.TblUsersProvider.GetById(transactionManager, id, start, pageLength, out totalCount) as TblUsers;				
			}
			catch(Exception exc)
			{
				if( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
			
			// This is null both when no row has this id and when an error was swallowed, so
			// callers cannot tell the two apart from this value.
			return entity;
		}
		#endregion GetById
		
		#endregion Find By Methods
		
		#region GetAll Methods

		/// <summary>
		/// Gets All TblUsers objects.
		/// </summary>
		public static PoultryFarmManager.Entities.TList<TblUsers> GetAll()
		{
			int count = -1;
			return GetAll(0, defaultMaxRecords, out count);
		}

		/// <summary>
		/// Gets All TblUsers objects.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Out parameter for total number of records of query.</param>
		/// <returns>Returns a TList of TblUsers class.</returns>
		public static PoultryFarmManager.Entities.TList<TblUsers> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
							
			TList<TblUsers> entityCollection = null;
			totalCount = -1;
			PoultryFarmManager.Data.TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				PoultryFarmManager.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				entityCollection = new TList<TblUsers>(dataProvider.TblUsersProvider.GetAll(transactionManager, start, pageLength, out totalCount));
			}
			catch(Exception exc)
			{
				if( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
			
			return entityCollection;
		}
		#endregion GetAll Methods

		#region Paged Methods		
		/// <summary>
		/// Gets All TblUsers objects.
		/// </summary>
		public static PoultryFarmManager.Entities.TList<TblUsers> GetPaged(out int totalCount)
		{	
			// A null where clause and a null order pass no filter and no sort, so this is a capped
			// unfiltered read.
			return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
		}
		
		/// <summary>
		/// Gets All TblUsers objects.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Out parameter for total number of records of query.</param>
		/// <returns>Returns a TList of TblUsers class.</returns>
		public static PoultryFarmManager.Entities.TList<TblUsers> GetPaged(int start, int pageLength, out int totalCount)
		{	
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		/// <summary>
		/// Gets a page of TblUsers objects.
		/// </summary>
		/// <param name="whereClause">Specifies the condition for rows returned.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the cursor.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Out parameter for total number of records of query.</param>
		/// <returns>Returns a TList of TblUsers class.</returns>
		public static PoultryFarmManager.Entities.TList<TblUsers> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
							
			PoultryFarmManager.Entities.TList<TblUsers> entityCollection = null;
			totalCount = -1;
			PoultryFarmManager.Data.TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				PoultryFarmManager.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				entityCollection = new TList<TblUsers>(dataProvider.TblUsersProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount));
			}
			catch(Exception exc)
			{
				if( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
			
			return entityCollection;
		}
		
		/// <summary>
		/// Gets the total number of TblUsers objects.
		/// </summary>
		/// <param name="whereClause">Specifies the condition for rows returned.</param>
		/// <param name="totalCount">Out parameter for total number of records of query.</param>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The page itself is thrown away. The call runs only to fill totalCount, so it still
			// reads up to defaultMaxRecords rows. totalCount is -1 if the read failed and was
			// swallowed.
			GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
			// This returns the same value that was written to the out parameter.
			return totalCount;
		}
		#endregion Paged Methods
		
		#region Find Methods
		/// <summary>
		/// Returns a TList&lt;TblUsers&gt; of the records that meet the specified condition.
		/// </summary>
		/// <param name="whereClause">Specifies the condition for rows returned.</param>
		/// <returns>Returns a TList of TblUsers class.</returns>
		public static PoultryFarmManager.Entities.TList<TblUsers> Find(string whereClause)
		{
			int count = -1;
			// At most defaultMaxRecords matching rows come back. The total number of matches is
			// discarded.
			return Find(whereClause, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// Returns a page of the TList&lt;TblUsers&gt; records that meet the specified condition.
		/// </summary>
		/// <param name="whereClause">Specifies the condition for rows returned.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Out parameter for total number of records of query.</param>
		/// <returns>Returns a TList of TblUsers class.</returns>
		public static PoultryFarmManager.Entities.TList<TblUsers> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
							
			PoultryFarmManager.Entities.TList<TblUsers> entityCollection = null;
			totalCount = -1;
			PoultryFarmManager.Data.TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				PoultryFarmManager.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				entityCollection = new TList<TblUsers>(dataProvider.TblUsersProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount));
			}
			catch(Exception exc)
			{
				if( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
			
			return entityCollection;
		}
		
		/// <summary>
		/// Returns an TList&lt;TblUsers&gt; class based on the specified SqlFilterParameterCollection.
		/// </summary>
		/// <param name="parameters">The SqlFilterParameterCollection containing search criteria.</param>
		/// <returns>Returns a TList of TblUsers class.</returns>
		public static PoultryFarmManager.Entities.TList<TblUsers> Find(PoultryFarmManager.Data.SqlFilterParameterCollection parameters)
		{
			return Find(parameters, null);
		}
		
		/// <summary>
		/// Returns an TList&lt;TblUsers&gt; class based on the specified SqlFilterParameterCollection.
		/// </summary>
		/// <param name="parameters">The SqlFilterParameterCollection containing search criteria.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the cursor.</param>
		/// <returns>Returns a TList of TblUsers class.</returns>
		public static PoultryFarmManager.Entities.TList<TblUsers> Find(PoultryFarmManager.Data.SqlFilterParameterCollection parameters, string orderBy)
		{	
			// The starting value does not matter, because the called overload sets count before
			// anything else can read it.
			int count = 0;
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// Returns an TList&lt;TblUsers&gt; class based on the specified SqlFilterParameterCollection.
		/// </summary>
		/// <param name="parameters">The SqlFilterParameterCollection containing search criteria.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the cursor.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out parameter for total number of records of query.</param>
		/// <returns>Returns a TList of TblUsers class.</returns>
		public static PoultryFarmManager.Entities.TList<TblUsers> Find(PoultryFarmManager.Data.SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
							
			PoultryFarmManager.Data.TransactionManager transactionManager = null;
			PoultryFarmManager.Entities.TList<TblUsers> entityCollection = null;
			// As in the other readers, count is -1 unless the provider call completes.
			count = -1;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				PoultryFarmManager.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				entityCollection = new TList<TblUsers>(dataProvider.TblUsersProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count));
			}
			catch(Exception exc)
			{
				if( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
			
			return entityCollection;
		}
		#endregion
		#region Update Methods
		#region Insert Methods
		/// <summary>
		/// Inserts this TblUsers object.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Insert, false)]
		public bool Insert()
		{
			SecurityContext.IsAuthorized("Insert");
							
			// Validation runs before any transaction is opened. An invalid entity throws
			// EntityNotValidException straight to the caller and does not pass through the
			// exception policy.
			if( !this.IsValid )
				throw new PoultryFarmManager.Entities.EntityNotValidException(this, "Insert", this.Error);

			PoultryFarmManager.Data.TransactionManager transactionManager = null;
			bool retval = false;
			try
			{
				// This must be read before ValidateOrCreateTransaction, because after that call a
				// transaction always appears to exist. It decides who owns the commit.
				bool hasPreviousTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				PoultryFarmManager.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				retval = dataProvider.TblUsersProvider.Insert(transactionManager, this);
				// The method commits only a transaction it opened itself. If the caller already
				// had one, the caller commits, so several calls can be grouped into one unit of
				// work.
				if (!hasPreviousTransaction && (transactionManager != null) && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exc)
			{
				// Rollback also runs on a transaction the caller opened, so one failed write
				// undoes the caller's earlier work in that scope too.
				if( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
			return retval;
		}
		
		/// <summary>
		/// Inserts a collection of TblUsers objects.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Insert, false)]
		public static TList<TblUsers> Insert(TList<TblUsers> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
							
			// The whole batch is checked before any row is written. One invalid entity rejects the
			// whole collection, and the message carries every entity's errors.
			if( !entityCollection.IsValid)
			{
				throw new PoultryFarmManager.Entities.EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}
			PoultryFarmManager.Data.TransactionManager transactionManager = null;
			
			try
			{
				bool hasPreviousTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				PoultryFarmManager.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				// A new TList built from the argument is handed to the provider. The method
				// returns the argument itself.
				dataProvider.TblUsersProvider.Insert(transactionManager, new PoultryFarmManager.Entities.TList<PoultryFarmManager.Entities.TblUsers>(entityCollection));
				if (!hasPreviousTransaction && (transactionManager != null) && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
			
			// The collection is returned even when an error was swallowed. A returned collection
			// does not prove the rows were written.
			return entityCollection;
		}
		#endregion
		#region Update Methods
		/// <summary>
		/// Updates this TblUsers object.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]
		public bool Update()
		{
			SecurityContext.IsAuthorized("Update");
							
			if( !this.IsValid )
				throw new PoultryFarmManager.Entities.EntityNotValidException(this, "Update", this.Error);
			bool retval = false;
			PoultryFarmManager.Data.TransactionManager transactionManager = null;
			try
			{
				// This is captured before the transaction is created so that only a transaction
				// this call opened is committed below.
				bool hasPreviousTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				PoultryFarmManager.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				retval = dataProvider.TblUsersProvider.Update(transactionManager, this);
				if (!hasPreviousTransaction && (transactionManager != null) && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
			return retval;
		}
		
		/// <summary>
		/// Updates a collection of TblUsers objects.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]
		public static TList<TblUsers> Update(TList<TblUsers> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
							
			// As with Insert, one invalid entity rejects the whole batch before a transaction is
			// opened.
			if( !entityCollection.IsValid)
			{
				throw new PoultryFarmManager.Entities.EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}
			PoultryFarmManager.Data.TransactionManager transactionManager = null;
			
			try
			{
				bool hasPreviousTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				PoultryFarmManager.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				dataProvider.TblUsersProvider.Update(transactionManager, new PoultryFarmManager.Entities.TList<PoultryFarmManager.Entities.TblUsers>(entityCollection));
				if ( !hasPreviousTransaction && (transactionManager != null) && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
			return entityCollection;
		}
		
		#endregion
		#region Save Methods
		/// <summary>
		/// Saves this TblUsers object.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]
		public void Save()
		{
			SecurityContext.IsAuthorized("Save");
							
			if( !this.IsValid )
				throw new PoultryFarmManager.Entities.EntityNotValidException(this, "Save", this.Error);

			PoultryFarmManager.Data.TransactionManager transactionManager = null;
			
			try
			{
				// Save leaves it to the provider to choose between insert, update or delete for
				// this entity. This layer handles only the transaction and errors.
				bool hasPreviousTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				PoultryFarmManager.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				dataProvider.TblUsersProvider.Save(transactionManager, this);
				if( !hasPreviousTransaction && (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
		}		
		/// <summary>
		/// Save the collection of TblUsers objects.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]
		public static TList<TblUsers> Save(TList<TblUsers> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
							
			// Batch Save rejects the whole collection if any entity is invalid, before any
			// database work.
			if( !entityCollection.IsValid)
			{
				throw new PoultryFarmManager.Entities.EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}
			PoultryFarmManager.Data.TransactionManager transactionManager = null;
			
			try
			{
				bool hasPreviousTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				PoultryFarmManager.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				dataProvider.TblUsersProvider.Save(transactionManager, new PoultryFarmManager.Entities.TList<PoultryFarmManager.Entities.TblUsers>(entityCollection));
				if (!hasPreviousTransaction && (transactionManager != null) && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
			
			return entityCollection;
		}		
		#endregion
		#region Delete Methods

		/// <summary>
		/// Deletes a TblUsers object from the database using the entity's primary key.<br />
		/// Deletes a TblUsers object from the database using its primary key.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete, false)]
		public bool Delete()
		{
			SecurityContext.IsAuthorized("Delete");
							
			// Delete also requires IsValid, so an entity that fails validation cannot be deleted
			// through this overload. Delete(id) has no such check.
			if( !this.IsValid )
				throw new PoultryFarmManager.Entities.EntityNotValidException(this, "Delete", this.Error);

			PoultryFarmManager.Data.TransactionManager transactionManager = null;
			bool retval = false;
			try
			{
				bool hasPreviousTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				PoultryFarmManager.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				retval = dataProvider.TblUsersProvider.Delete(transactionManager, this);
				if (!hasPreviousTransaction && (transactionManager != null) && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
			return retval;
		}
		
		/// <summary>
		/// Deletes a collection of TblUsers objects from the database using their primary keys.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete, false)]
		public static TList<TblUsers> Delete(TList<TblUsers> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
							
			// The whole batch is validated first, as for Insert and Update.
			if( !entityCollection.IsValid)
			{
				throw new PoultryFarmManager.Entities.EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}
			PoultryFarmManager.Data.TransactionManager transactionManager = null;
			
			try
			{
				bool hasPreviousTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				PoultryFarmManager.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				dataProvider.TblUsersProvider.Delete(transactionManager, new PoultryFarmManager.Entities.TList<PoultryFarmManager.Entities.TblUsers>(entityCollection));
				if (!hasPreviousTransaction && (transactionManager != null) && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
			return entityCollection;
		}
		
		
		/// <summary>
		/// Deletes a TblUsers object from the database using the primary key.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete, false)]
		public bool Delete(System.Int64 id)
		{
			// This path does no entity validation because only the key is given. It returns false
			// when the provider reports nothing deleted or an error was swallowed.
			SecurityContext.IsAuthorized("Delete");
							
			bool retval = false;
			PoultryFarmManager.Data.TransactionManager transactionManager = null;
			
			try
			{
				bool hasPreviousTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				PoultryFarmManager.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
				retval = dataProvider.TblUsersProvider.Delete(transactionManager, id);
				if (!hasPreviousTransaction && (transactionManager != null) && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
			
			return retval;
		}
		#endregion
		#endregion
		#region DeepLoad Methods
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Level Deep.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public static TblUsers DeepLoadById(System.Int64 id, bool deep, PoultryFarmManager.Data.DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadById");
			// DeepLoadById goes through GetById and DeepLoad, each of which checks authorization
			// and manages its own transaction. A caller needs both "GetById" and "DeepLoad"
			// permission as well as "DeepLoadById".
			bool hasPreviousTransaction = ConnectionScope.Current.HasTransaction;
			TblUsers entity = TblUsersBase.GetById(id);
			// A missing id returns null without any deep load.
			if (entity != null)
				DeepLoad(entity, deep, deepLoadType, childTypes);
			return entity;
		}
		#region DeepLoad
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Level Deep.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public static void DeepLoad(TblUsers entity)
		{
			// This loads one level, including children of every type, because Type.EmptyTypes puts
			// no filter on the types.
			DeepLoad(entity, false, PoultryFarmManager.Data.DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Level Deep.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]		
		public static void DeepLoad(TblUsers entity, bool deep)
		{
			// The deep flag is passed on. The child type list is empty, so no type filter applies.
			DeepLoad(entity, deep, PoultryFarmManager.Data.DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Level Deep.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]		
		public static void DeepLoad(TblUsers entity, bool deep, PoultryFarmManager.Data.DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
            PoultryFarmManager.Data.TransactionManager transactionManager = null;
			try
			{
				// DeepLoad reads only, so it never commits. On failure it rolls back whatever
				// transaction is open.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				PoultryFarmManager.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
			    dataProvider.TblUsersProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
				}
			catch(Exception exc)
			{
				if( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
					
		}
		
		#region DeepLoad Overloads
		/// <summary>
		/// Deep Loads the <see cref="TList{IEntity}"/> object with criteria based of the child 
		/// property collections only N Level Deep.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public static void DeepLoad(PoultryFarmManager.Entities.TList<TblUsers> entityCollection)
		{
			DeepLoad(entityCollection, false, PoultryFarmManager.Data.DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="TList{IEntity}"/> object with criteria based of the child 
		/// property collections only N Level Deep.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public static void DeepLoad(PoultryFarmManager.Entities.TList<TblUsers> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, PoultryFarmManager.Data.DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		/// <summary>
		/// Deep Loads the <see cref="TList{IEntity}"/> object with criteria based of the child 
		/// property collections only N Level Deep.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]		
		public static void DeepLoad(PoultryFarmManager.Entities.TList<TblUsers> entityCollection, bool deep, PoultryFarmManager.Data.DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			PoultryFarmManager.Data.TransactionManager transactionManager = null;
			try
			{			
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				PoultryFarmManager.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
			    // The provider receives a new TList built from the argument, and it fills related
			    // data into the entities that list holds.
			    dataProvider.TblUsersProvider.DeepLoad(transactionManager, new PoultryFarmManager.Entities.TList<PoultryFarmManager.Entities.TblUsers>(entityCollection), deep, deepLoadType, childTypes);
				}
			catch(Exception exc)
			{
				if( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
		}
		#endregion
		
		#endregion
		#endregion DeepLoad Methods
		
		#region DeepSave Methods
		/// <summary>
		/// Deep Saves the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Level Deep.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]
		public static bool DeepSave(TblUsers entity)
		{
			// This saves the entity and its children of every type, because Type.EmptyTypes puts
			// no filter on the types.
			return DeepSave(entity, PoultryFarmManager.Data.DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
        
		/// <summary>
		/// Deep Saves the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Level Deep.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]		
		public static bool DeepSave(TblUsers entity, PoultryFarmManager.Data.DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// Unlike Insert and Update, this exception carries no error text.
			if( !entity.IsValid )
			{
				throw new PoultryFarmManager.Entities.EntityNotValidException(entity, "DeepSave");
			}
		    bool retval = false;
			PoultryFarmManager.Data.TransactionManager transactionManager = null;
			try
			{
				bool hasPreviousTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				PoultryFarmManager.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
			    // The entity and its children are saved in one transaction. When this call opened
			    // that transaction, it commits everything together or rolls everything back.
			    retval = dataProvider.TblUsersProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
                if (!hasPreviousTransaction && (transactionManager != null) && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
			// This is false when the provider reported failure or an exception was swallowed by
			// the policy.
			return retval;
		}
		
		#region DeepSave Overloads		
		/// <summary>
		/// Deep Saves the <see cref="TList{IEntity}"/> object with criteria based of the child 
		/// property collections only N Level Deep.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]
		public static bool DeepSave(PoultryFarmManager.Entities.TList<TblUsers> entityCollection)
		{
			return DeepSave(entityCollection, PoultryFarmManager.Data.DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
        
		/// <summary>
		/// Deep Saves the <see cref="TList{IEntity}"/> object with criteria based of the child 
		/// property collections only N Level Deep.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]		
		public static bool DeepSave(PoultryFarmManager.Entities.TList<TblUsers> entityCollection, PoultryFarmManager.Data.DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// One invalid entity rejects the whole batch before anything is saved. No error text
			// is attached.
			if( !entityCollection.IsValid)
			{
				throw new PoultryFarmManager.Entities.EntityNotValidException(entityCollection, "DeepSave");
			}
		    bool retval = false;
			PoultryFarmManager.Data.TransactionManager transactionManager = null;
			try
			{
				bool hasPreviousTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				PoultryFarmManager.Data.Bases.NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
			    // The collection and all selected children share the one transaction, so a failure
			    // on any row rolls back every row written in this call.
			    retval = dataProvider.TblUsersProvider.DeepSave(transactionManager, new PoultryFarmManager.Entities.TList<PoultryFarmManager.Entities.TblUsers>(entityCollection), deepSaveType, childTypes);
                if (!hasPreviousTransaction && (transactionManager != null) && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if( (transactionManager != null) && transactionManager.IsOpen )
					transactionManager.Rollback();
				if( DomainUtil.HandleException(exc, layerExceptionPolicy) )
					throw;
			}
			return retval;
		}
		#endregion
		
		#endregion DeepSave Methods
		///<summary>
		/// Gets the SecurityContext for this object.
		///</summary>
		private static SecurityContext<TblUsers> securityContext = new SecurityContext<TblUsers>();
		#region Exception Policies
		#region LayerExceptionPolicy
        /// <summary>
        /// This names the Enterprise Library exception-handling policy used by every catch block in
        /// this class. Its configured post-handling action decides whether HandleException asks for
        /// a rethrow.
        /// </summary>
        private static readonly string layerExceptionPolicy = "DomainModelExceptionPolicy";
		#endregion
		#endregion
		
		/// <summary>
		/// This is the row cap for every overload that takes no paging arguments. Rows past the
		/// first 10000 are never returned, though the total count still reports them.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;
	}
}
