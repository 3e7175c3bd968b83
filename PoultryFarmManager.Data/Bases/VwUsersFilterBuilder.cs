using System;
using PoultryFarmManager.Entities;

namespace PoultryFarmManager.Data.Bases
{
	/// <summary>
	/// Class for subgenerating filter queries.
	/// </summary>		
	/// <remarks>
	/// This class is suited for building advanced queries(e.g. select * from Employee where EmployeeID &gt; 3 and EmployeeID &lt; 7).
	/// It contains helper methods to build queries that will include AND and OR operators.
	/// </remarks>
	[System.CLSCompliant(true)]
	public class VwUsersFilterBuilder : PoultryFarmManager.Data.Bases.SqlFilterBuilder<VwUsersColumn>
	{
		#region Constructors
		/// <summary>
		/// Creates a new <see cref="VwUsersFilterBuilder"></see> instance.
		/// </summary>
		public VwUsersFilterBuilder() : base()
		{
		}

		/// <summary>
		/// Creates a new <see cref="VwUsersFilterBuilder"></see> instance.
		/// </summary>
		/// <param name="ignoreCase">Use <see langword="false"/> if you want case sensitive filter query for for databases like(e.g. SQL Server but not MS Access)</param>
		public VwUsersFilterBuilder(bool ignoreCase):base(ignoreCase) 
		{
		}

		/// <summary>
		/// Creates a new <see cref="VwUsersFilterBuilder"></see> instance using.
		/// </summary>
		/// <param name="ignoreCase">Use <see langword="false"/> if you want case sensitive filter query for for databases like(e.g. SQL Server but not MS Access)</param>
		/// <param name="useAnd">Use <see langword="false"/> to build filter query with OR condition, otherwise use <see langword="true"/>.</param>
		public VwUsersFilterBuilder(bool ignoreCase,bool useAnd):base(ignoreCase,useAnd) 
		{
		}
		#endregion
	}
}
