using System;
using System.Data;
using PoultryFarmManager.Entities;
using System.Collections.Generic;


namespace PoultryFarmManager.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="VwUsersProviderBase"/> implementation.
	/// It exposes methods that map to view specific stored procedures (if any) defined in the database.
	/// </summary>
	public abstract class VwUsersProviderBaseCore : EntityViewProviderBase<PoultryFarmManager.Entities.VwUsers>
	{
		#region Helper Functions
		/// <summary>
		/// Fill a VList&lt;VwUsers&gt; From a DataReader.
		/// </summary>
		/// <param name="reader">'SqlDataReader' containing the results.</param>
		/// <param name="rows">The results from the SqlDataReader will be fill on this collection</param>
		/// <param name="start">Integer value of which row to start</param>
		/// <param name="pageLength">Maximum number of rows to return</param>
		/// <returns>A 'List&lt;VwUsers&gt;'!</returns>		
		protected VList<VwUsers> Fill(IDataReader reader, VList<VwUsers> rows, int start, int pageLength)
		{
			// start counts rows from zero, and skipped rows are still pulled from the reader. The
			// pageLength test runs only after Read succeeds, so the row after a full page is
			// consumed and dropped. Any negative pageLength means no limit.
			for (int i = 0; reader.Read() && pageLength != 0; i++)
			{
				// skip rows before the starting row
				if (i < start)
					continue;
				
				VwUsers c;
			
				if (DataRepository.Provider.UseEntityFactory)
				{
					c = EntityManager.CreateViewEntity<VwUsers>("VwUsers", DataRepository.Provider.EntityCreationalFactoryType);
				}
				else
				{
					c = new VwUsers();
				}
				// Id, FirstName, LastName, UserType and Name are cast directly, so a DBNull in any
				// of them throws InvalidCastException. The optional contact columns become null
				// instead.
				c.Id = (System.Int64)reader["Id"];
				c.FirstName = (System.String)reader["FirstName"];
				c.MiddleName = (reader.IsDBNull(reader.GetOrdinal("MiddleName")))?null:(System.String)reader["MiddleName"];
				c.LastName = (System.String)reader["LastName"];
				c.LandlineNumber = (reader.IsDBNull(reader.GetOrdinal("LandlineNumber")))?null:(System.String)reader["LandlineNumber"];
				c.MobileNumber = (reader.IsDBNull(reader.GetOrdinal("MobileNumber")))?null:(System.String)reader["MobileNumber"];
				c.Address = (reader.IsDBNull(reader.GetOrdinal("Address")))?null:(System.String)reader["Address"];
				c.UserType = (System.Int32)reader["UserType"];
				c.Name = (System.String)reader["Name"];
				// Accepting changes after all setters keeps the loaded entity from reporting
				// itself as modified.
				c.AcceptChanges();
				
				rows.Add(c);
				pageLength--;
			}
			
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="PoultryFarmManager.Entities.VwUsers"/> object from the <see cref="System.Data.IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="System.Data.IDataReader"/> to read from.</param>
		/// <param name="entity">The <see cref="PoultryFarmManager.Entities.VwUsers"/> object to refresh.</param>
		protected void RefreshEntity(IDataReader reader, VwUsers entity)
		{
			// Only the first row is used. An empty result makes the column reads below throw.
			reader.Read();
			
			entity.Id = (System.Int64)reader["Id"];
			entity.FirstName = (System.String)reader["FirstName"];
			entity.MiddleName = (reader.IsDBNull(reader.GetOrdinal("MiddleName")))?null:(System.String)reader["MiddleName"];
			entity.LastName = (System.String)reader["LastName"];
			entity.LandlineNumber = (reader.IsDBNull(reader.GetOrdinal("LandlineNumber")))?null:(System.String)reader["LandlineNumber"];
			entity.MobileNumber = (reader.IsDBNull(reader.GetOrdinal("MobileNumber")))?null:(System.String)reader["MobileNumber"];
			entity.Address = (reader.IsDBNull(reader.GetOrdinal("Address")))?null:(System.String)reader["Address"];
			entity.UserType = (System.Int32)reader["UserType"];
			entity.Name = (System.String)reader["Name"];
			
			// The reader is closed before the entity is marked unchanged, so it cannot be reused
			// by the caller.
			reader.Close();
			entity.AcceptChanges();
		}
		#endregion		
	}

	///<summary>
	/// Represents the base class which use to implement <see cref="VwUsersProviderBase"/>.
	///</summary>
	public abstract class VwUsersProviderBase : VwUsersProviderBaseCore
	{
	} // end class
	
} // end namespace
