using System;
using System.Xml.Serialization;
using System.Data.SqlTypes;
using PoultryFarmManager.Entities;

namespace PoultryFarmManager.Entities
{
	
	/// <summary>
	/// Defines an instance of an TblUserType event.
	/// </summary>
	public class TblUserTypeEventArgs : System.EventArgs
	{
		/// <summary>
		/// The value is the old value in ColumnChanging and the new value in ColumnChanged, as
		/// passed by the entity; it is null when the one-argument constructor is used.
		/// </summary>
		private TblUserTypeColumn column;
		private object value;
 
		/// <summary>
		/// Defines an instance of an TblUserType event.
		/// </summary>
		public TblUserTypeEventArgs(TblUserTypeColumn column)
		{
			this.column = column;
		}
		 
		/// <summary>
		/// Defines an instance of an TblUserType event.
		/// </summary>
		public TblUserTypeEventArgs(TblUserTypeColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		/// <summary>
		/// Gets the column this event is taking place on.
		/// </summary>
		public TblUserTypeColumn Column
		{
			get { return this.column; }
		}

		/// <summary>
		/// Gets the value this column is changing to.
		/// </summary>
		public object Value
		{
			get { return this.value; }
		}

	} // End Class	
}
