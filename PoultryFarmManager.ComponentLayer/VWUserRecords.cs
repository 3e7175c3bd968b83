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
	/// The base class for <see cref="VWUserRecords"/> that represents the v_w_user_records table.
	///</summary>
	[CLSCompliant(true)]
	[System.ComponentModel.DataObject]
	public class VWUserRecordsBase : PoultryFarmManager.Entities.VWUserRecords, IComponentEntity
	{
		/// <summary>
		/// Policy name for DomainUtil.HandleException in each catch. Its boolean result alone
		/// decides whether the caught exception is rethrown.
		/// </summary>
		private static readonly string layerExceptionPolicy = "DomainModelExceptionPolicy";
		/// <summary>
		/// Handed unchanged to ConnectionScope.ValidateOrCreateTransaction by every read here.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		/// <summary>
		/// Upper bound used when no page size is given. Reads then cover rows 0 to 9999 only, so
		/// 12000 matching records yield 10000.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;
		
		#region Custom Methods - Add non-generated methods here...
		
		
		
		///<summary>
		/// Creates a new <see cref="VWUserRecords"/> instance.
		///</summary>
		public static VWUserRecords CreateVWUserRecords(long id, long userId, string firstName, string middleName, string lastName, int userTypeId, string userTypeName, DateTime date, decimal totalWeight, long pieces, decimal price, decimal totalPrice, decimal previousBalance, decimal paid, decimal totalBalance, string description)
		{
			// Resolves to the component-layer VWUserRecords below, not the Entities base, because
			// names in the current namespace win over imports.
			VWUserRecords entity = new VWUserRecords();
			// Every value is stored as passed. Nothing here derives TotalPrice from Price and
			// Pieces, or TotalBalance from PreviousBalance and Paid, so inconsistent figures are
			// kept.
			entity.Id = id;
			entity.UserId = userId;
			entity.FirstName = firstName;
			entity.MiddleName = middleName;
			entity.LastName = lastName;
			entity.UserTypeId = userTypeId;
			entity.UserTypeName = userTypeName;
			entity.Date = date;
			entity.TotalWeight = totalWeight;
			entity.Pieces = pieces;
			entity.Price = price;
			entity.TotalPrice = totalPrice;
			entity.PreviousBalance = previousBalance;
			entity.Paid = paid;
			entity.TotalBalance = totalBalance;
			entity.Description = description;
			return entity;
		}
		
		
		
		#endregion
		
		#region Get
		
		///<summary>
		/// Returns rows meeting the whereClause condition, sorted by orderBy.
		///</summary>
		public static VList<VWUserRecords> Get(string whereClause, string orderBy)
		{
			// The count reported by the paged overload is thrown away.
			int totalCount = -1;
			return Get(whereClause, orderBy, 0, defaultMaxRecords, out totalCount);
		}
		
		///<summary>
		/// Returns a page of rows meeting the whereClause condition, sorted by orderBy.
		///</summary>
		public static VList<VWUserRecords> Get(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			VList<VWUserRecords> rows = null;
			// Remain -1 and null if the policy swallows an error, so a null list means the read
			// failed.
			totalCount = -1;
			TransactionManager tm = null;
			try
			{
			    // Kept inside the try so that failing to get a transaction is also handled by the
			    // policy. The manager is then still null.
			    tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			    NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				rows = new VList<VWUserRecords>(DataRepository.VWUserRecordsProvider.Get(tm, whereClause, orderBy, start, pageLength, ref totalCount));
			}
			catch (Exception exc)
			{
				// Only an obtained, still-open transaction is rolled back.
				if (tm != null && tm.IsOpen)
					tm.Rollback();
			
				// The bare throw preserves the stack trace. A false result lets the method return
				// null instead.
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
				
			return rows;
		}
		
		#endregion
		
		#region Get By Index Functions
		
		#region GetPaged
		
		///<summary>
		/// Fill a paged <see cref="VWUserRecords"/> collection by using the specified filter.
		/// You can also sort the results and return the total item count, along with subsequent pages
		///</summary>
		public static VList<VWUserRecords> GetPaged(out int totalCount)
		{
			return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
		}

		///<summary>
		/// Fill a paged <see cref="VWUserRecords"/> collection by using the specified filter.
		/// You can also sort the results and return the total item count, along with subsequent pages
		///</summary>
		public static VList<VWUserRecords> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		///<summary>
		/// Fill a paged <see cref="VWUserRecords"/> collection by using the specified filter.
		/// You can also sort the results and return the total item count, along with subsequent pages
		///</summary>
		public static VList<VWUserRecords> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			VList<VWUserRecords> rows = null;
			totalCount = -1;
			TransactionManager tm = null;
			try
			{
			    tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			    NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				rows = new VList<VWUserRecords>(DataRepository.VWUserRecordsProvider.GetPaged(tm, whereClause, orderBy, start, pageLength, ref totalCount));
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
			// Fetches up to 10000 rows only to obtain the count. The return value duplicates the
			// out parameter and is -1 after a swallowed failure.
			GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
			return totalCount;
		}
		#endregion
		
		#endregion
	    
		#region GetAll
		
		///<summary>
		/// Retrieves all rows from the underlying storage
		///</summary>
		public static VList<VWUserRecords> GetAll()
		{
			int totalCount = -1;
			return GetAll(0, defaultMaxRecords, out totalCount);
		}
	    
		///<summary>
		/// Retrieves paged rows from the underlying storage
		///</summary>
		public static VList<VWUserRecords> GetAll(int start, int pageLength, out int totalCount)
		{
			VList<VWUserRecords> rows = null;
			totalCount = -1;
			TransactionManager tm = null;
			try
			{
			    tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			    NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				rows = new VList<VWUserRecords>(DataRepository.VWUserRecordsProvider.GetAll(tm, start, pageLength, ref totalCount));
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
		public static VList<VWUserRecords> Find(SqlFilterParameterCollection parameters)
		{
		    return Find(parameters, null);
		}
		
		
		///<summary>
		/// Returns rows meeting the whereclause condition from the DataSource
		///</summary>
		public static VList<VWUserRecords> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
		    // The initial 0 is overwritten, since the callee assigns -1 to the out parameter
		    // first.
		    int count = 0;
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
		}
		
		
		///<summary>
		/// Returns rows meeting the whereclause condition from the DataSource with paging
		///</summary>
		public static VList<VWUserRecords> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
		    TransactionManager transactionManager = null;
		    VList<VWUserRecords> list = null;
		    // Stays -1, with the list null, when the policy does not rethrow.
		    count = -1;
			
			try
			{
			    transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			    NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
			    
				list = new VList<VWUserRecords>(DataRepository.VWUserRecordsProvider.Find(transactionManager, parameters, orderBy, start, pageLength, ref count));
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
	/// Represents the v_w_user_records table.
	///</summary>
	[CLSCompliant(true)]
	public class VWUserRecords : VWUserRecordsBase
	{
		/// <summary>
		/// Concrete subclass produced by the factory and used as the element type of every returned
		/// list.
		/// </summary>
		public VWUserRecords() : base() { }
	}
	
} // end namespace
