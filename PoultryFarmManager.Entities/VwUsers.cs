using System;
using System.Xml.Serialization;

namespace PoultryFarmManager.Entities
{
	/// <summary>
	/// Encapsulates the 'VW_Users' table
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class VwUsers : VwUsersBase
	{
		 
		/// <summary>
		/// Initializes a new instance of the <see cref="PoultryFarmManager.Entities.VwUsers"></see> class.
		/// </summary>
		public VwUsers ()
		{
		} 

}
}
