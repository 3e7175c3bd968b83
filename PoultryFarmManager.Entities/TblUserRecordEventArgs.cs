#region Using Directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using PoultryFarmManager.Entities;

#endregion Using Directives

namespace PoultryFarmManager.Entities
{
	/// <summary>
	/// This is the argument type sent to all events in the generated base classes.
	/// </summary>
	public class TblUserRecordEventArgs : System.EventArgs
	{
		private TblUserRecordColumn column;
		/// <summary>
		/// Left null by the single-argument constructor.
		/// </summary>
		private object value;
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="column">The supplied TblUserRecordColumn Changed</param>
		public TblUserRecordEventArgs(TblUserRecordColumn column)
		{
			this.column = column;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="column">The TblUserRecordColumn Changed</param>
		/// <param name="value">The value which will be changed to</param>
		public TblUserRecordEventArgs(TblUserRecordColumn column, object value)
		{
			this.column = column;
			// The base class passes the old value to ColumnChanging and the new value to
			// ColumnChanged, whatever the comments on Value say.
			this.value = value;
		}
		
		/// <summary>
		/// Gets the TblUserRecordColumn which will be changed
		/// </summary>
		public TblUserRecordColumn Column 
		{ get { return column; } }
		
		/// <summary>
		/// Gets the Value that the property will be changed to
		/// </summary>
		public object Value 
		{ get { return value;} }
	}
	
	
	/// <summary>
	/// Custom Comparer for <see cref="TblUserRecord"/> Class
	/// </summary>
	public class TblUserRecordComparer : System.Collections.Generic.IComparer<TblUserRecord>
	{

		/// <summary>
		/// Defaults to Id when the parameterless constructor is used.
		/// </summary>
		TblUserRecordColumn whichComparison = TblUserRecordColumn.Id;
		/// <summary>
		/// Default Constructor
		/// </summary>
		public TblUserRecordComparer()
		{
		}
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="column">The <see cref="TblUserRecordColumn"/> to compare on</param>
		public TblUserRecordComparer(TblUserRecordColumn column)
		{
			this.whichComparison = column;
		}

		#region Equality Members

		/// <summary>
		/// Check if the Left and Right Values are Equal
		/// </summary>
		/// <param name="a">The left TblUserRecord to compare</param>
		/// <param name="b">The right TblUserRecord to compare</param>
		/// <returns>True if left and right Values are Equal</returns>
		public bool Equals(TblUserRecord a, TblUserRecord b)
		{
			// Equality follows the chosen column only, so records that differ elsewhere can still
			// count as equal.
			return (this.Compare(a, b)==0);
		}

		/// <summary>
		/// Gets the Hashcode of the specified instance
		/// </summary>
		/// <param name="entity">The TblUserRecord</param>
		/// <returns>An HashCode of the instance</returns>
		public int GetHashCode(TblUserRecord entity)
		{
			// This hash does not depend on the comparison column, so it need not agree with
			// Equals.
			return entity.GetHashCode();
		}

		#endregion Equality Members

		/// <summary>
		/// Performs a comparison between two instances of TblUserRecord based on the specified Column.
		/// </summary>
		/// <param name="a">The left TblUserRecord to compare</param>
		/// <param name="b">The right TblUserRecord to compare</param>
		/// <returns>The result of the comparison</returns>
		public int Compare(TblUserRecord a, TblUserRecord b)
		{
            // The column name is passed as the property to compare, so the enum names must match
            // the property names.
            return new EntityPropertyComparer(this.whichComparison.ToString()).Compare(a, b);
		}

		/// <summary>
		/// Gets or sets the <see cref="TblUserRecordColumn"/> that we are comparing on.
		/// </summary>
		/// <value>The <see cref="TblUserRecordColumn"/> to compare on.</value>
		public TblUserRecordColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value;}
		}
	}
}
