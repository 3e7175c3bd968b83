using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.Serialization;

namespace PoultryFarmManager.Entities
{
	/// <summary>
	/// An object representation of the 'Tbl_Users' table.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public partial class TblUsers : TblUsersBase
	{

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="TblUsers"/> class.
		/// </summary>
		public TblUsers()
		{
		}
		#endregion Constructors
	
	}
}
