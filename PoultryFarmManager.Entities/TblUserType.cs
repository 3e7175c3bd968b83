using System;
using System.Xml.Serialization;
using System.Data.SqlTypes;

using PoultryFarmManager.Entities;

namespace PoultryFarmManager.Entities
{
	/// <summary>
	/// This class is a strongly typed class to represent data
	/// from the '[dbo].[TblUserType]' table.  This object is strongly tied to the database.
	/// Please Note: This class is marked as serializable, 
	/// but it will not successfully serialize unless all objects
	/// contained in the object graph also are marked as serializable.
	/// </summary>
	[Serializable()]
	[CLSCompliant(true)]
	public class TblUserType : TblUserTypeBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="TblUserType"/> class.
		/// </summary>
		public TblUserType() { }
	}
}
