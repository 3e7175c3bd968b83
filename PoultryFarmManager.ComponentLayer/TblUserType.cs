using System;
using System.Data.SqlTypes;
using PoultryFarmManager.Data;

using PoultryFarmManager.ComponentLayer;

namespace PoultryFarmManager.ComponentLayer
{
	#region TblUserType

	/// <summary>
	/// This class represent an object in PoultryFarmManager.ComponentLayer layer. Its purpose is to manage the data in the corresponding entity.
	/// </summary>
	[Serializable, CLSCompliant(true)]
	public class TblUserType : TblUserTypeBase
	{
		#region Constructors
		///<summary>
		/// Creates a new <see cref="TblUserType"/> instance.
		///</summary>
		public TblUserType():base(){}		
		#endregion Constructors
	} // End Class
	#endregion TblUserType
} // End namespace
