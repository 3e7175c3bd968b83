using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Web;
using PoultryFarmManager.Entities;
using PoultryFarmManager.Data;
using PoultryFarmManager.Data.Bases;

namespace PoultryFarmManager.ComponentLayer
{
	///<summary>
	/// The base class for <see cref="VwUsers"/> that represents the v_users table.
	///</summary>
	[CLSCompliant(true)]
	[System.ComponentModel.DataObject]
	public class VwUsersBase : PoultryFarmManager.Entities.VwUsers, IComponentEntity
	{
		/// <summary>
		/// Name of the policy given to DomainUtil.HandleException. A true result rethrows, false
		/// swallows the error.
		/// </summary>
		private static readonly string layerExceptionPolicy = "DomainModelExceptionPolicy";
		/// <summary>
		/// Passed as-is to ConnectionScope.ValidateOrCreateTransaction in each read below.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		/// <summary>
		/// Cap for the overloads without paging arguments. They start at row 0 and stop after 10000
		/// users, so later rows are not returned.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;
		
		#region Custom Methods - Add non-generated methods here...
		
		
		
		///<summary>
		/// Creates a new <see cref="VwUsers"/> instance.
		///</summary>
		public static VwUsers CreateVwUsers(long id, string firstName, string middleName, string lastName, string landlineNumber, string mobileNumber, string address, int userType, string name)
		{
			// Binds to the component-layer VwUsers declared below, not Entities.VwUsers, since the
			// enclosing namespace takes precedence over using directives.
			VwUsers entity = new VwUsers();
			
			// Values are copied into the properties unchecked. Null or empty contact fields are
			// kept as they are.
			entity.Id = id;
			entity.FirstName = firstName;
			entity.MiddleName = middleName;
			entity.LastName = lastName;
			entity.LandlineNumber = landlineNumber;
			entity.MobileNumber = mobileNumber;
			entity.Address = address;
			entity.UserType = userType;
			entity.Name = name;
			return entity;
		}
		
		
		
		#endregion
		
		#region Get
		
		///<summary>
		/// Returns rows meeting the whereClause condition, sorted by orderBy.
		///</summary>
		public static VList<VwUsers> Get(string whereClause, string orderBy)
		{
			// The total count from the paged call is ignored.
			int totalCount = -1;
			return Get(whereClause, orderBy, 0, defaultMaxRecords, out totalCount);
		}
		
		///<summary>
		/// Returns a page of rows meeting the whereClause condition, sorted by orderBy.
		///</summary>
		public static VList<VwUsers> Get(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			VList<VwUsers> rows = null;
			// Left at -1, with rows left null, when a failure is swallowed. Callers must check for
			// null.
			totalCount = -1;
			TransactionManager tm = null;
			try
			{
			    // Inside the try so that a failure to obtain the transaction still goes through
			    // the policy, leaving the manager null.
			    tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			    NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				rows = new VList<VwUsers>(DataRepository.VwUsersProvider.Get(tm, whereClause, orderBy, start, pageLength, ref totalCount));
			}
			catch (Exception exc)
			{
				// Rollback happens only if a transaction exists and is still open.
				if (tm != null && tm.IsOpen)
					tm.Rollback();
			
				// A bare throw keeps the original stack trace. When the policy says not to
				// rethrow, null is returned.
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
				
			return rows;
		}
		
		#endregion
		
		#region Get By Index Functions
		
		#region GetPaged
		
		///<summary>
		/// Fill a paged <see cref="VwUsers"/> collection by using the specified filter.
		/// You can also sort the results and return the total item count, along with subsequent pages
		///</summary>
		public static VList<VwUsers> GetPaged(out int totalCount)
		{
			return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
		}

		///<summary>
		/// Fill a paged <see cref="VwUsers"/> collection by using the specified filter.
		/// You can also sort the results and return the total item count, along with subsequent pages
		///</summary>
		public static VList<VwUsers> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		///<summary>
		/// Fill a paged <see cref="VwUsers"/> collection by using the specified filter.
		/// You can also sort the results and return the total item count, along with subsequent pages
		///</summary>
		public static VList<VwUsers> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			VList<VwUsers> rows = null;
			totalCount = -1;
			TransactionManager tm = null;
			try
			{
			    tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			    NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				rows = new VList<VwUsers>(DataRepository.VwUsersProvider.GetPaged(tm, whereClause, orderBy, start, pageLength, ref totalCount));
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen)
					tm.Rollback();
			
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
				
			return rows;
		}

		
		
		#endregion
		
		#region GetTotalItems
		/// <summary>
		/// 	Gets the total number of items in a given collection
		/// </summary>
		/// <param name="totalCount"> The total count. </param>
		/// <returns> An <see cref="System.Int32"/> instance. </returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// Loads up to 10000 rows just to read the count. The result equals the out parameter
			// and is -1 if the read failed quietly.
			GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
			return totalCount;
		}
		#endregion
		
		#endregion
	    
		#region GetAll
		
		///<summary>
		/// Retrieves all rows from the underlying storage
		///</summary>
		public static VList<VwUsers> GetAll()
		{
			int totalCount = -1;
			return GetAll(0, defaultMaxRecords, out totalCount);
		}
	    
		///<summary>
		/// Retrieves paged rows from the underlying storage
		///</summary>
		public static VList<VwUsers> GetAll(int start, int pageLength, out int totalCount)
		{
			VList<VwUsers> rows = null;
			totalCount = -1;
			TransactionManager tm = null;
			try
			{
			    tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			    NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				rows = new VList<VwUsers>(DataRepository.VwUsersProvider.GetAll(tm, start, pageLength, ref totalCount));
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen)
					tm.Rollback();
			
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
				
			return rows;
		}
		
		#endregion
	    
		#region Find By Methods
		
		#region Find
		
		///<summary>
		/// Returns rows meeting the whereclause condition from the DataSource
		///</summary>
		public static VList<VwUsers> Find(SqlFilterParameterCollection parameters)
		{
		    return Find(parameters, null);
		}
		
		
		///<summary>
		/// Returns rows meeting the whereclause condition from the DataSource
		///</summary>
		public static VList<VwUsers> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
		    // Never observed, because the paged Find sets the out parameter to -1 before reading.
		    int count = 0;
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
		}
		
		
		///<summary>
		/// Returns rows meeting the whereclause condition from the DataSource with paging
		///</summary>
		public static VList<VwUsers> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
		    TransactionManager transactionManager = null;
		    VList<VwUsers> list = null;
		    // Still -1 with a null list if the exception is handled without rethrow.
		    count = -1;
			
			try
			{
			    transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			    NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
			    
				list = new VList<VwUsers>(DataRepository.VwUsersProvider.Find(transactionManager, parameters, orderBy, start, pageLength, ref count));
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
			
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
				
			return list;
		}
		
		#endregion
		
		#endregion
		
		
	} // end class
	
	
	///<summary>
	/// Represents the v_users table.
	///</summary>
	[CLSCompliant(true)]
	public class VwUsers : VwUsersBase
	{
		/// <summary>
		/// Concrete type returned by the factory and held in every returned list.
		/// </summary>
		public VwUsers() : base() { }
	}
	
} // end namespace
