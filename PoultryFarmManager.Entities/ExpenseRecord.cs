#region using

using System;
using System.Xml.Serialization;
using System.Data.Common;


using PoultryFarmManager.Entities;

#endregion
// Disable ObsoleteAttribute warnings for deprecated Columns
#pragma warning disable 0612

namespace PoultryFarmManager.Entities
{
	///<summary>
	/// An expense record entity.
	///</summary>
	[Serializable]
	[CLSCompliant(true)]
	public class ExpenseRecord : ExpenseRecordBase
	{
		#region Constructors

		///<summary>
		/// Initializes a new instance of the ExpenseRecord class.
		///</summary>
		public ExpenseRecord() : base()
		{
		}

		#endregion Constructors

	}
}
