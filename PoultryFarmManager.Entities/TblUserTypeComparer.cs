using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlTypes;
using PoultryFarmManager.Entities;

namespace PoultryFarmManager.Entities
{
	/// <summary>
	/// Compares two TblUserType instances for sorting purposes.
	/// </summary>
	public class TblUserTypeComparer : System.Collections.Generic.IComparer<TblUserType>
	{
		/// <summary>
		/// With the parameterless constructor this holds Id.
		/// </summary>
		TblUserTypeColumn whichComparison = TblUserTypeColumn.Id;
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="TblUserTypeComparer"/> class.
		/// </summary>
		public TblUserTypeComparer() {}

		/// <summary>
		/// Initializes a new instance of the <see cref="TblUserTypeComparer"/> class with a specified comparison.
		/// </summary>
		/// <param name="column">The <see cref="TblUserTypeColumn"/> to sort and compare on.</param>
		public TblUserTypeComparer(TblUserTypeColumn column)
		{
			this.whichComparison = column;
		}
		#endregion

		#region Compare Methods

		/// <summary>
		/// Determines whether the specified TblUserType instances are considered equal. 
		/// </summary>
		/// <param name="a">The first <see cref="TblUserType"/> to compare.</param>
		/// <param name="b">The second <see cref="TblUserType"/> to compare.</param>
		/// <returns>true if the specified TblUserType instances are equal; otherwise, false.</returns>
		public bool Equals(TblUserType a, TblUserType b)
		{
			return this.Compare(a, b) == 0;
		}
		
		/// <summary>
		/// this method serves as a hash function for a particular type.
		/// </summary>
		/// <param name="entity">A <see cref="TblUserType"/> instance</param>
		/// <returns>A hash code for the current TblUserType.</returns>
		public int GetHashCode(TblUserType entity)
		{
			// Uses the entity's own hash, which is not derived from the compared column, so it
			// need not agree with Equals here.
			return entity.GetHashCode();
		}
		
		/// <summary>
		/// Compares two <see cref="TblUserType"/> instances based on a given sort column.
		/// </summary>
		/// <param name="a">The first <see cref="TblUserType"/> to compare.</param>
		/// <param name="b">The second <see cref="TblUserType"/> to compare.</param>
		/// <returns>neg if a less; 0 if equal; pos if a greater</returns>
		public int Compare(TblUserType a, TblUserType b)
		{	
			// The column is matched by its enum name, so each TblUserTypeColumn member must share
			// its name with an entity property.
			EntityPropertyComparer comparer = new EntityPropertyComparer(this.whichComparison.ToString());
			return comparer.Compare(a, b);
		}
		#endregion Compare Methods

		/// <summary>
		/// Gets and Sets the property which this Comparer compares.
		/// </summary>
		public TblUserTypeColumn WhichComparison
		{
			get { return this.whichComparison; }
			set { this.whichComparison = value; }
		}
	} // End Class
} // End Namespace
