using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Data.Common;


using PoultryFarmManager.Entities;

namespace PoultryFarmManager.Entities
{
	#region ExpenseRecordComparer class

	/// <summary>
	/// The <see cref='ExpenseRecordComparer'/> compare class.
	/// </summary>
	/// <remarks>
	/// Use this class to compare two <see cref='ExpenseRecord'/>
	/// objects on a given property.<br></br>
	/// <example>
	///		ExpenseRecordComparer comparer = new ExpenseRecordComparer(ExpenseRecordColumn.MyProperty);<br></br>
	///		<br></br>
	///		Array.Sort(MyExpenseRecordObject, comparer);
	///	</example>
	/// </remarks>
	public class ExpenseRecordComparer : IComparer<ExpenseRecord>
	{

		/// <summary>
		/// The column on which the comparison is made.
		/// </summary>
		private ExpenseRecordColumn whichComparison = ExpenseRecordColumn.Id;

		/// <summary>
		/// Construct an instance of this comparer
		/// </summary>
		public ExpenseRecordComparer(){}
		
		/// <summary>
		/// Construct an instance of this comparer
		/// </summary>
		/// <param name="column">The column.</param>
		public ExpenseRecordComparer(ExpenseRecordColumn column)
		{
			// The parameterless constructor compares by Id until WhichComparison is set.
			this.whichComparison = column;
		}

		#region IComparer<ExpenseRecord> Members
		
		/// <summary>
		/// Determines whether two instances are equal on the selected column.
		/// </summary>
		public bool Equals(ExpenseRecord a, ExpenseRecord b)
		{
			// Equality here means equal only on the chosen column, not on the whole entity.
			return (Compare(a,b) == 0);
		}

		/// <summary>
		/// Returns the hash code of the given entity.
		/// </summary>
		public int GetHashCode(ExpenseRecord entity)
		{
			// Uses the entity's own hash, which is not tied to the compared column. Throws on a
			// null entity.
			return entity.GetHashCode();
		}
		#endregion

		#region IComparer Members

		/// <summary>
		/// Compares two object based on the specified whichCompararison.
		/// </summary>
		/// <param name="a">An object to compare.</param>
		/// <param name="b">An object to compare.</param>
		/// <returns>The result of the comparison. "0" if equal, negative if 'a' is less than 'b' and positive if 'a' is greater than 'b'.</returns>
		public int Compare(ExpenseRecord a, ExpenseRecord b)
		{
			// Compares by property name, so each enum member's name must match a property on
			// ExpenseRecord. A new comparer is built on every call.
			EntityPropertyComparer comparer = new EntityPropertyComparer(this.whichComparison.ToString());
			return comparer.Compare(a, b);		
		}

		#endregion

		/// <summary>
		/// The <see cref="ExpenseRecordColumn"/> comparison to make.
		/// </summary>
		/// <value>The compare.</value>
		public ExpenseRecordColumn WhichComparison
		{
			get { return this.whichComparison; }
			set { this.whichComparison = value; }
		}
	}

	#endregion ExpenseRecordComparer class
}
