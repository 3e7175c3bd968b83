using System;
using System.Data;
using PoultryFarmManager.Entities;
using System.Collections.Generic;


namespace PoultryFarmManager.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="VWExpensesProviderBase"/> implementation.
	/// It exposes methods that map to view specific stored procedures (if any) defined in the database.
	/// </summary>
	public abstract class VWExpensesProviderBaseCore : EntityViewProviderBase<PoultryFarmManager.Entities.VWExpenses>
	{
		#region Helper Functions
		/// <summary>
		/// Fill a VList&lt;VWExpenses&gt; From a DataReader.
		/// </summary>
		/// <param name="reader">'SqlDataReader' containing the results.</param>
		/// <param name="rows">The results from the SqlDataReader will be fill on this collection</param>
		/// <param name="start">Integer value of which row to start</param>
		/// <param name="pageLength">Maximum number of rows to return</param>
		/// <returns>A 'List&lt;VWExpenses&gt;'!</returns>		
		protected VList<VWExpenses> Fill(IDataReader reader, VList<VWExpenses> rows, int start, int pageLength)
		{
			for (int i = 0; reader.Read() && pageLength != 0; i++)
			{
				// skip rows before the starting row
				if (i < start)
					continue;
				
				VWExpenses c;
			
				if (DataRepository.Provider.UseEntityFactory)
				{
					c = EntityManager.CreateViewEntity<VWExpenses>("VWExpenses", DataRepository.Provider.EntityCreationalFactoryType);
				}
				else
				{
					c = new VWExpenses();
				}
				// Description is the one nullable column; ExpenseName's setter refuses null.
				c.Id = (System.Int64)reader["Id"];
				c.ExpenseCatId = (System.Int64)reader["ExpenseCatId"];
				c.ExpenseName = (System.String)reader["ExpenseName"];
				c.Date = (System.DateTime)reader["Date"];
				c.Description = (reader.IsDBNull(reader.GetOrdinal("Description")))?null:(System.String)reader["Description"];
				c.Cost = (System.Decimal)reader["Cost"];
				c.AcceptChanges();
				
				rows.Add(c);
				pageLength--;
			}
			
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="PoultryFarmManager.Entities.VWExpenses"/> object from the <see cref="System.Data.IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="System.Data.IDataReader"/> to read from.</param>
		/// <param name="entity">The <see cref="PoultryFarmManager.Entities.VWExpenses"/> object to refresh.</param>
		protected void RefreshEntity(IDataReader reader, VWExpenses entity)
		{
			reader.Read();
			
			entity.Id = (System.Int64)reader["Id"];
			entity.ExpenseCatId = (System.Int64)reader["ExpenseCatId"];
			entity.ExpenseName = (System.String)reader["ExpenseName"];
			entity.Date = (System.DateTime)reader["Date"];
			entity.Description = (reader.IsDBNull(reader.GetOrdinal("Description")))?null:(System.String)reader["Description"];
			entity.Cost = (System.Decimal)reader["Cost"];
			
			reader.Close();
			entity.AcceptChanges();
		}
		#endregion		
	}

	///<summary>
	/// Represents the base class which use to implement <see cref="VWExpensesProviderBase"/>.
	///</summary>
	public abstract class VWExpensesProviderBase : VWExpensesProviderBaseCore
	{
	} // end class
	
} // end namespace
