using System;
using System.Data.SqlTypes;

using PoultryFarmManager.Data;
using PoultryFarmManager.Entities;
using PoultryFarmManager.Data.Bases;

namespace PoultryFarmManager.ComponentLayer
{
	/// <summary>
	/// An object representation of the 'ExpenseCategory' table. [No description found in the database]
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class ExpenseCategory : ExpenseCategoryBase
	{
			
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="ExpenseCategory"/> class.
		/// </summary>
		public ExpenseCategory() : base()
		{
		}
		#endregion	
	}
}
