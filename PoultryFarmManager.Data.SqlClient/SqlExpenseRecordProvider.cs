#region Using Directives

using System;
using System.ComponentModel;
using PoultryFarmManager.Data;
using PoultryFarmManager.Data.Bases;

#endregion Using Directives

namespace PoultryFarmManager.Data.SqlClient
{
	/// <summary>
	/// Concrete SQL Server provider for expense records; all the work is in SqlExpenseRecordProviderBase.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public class SqlExpenseRecordProvider : SqlExpenseRecordProviderBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlExpenseRecordProvider"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		/// <param name="defaultCommandTimeout">The default command timeout.</param>
		public SqlExpenseRecordProvider(string connectionString, bool useStoredProcedure, string providerInvariantName, int defaultCommandTimeout)
			: base(connectionString, useStoredProcedure, providerInvariantName, defaultCommandTimeout){ }

		#endregion Constructors
	}//End Class
} // end namespace
