#region using

using System;
using System.Data.Common;

using PoultryFarmManager.Entities;

#endregion

namespace PoultryFarmManager.Entities
{
	/// <summary>
	/// Provides data for the ColumnChanging and ColumnChanged events.
	/// </summary>
	/// <seealso cref="ExpenseRecordEventHandler"/>
	public class ExpenseRecordEventArgs : EventArgs
	{
		/// <summary>
		/// The column associated with this Event.
		/// </summary>
		private ExpenseRecordColumn column;
		
		/// <summary>
		/// The value of the Column.
		/// </summary>
		private object value;
		
		/// <summary>
		/// Constructs an ExpenseRecordEventArgs.
		/// </summary>
		/// <param name="column">The <see cref="ExpenseRecordColumn"/> that is changing.</param>
		public ExpenseRecordEventArgs(ExpenseRecordColumn column)
		{
			// Value stays null with this constructor.
			this.column = column;
		}    
		
		/// <summary>
		/// Constructs an ExpenseRecordEventArgs.
		/// </summary>
		/// <param name="column">The <see cref="ExpenseRecordColumn"/> that is changing.</param>
		/// <param name="value">The value of the Column</param>
		public ExpenseRecordEventArgs(ExpenseRecordColumn column, object value)
		{
			this.column = column;
			// Holds the old value for ColumnChanging and the new value for ColumnChanged, boxed.
			this.value = value;
		}    
		
		/// <summary>
		/// Gets the Column associated with this Event.
		/// </summary>
		public ExpenseRecordColumn Column
		{
			get {return this.column;}
		}

		/// <summary>
		/// Gets the value of the Column associated with this Event.
		/// </summary>
		public object Value
		{
			get	{return this.value;}
		}
	}
}
