using System;
using PoultryFarmManager.Entities;

namespace PoultryFarmManager.Data.Bases
{
	/// <summary>
	/// Class for subgenerating parameterized filter queries.
	/// </summary>		
	/// <remarks>
	/// This class is suited for building advanced queries(e.g. select * from Customers where customerName like @customerName).
	/// It contains helper methods to build queries with parameters.
	/// The query uses only AND operators.
	/// </remarks>
	[System.CLSCompliant(true)]
	public class VwUsersParameterBuilder : PoultryFarmManager.Data.Bases.ParameterizedSqlFilterBuilder<VwUsersColumn>
	{
		#region Constructors
		/// <summary>
		/// Creates a new <see cref="VwUsersParameterBuilder"></see> instance.
		/// </summary>
		public VwUsersParameterBuilder() : base()
		{
		}

		/// <summary>
		/// Creates a new <see cref="VwUsersParameterBuilder"></see> instance.
		/// </summary>
		/// <param name="ignoreCase">Use <see langword="false"/> if you want case sensitive parameter query (e.g. SQL Server but not MS Access)</param>
		public VwUsersParameterBuilder(bool ignoreCase):base(ignoreCase) 
		{
		}

		/// <summary>
		/// Creates a new <see cref="VwUsersParameterBuilder"></see> instance using.
		/// </summary>
		/// <param name="ignoreCase">Use <see langword="false"/> if you want case sensitive parameter query (e.g. SQL Server but not MS Access)</param>
		/// <param name="useAnd">Use <see langword="false"/> to build parameter query with OR condition, otherwise use <see langword="true"/>.</param>
		public VwUsersParameterBuilder(bool ignoreCase,bool useAnd):base(ignoreCase,useAnd) 
		{
		}
		#endregion
	}
}
