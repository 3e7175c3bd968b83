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
	/// The base class for <see cref="VWExpenses"/> that represents the v_w_expenses table.
	///</summary>
	[CLSCompliant(true)]
	[System.ComponentModel.DataObject]
	public class VWExpensesBase : PoultryFarmManager.Entities.VWExpenses, IComponentEntity
	{
		/// <summary>
		/// Policy name handed to DomainUtil.HandleException in every catch below. Its result
		/// decides whether the exception is rethrown or swallowed.
		/// </summary>
		private static readonly string layerExceptionPolicy = "DomainModelExceptionPolicy";
		/// <summary>
		/// Passed unchanged to ConnectionScope.ValidateOrCreateTransaction by every read in this
		/// class.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		/// <summary>
		/// Row cap for overloads that take no page size. They read from row 0 and return at most
		/// 10000 rows, so with 10500 matches the last 500 are not returned.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;
		
		#region Custom Methods - Add non-generated methods here...
		
		
		
		///<summary>
		/// Creates a new <see cref="VWExpenses"/> instance.
		///</summary>
		public static VWExpenses CreateVWExpenses(long id, long expenseCatId, string expenseName, DateTime date, string description, decimal cost)
		{
			// Inside this namespace the unqualified name binds to the component-layer VWExpenses
			// declared below, not the Entities type, so callers get the subclass.
			VWExpenses entity = new VWExpenses();
			
			// Arguments are stored as given, with no checks, and null strings stay null.
			entity.Id = id;
			entity.ExpenseCatId = expenseCatId;
			entity.ExpenseName = expenseName;
			entity.Date = date;
			entity.Description = description;
			entity.Cost = cost;
			return entity;
		}
		
		
		
		#endregion
		
		#region Get
		
		///<summary>
		/// Returns rows meeting the whereClause condition, sorted by orderBy.
		///</summary>
		public static VList<VWExpenses> Get(string whereClause, string orderBy)
		{
			// The total count reported by the paged overload is discarded here.
			int totalCount = -1;
			return Get(whereClause, orderBy, 0, defaultMaxRecords, out totalCount);
		}
		
		///<summary>
		/// Returns a page of rows meeting the whereClause condition, sorted by orderBy.
		///</summary>
		public static VList<VWExpenses> Get(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			VList<VWExpenses> rows = null;
			// These stay -1 and null when the policy swallows a failure, so callers must cope with
			// a null list.
			totalCount = -1;
			TransactionManager tm = null;
			try
			{
			    // Obtained inside the try so that a failure here also reaches the policy. The
			    // manager is then still null, which the catch checks.
			    tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			    NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				rows = new VList<VWExpenses>(DataRepository.VWExpensesProvider.Get(tm, whereClause, orderBy, start, pageLength, ref totalCount));
			}
			catch (Exception exc)
			{
				// Rolls back only a transaction that was obtained and is still open.
				if (tm != null && tm.IsOpen)
					tm.Rollback();
			
				// A bare throw keeps the original stack trace. If the policy returns false,
				// execution falls through and null is returned.
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
				
			return rows;
		}
		
		#endregion
		
		#region Get By Index Functions
		
		#region GetPaged
		
		///<summary>
		/// Fill a paged <see cref="VWExpenses"/> collection by using the specified filter.
		/// You can also sort the results and return the total item count, along with subsequent pages
		///</summary>
		public static VList<VWExpenses> GetPaged(out int totalCount)
		{
			return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
		}

		///<summary>
		/// Fill a paged <see cref="VWExpenses"/> collection by using the specified filter.
		/// You can also sort the results and return the total item count, along with subsequent pages
		///</summary>
		public static VList<VWExpenses> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		///<summary>
		/// Fill a paged <see cref="VWExpenses"/> collection by using the specified filter.
		/// You can also sort the results and return the total item count, along with subsequent pages
		///</summary>
		public static VList<VWExpenses> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			VList<VWExpenses> rows = null;
			totalCount = -1;
			TransactionManager tm = null;
			try
			{
			    tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			    NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				rows = new VList<VWExpenses>(DataRepository.VWExpensesProvider.GetPaged(tm, whereClause, orderBy, start, pageLength, ref totalCount));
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
			// Reads up to 10000 rows just to learn the count. The return value equals the out
			// parameter and is -1 when a failure is swallowed.
			GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
			return totalCount;
		}
		#endregion
		
		#endregion
	    
		#region GetAll
		
		///<summary>
		/// Retrieves all rows from the underlying storage
		///</summary>
		public static VList<VWExpenses> GetAll()
		{
			int totalCount = -1;
			return GetAll(0, defaultMaxRecords, out totalCount);
		}
	    
		///<summary>
		/// Retrieves paged rows from the underlying storage
		///</summary>
		public static VList<VWExpenses> GetAll(int start, int pageLength, out int totalCount)
		{
			VList<VWExpenses> rows = null;
			totalCount = -1;
			TransactionManager tm = null;
			try
			{
			    tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			    NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
				rows = new VList<VWExpenses>(DataRepository.VWExpensesProvider.GetAll(tm, start, pageLength, ref totalCount));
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
		public static VList<VWExpenses> Find(SqlFilterParameterCollection parameters)
		{
		    return Find(parameters, null);
		}
		
		
		///<summary>
		/// Returns rows meeting the whereclause condition from the DataSource
		///</summary>
		public static VList<VWExpenses> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
		    // This 0 is never seen, because the paged overload sets the out parameter to -1 before
		    // reading.
		    int count = 0;
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
		}
		
		
		///<summary>
		/// Returns rows meeting the whereclause condition from the DataSource with paging
		///</summary>
		public static VList<VWExpenses> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
		    TransactionManager transactionManager = null;
		    VList<VWExpenses> list = null;
		    count = -1;
			
			try
			{
			    transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			    NetTiersProvider DataRepository = ConnectionScope.Current.DataProvider;
			    
				list = new VList<VWExpenses>(DataRepository.VWExpensesProvider.Find(transactionManager, parameters, orderBy, start, pageLength, ref count));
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
	/// Represents the v_w_expenses table.
	///</summary>
	[CLSCompliant(true)]
	public class VWExpenses : VWExpensesBase
	{
		/// <summary>
		/// Concrete type built by the factory and used as the element type of every list returned
		/// above.
		/// </summary>
		public VWExpenses() : base() { }
	}
	
} // end namespace
