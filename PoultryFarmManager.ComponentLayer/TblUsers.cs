using System;
using System.Data.SqlTypes;
using System.Web;
using PoultryFarmManager.Data;
using PoultryFarmManager.Entities;

/// <summary>
/// Summary description for TblUser
/// </summary>
namespace PoultryFarmManager.ComponentLayer
{
     #region TblUsers
	
	/// <summary>
	/// This class represent an object in the PoultryFarmManager.ComponentLayer layer.
	/// </summary>
	[Serializable, CLSCompliant(true)]
	public class TblUsers : TblUsersBase
	{
		#region Constructors
		///<summary>
		/// Creates a new <see cref="TblUsers"/> instance.
		///</summary>
		public TblUsers():base(){}		
		#endregion Constructors

	} // End class
	#endregion TblUsers
} // End namespace
