using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using PoultryFarmManager.Entities;
using PoultryFarmManager.Entities.Validation;


namespace PoultryFarmManager.Entities
{	
	///<summary>
	/// An object representation of the 'ExpenseCategory' table.
	///</summary>
	[Serializable]
	[CLSCompliant(true)]
	public class ExpenseCategory : ExpenseCategoryBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ExpenseCategory"/> class.
		/// </summary>
		public ExpenseCategory()
		{
		}
		#endregion Constructors
	}
	
	#region ExpenseCategoryEventArgs class
	/// <summary>
	/// Provides data for the column changed events. 
	/// </summary>
	public class ExpenseCategoryEventArgs : EventArgs
	{
		/// <summary>
		/// The Column and Value properties expose these two fields read-only.
		/// </summary>
		private ExpenseCategoryColumn column;
		/// <summary>
		/// Stays null when the single-argument constructor is used.
		/// </summary>
		private Object value;
		/// <summary>
		/// Initializes a new instance of the ExpenseCategoryEventArgs class.
		/// </summary>
		public ExpenseCategoryEventArgs(ExpenseCategoryColumn column)
		{
			this.column = column;
		}
	
		/// <summary>
		/// Initializes a new instance of the ExpenseCategoryEventArgs class.
		/// </summary>
		public ExpenseCategoryEventArgs(ExpenseCategoryColumn column, Object value)
		{
			this.column = column;
			this.value = value;
		}

		/// <summary>
		/// Gets the column that is changing or has changed.
		/// </summary>
		public ExpenseCategoryColumn Column { get { return column; } }
		/// <summary>
		/// Gets the value of the column.
		/// </summary>
		public object Value { get { return this.value; } }
	}
	
	#endregion	
	
	#region ExpenseCategoryComparer
	
	/// <summary>
	/// This class is an implementation of the 'IComparer' interface.
	/// </summary>
	public class ExpenseCategoryComparer : System.Collections.Generic.IComparer<ExpenseCategory>
	{
		/// <summary>
		/// Defaults to Id when the parameterless constructor is used.
		/// </summary>
		private ExpenseCategoryColumn whichComparison = ExpenseCategoryColumn.Id;

		/// <summary>
		///  Initializes a new instance of the EntityComparer class.
		/// </summary>
		public ExpenseCategoryComparer()
		{
		}
		/// <summary>
		///  Initializes a new instance of the EntityComparer class.
		/// </summary>
		public ExpenseCategoryComparer(ExpenseCategoryColumn column)
		{
			this.whichComparison = column;
		}

 		#region IComparer<ExpenseCategory> Members

		/// <summary>
		/// Determines whether the specified objects are equal.
		/// </summary>
		public bool Equals(ExpenseCategory a, ExpenseCategory b)
		{
			// Equal here means equal in the chosen column only, not in every column.
			return this.Compare(a, b) == 0;
		}
		
		/// <summary>
		/// Returns a hash code for the specified object.
		/// </summary>
		public int GetHashCode(ExpenseCategory entity)
		{
			// Uses the entity's own hash code and ignores the chosen column, so it can disagree
			// with Equals above.
			return entity.GetHashCode();
		}
		
		/// <summary>
		/// Compares two entity objects.
		/// </summary>
		public int Compare(ExpenseCategory a, ExpenseCategory b)
		{
			// The enum name is used as the property name, so each member must match a property of
			// ExpenseCategory.
			return new EntityPropertyComparer(this.whichComparison.ToString()).Compare(a, b);
		}
		
		/// <summary>
		/// Gets or sets which column to do the comparison on.
		/// </summary>
		public ExpenseCategoryColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		}
		#endregion		
	}
	#endregion
}
