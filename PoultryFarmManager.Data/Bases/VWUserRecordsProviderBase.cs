using System;
using System.Data;
using PoultryFarmManager.Entities;
using System.Collections.Generic;


namespace PoultryFarmManager.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="VWUserRecordsProviderBase"/> implementation.
	/// It exposes methods that map to view specific stored procedures (if any) defined in the database.
	/// </summary>
	public abstract class VWUserRecordsProviderBaseCore : EntityViewProviderBase<PoultryFarmManager.Entities.VWUserRecords>
	{
		#region Helper Functions
		/// <summary>
		/// Fill a VList&lt;VWUserRecords&gt; From a DataReader.
		/// </summary>
		/// <param name="reader">'SqlDataReader' containing the results.</param>
		/// <param name="rows">The results from the SqlDataReader will be fill on this collection</param>
		/// <param name="start">Integer value of which row to start</param>
		/// <param name="pageLength">Maximum number of rows to return</param>
		/// <returns>A 'List&lt;VWUserRecords&gt;'!</returns>		
		protected VList<VWUserRecords> Fill(IDataReader reader, VList<VWUserRecords> rows, int start, int pageLength)
		{
			// Rows before start are read and discarded, so start is a zero-based offset. For
			// example, start 10 and pageLength 5 return rows 10 to 14. reader.Read() runs before
			// the pageLength test, so one extra row is consumed once the page is full. A negative
			// pageLength never reaches zero, so every remaining row is read.
			for (int i = 0; reader.Read() && pageLength != 0; i++)
			{
				// skip rows before the starting row
				if (i < start)
					continue;
				
				VWUserRecords c;
			
				if (DataRepository.Provider.UseEntityFactory)
				{
					c = EntityManager.CreateViewEntity<VWUserRecords>("VWUserRecords", DataRepository.Provider.EntityCreationalFactoryType);
				}
				else
				{
					c = new VWUserRecords();
				}
				// Columns read with a direct cast must never be DBNull, or the cast throws
				// InvalidCastException. Only MiddleName and Description are mapped to null.
				c.Id = (System.Int64)reader["Id"];
				c.UserId = (System.Int64)reader["UserId"];
				c.FirstName = (System.String)reader["FirstName"];
				c.MiddleName = (reader.IsDBNull(reader.GetOrdinal("MiddleName")))?null:(System.String)reader["MiddleName"];
				c.LastName = (System.String)reader["LastName"];
				c.UserTypeId = (System.Int32)reader["UserTypeId"];
				c.UserTypeName = (System.String)reader["UserTypeName"];
				c.Date = (System.DateTime)reader["Date"];
				c.TotalWeight = (System.Decimal)reader["TotalWeight"];
				c.Pieces = (System.Int64)reader["Pieces"];
				c.Price = (System.Decimal)reader["Price"];
				c.TotalPrice = (System.Decimal)reader["TotalPrice"];
				c.PreviousBalance = (System.Decimal)reader["PreviousBalance"];
				c.Paid = (System.Decimal)reader["Paid"];
				c.TotalBalance = (System.Decimal)reader["TotalBalance"];
				c.Description = (reader.IsDBNull(reader.GetOrdinal("Description")))?null:(System.String)reader["Description"];
				// Marks the freshly loaded values as the unchanged baseline, so the entity does
				// not look modified after loading.
				c.AcceptChanges();
				
				rows.Add(c);
				pageLength--;
			}
			
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="PoultryFarmManager.Entities.VWUserRecords"/> object from the <see cref="System.Data.IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="System.Data.IDataReader"/> to read from.</param>
		/// <param name="entity">The <see cref="PoultryFarmManager.Entities.VWUserRecords"/> object to refresh.</param>
		protected void RefreshEntity(IDataReader reader, VWUserRecords entity)
		{
			// The result of Read is not checked. If there is no row, the column reads below throw
			// instead of leaving the entity untouched.
			reader.Read();
			
			entity.Id = (System.Int64)reader["Id"];
			entity.UserId = (System.Int64)reader["UserId"];
			entity.FirstName = (System.String)reader["FirstName"];
			entity.MiddleName = (reader.IsDBNull(reader.GetOrdinal("MiddleName")))?null:(System.String)reader["MiddleName"];
			entity.LastName = (System.String)reader["LastName"];
			entity.UserTypeId = (System.Int32)reader["UserTypeId"];
			entity.UserTypeName = (System.String)reader["UserTypeName"];
			entity.Date = (System.DateTime)reader["Date"];
			entity.TotalWeight = (System.Decimal)reader["TotalWeight"];
			entity.Pieces = (System.Int64)reader["Pieces"];
			entity.Price = (System.Decimal)reader["Price"];
			entity.TotalPrice = (System.Decimal)reader["TotalPrice"];
			entity.PreviousBalance = (System.Decimal)reader["PreviousBalance"];
			entity.Paid = (System.Decimal)reader["Paid"];
			entity.TotalBalance = (System.Decimal)reader["TotalBalance"];
			entity.Description = (reader.IsDBNull(reader.GetOrdinal("Description")))?null:(System.String)reader["Description"];
			
			// The reader is closed here, so the caller cannot read further result sets from it.
			reader.Close();
			entity.AcceptChanges();
		}
		#endregion		
	}

	///<summary>
	/// Represents the base class which use to implement <see cref="VWUserRecordsProviderBase"/>.
	///</summary>
	public abstract class VWUserRecordsProviderBase : VWUserRecordsProviderBaseCore
	{
	} // end class
	
} // end namespace
