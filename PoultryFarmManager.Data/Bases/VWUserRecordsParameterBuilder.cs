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
	public class VWUserRecordsParameterBuilder : PoultryFarmManager.Data.Bases.ParameterizedSqlFilterBuilder<VWUserRecordsColumn>
	{
		#region Constructors
		/// <summary>
		/// Creates a new <see cref="VWUserRecordsParameterBuilder"></see> instance.
		/// </summary>
		public VWUserRecordsParameterBuilder() : base()
		{
		}

		/// <summary>
		/// Creates a new <see cref="VWUserRecordsParameterBuilder"></see> instance.
		/// </summary>
		/// <param name="ignoreCase">Use <see langword="false"/> if you want case sensitive parameter query (e.g. SQL Server but not MS Access)</param>
		public VWUserRecordsParameterBuilder(bool ignoreCase):base(ignoreCase) 
		{
		}

		/// <summary>
		/// Creates a new <see cref="VWUserRecordsParameterBuilder"></see> instance using.
		/// </summary>
		/// <param name="ignoreCase">Use <see langword="false"/> if you want case sensitive parameter query (e.g. SQL Server but not MS Access)</param>
		/// <param name="useAnd">Use <see langword="false"/> to build parameter query with OR condition, otherwise use <see langword="true"/>.</param>
		public VWUserRecordsParameterBuilder(bool ignoreCase,bool useAnd):base(ignoreCase,useAnd) 
		{
		}
		#endregion
	}
}
