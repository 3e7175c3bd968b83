/*
 * Holds one row of expense data as a bindable object that tracks its own edit state.
 * VWExpensesBase keeps six data values in private fields. Each data setter ignores a value equal
 * to the current one; otherwise it stores the value, sets the dirty flag and raises
 * PropertyChanged with the matching VWExpensesColumn name. AcceptChanges clears the new, dirty and
 * deleted flags together. Copy, Clone and MakeCopyOf each produce a fresh VWExpenses that is built
 * through the setters and then accepted, and equality compares the six data values only.
 */
using System;
using System.Globalization;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace PoultryFarmManager.Entities 
{
	/*
		The VWExpenses object implements core features within it's base
		object VWExpensesBase. Although NOT recommended, you can change
		the member accessors of VWExpensesBase.
	 */	
	[System.Serializable()]
	[ToolboxItemAttribute("VWExpensesBase"), CLSCompliant(true)]
	public abstract class VWExpensesBase : IComparable, ICloneable, INotifyPropertyChanged
	{
		#region Private Members		
		/// <summary>
		/// These start values match what the parameterless constructor leaves. A setter given the
		/// same default, for example Cost = 0.0M on a new object, therefore returns early without
		/// marking the object dirty.
		/// </summary>
		long _id = 0;
		long _expenseCatId = 0;
		string _expenseName = String.Empty;
		DateTime _date = DateTime.MinValue;
		string _description = null;
		decimal _cost = 0.0M;
		/// <summary>
		/// Edit-state flags: a new object starts new, clean and not deleted, and AcceptChanges is
		/// the one method that resets all three at once.
		/// </summary>
		private bool _isDeleted = false;
		private bool _isDirty = false;
		private bool _isNew = true;
		/// <summary>
		/// Tag holds caller data kept outside the row. Its setter never marks the object dirty,
		/// Copy does not carry it, and Equals ignores it.
		/// </summary>
		private object _tag;
		/// <summary>
		/// The handler list is non-serialized, so subscribers are not written out with the object,
		/// and a deserialized instance starts with no handlers.
		/// </summary>
		[NonSerializedAttribute()]
		private System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
		#endregion
		
		#region CONSTRUCTOR
		public VWExpensesBase()
		{ }
		/// <summary>
		/// This constructor assigns the fields directly and bypasses the setters. It runs no null
		/// check on expenseName, sets no dirty flag and raises no PropertyChanged, so the object
		/// stays new and clean.
		/// </summary>
		public VWExpensesBase(long id, long expenseCatId, string expenseName, DateTime date, string description, decimal cost)
		{
			this._id = id;
			this._expenseCatId = expenseCatId;
			this._expenseName = expenseName;
			this._date = date;
			this._description = description;
			this._cost = cost;
		}
		#endregion
		
		#region Factory methods
	
	
/// <summary>
/// Creates a new <see cref="VWExpenses"/> instance.
/// </summary>
/// <param name="id">Parameter is not nullable.</param>
/// <param name="expenseCatId">Parameter is not nullable.</param>
/// <param name="expenseName">Parameter is not nullable.</param>
/// <param name="date">Parameter is not nullable.</param>
/// <param name="description">Parameter is nullable.</param>
/// <param name="cost">Parameter is not nullable.</param>
public static VWExpenses CreateVWExpenses(long id, long expenseCatId, string expenseName, DateTime date, string description, decimal cost)
{
	// This factory goes through the setters, so any value that differs from its default marks the
	// result dirty while IsNew stays true. A null expenseName throws ArgumentNullException from
	// the ExpenseName setter, and no object is returned.
	VWExpenses newVWExpenses = new VWExpenses();
	newVWExpenses.Id = id;
	newVWExpenses.ExpenseCatId = expenseCatId;
	newVWExpenses.ExpenseName = expenseName;
	newVWExpenses.Date = date;
	newVWExpenses.Description = description;
	newVWExpenses.Cost = cost;
	return newVWExpenses;
}

		#endregion
	
		#region Public Properties
			
		[Description(""), Bindable(true)]
		public virtual long Id
		{
			get { return _id; }
			set
			{
				// Every data setter returns here when the value is unchanged. IsDirty is then left
				// as it was and no event is raised.
				if(_id == value)	
					return;
					
				_id = value;
				_isDirty = true;
				OnPropertyChanged(VWExpensesColumn.Id.ToString());
			}
		}
		
		
		[Description(""), Bindable(true)]
		public virtual long ExpenseCatId
		{
			get { return _expenseCatId; }
			set
			{
				if(_expenseCatId == value)	
					return;
					
				_expenseCatId = value;
				_isDirty = true;
				OnPropertyChanged(VWExpensesColumn.ExpenseCatId.ToString());
			}
		}
		
		
		[Description(""), Bindable(true)]
		public virtual string ExpenseName
		{
			get { return _expenseName; }
			set
			{
				// The null check runs before the equality test, so assigning null always throws,
				// whatever the current value.
				if(value==null) 
					throw new System.ArgumentNullException("value", "ExpenseName does not allow null values.");
				if(_expenseName == value)	
					return;
					
				_expenseName = value;
				_isDirty = true;
				OnPropertyChanged(VWExpensesColumn.ExpenseName.ToString());
			}
		}
		
		
		[Description(""), Bindable(true)]
		public virtual DateTime Date
		{
			get { return _date; }
			set
			{
				if(_date == value)	
					return;
					
				_date = value;
				_isDirty = true;
				OnPropertyChanged(VWExpensesColumn.Date.ToString());
			}
		}
		
		
		[Description(""), Bindable(true)]
		public virtual string Description
		{
			get { return _description; }
			set
			{     
								
				// Unlike ExpenseName, Description accepts null, and string == treats two nulls as
				// equal, so assigning null over null does nothing.
				if(_description == value)	
					return;
					
				_description = value;
				_isDirty = true;
				OnPropertyChanged(VWExpensesColumn.Description.ToString());
			}
		}
		
		
		[Description(""), Bindable(true)]
		public virtual decimal Cost
		{
			get { return _cost; }
			set
			{
				if(_cost == value)	
					return;
					
				_cost = value;
				_isDirty = true;
				OnPropertyChanged(VWExpensesColumn.Cost.ToString());
			}
		}
		
		
		[Bindable(false), Localizable(false)]
		[System.ComponentModel.Description("Object containing data to be associated with this object")]
		public virtual object Tag
		{
			get	{ return _tag; }
			set
			{
				// On object this is a reference comparison. A new reference is stored without
				// raising an event or setting IsDirty.
				if(_tag == value)	
					return;
					
				_tag = value;
			}
		}
		

		#endregion
		
		#region Public Methods
		
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public virtual bool IsDeleted
		{
			get { return _isDeleted; }
		}

		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
    	public virtual bool IsDirty
    	{
      		get { return _isDirty; }
		}

      [System.Xml.Serialization.XmlIgnore]
      [Browsable(false)]
      public virtual bool IsNew
      {
         get { return _isNew; }
         // Unlike IsDirty and IsDeleted, IsNew has a public setter, so callers can change it
         // without touching the other flags.
         set {_isNew = value;}
      }

		[Browsable(false), System.Xml.Serialization.XmlIgnore]
		public string ViewName {
			get {return "VWExpenses";}
	    } 

  		public virtual void AcceptChanges()
  		{
    		_isDeleted = false;
    		_isDirty = false;
        _isNew = false;
        // An empty property name tells binding clients that every property may have changed, so
        // bound views refresh after the flags reset.
        OnPropertyChanged(string.Empty);
		}

		/// <summary>
	    /// CancelChanges currently not supported. If used will throw NotSupportedException.
	    /// </summary>
	    public virtual void CancelChanges()
		{
			throw new NotSupportedException("Method currently not Supported.");
		}

  		public virtual void MarkToDelete()
  		{
    		// This only sets the flag: IsDirty is untouched, no event is raised, and a later
    		// AcceptChanges clears it again.
    		_isDeleted = true;
  		}

  		public virtual VWExpensesBase Copy()
  		{
			// The setters mark the copy dirty, and AcceptChanges below then leaves it clean, not
			// new and not deleted, whatever this object's own flags are.
			VWExpenses  copy = new VWExpenses();
			copy.Id = this.Id;
			copy.ExpenseCatId = this.ExpenseCatId;
			copy.ExpenseName = this.ExpenseName;
			copy.Date = this.Date;
			copy.Description = this.Description;
			copy.Cost = this.Cost;
			copy.AcceptChanges();
    		return copy;
		}

		public virtual bool Equals(VWExpensesBase toObject)
  		{
			if (toObject == null) return false;
			// This call resolves to the static two-argument overload below, because both arguments
			// are VWExpensesBase.
			return Equals(this, toObject);
		}

		public static bool Equals(VWExpensesBase Object1, VWExpensesBase Object2) {
			//Both null
			if (Object1 == null && Object2 == null) { return true; }
			//Only 1 null
			if ((Object1== null && Object2 != null) || (Object1!= null && Object2 == null)) {
				return false;
			}
			
			// Every field is checked rather than stopping at the first mismatch, and Tag and the
			// flags are not compared. Decimal comparison ignores scale, so Cost 5.0M equals 5.00M,
			// and DateTime comparison uses ticks only.
			bool Equal = true;
						if (Object1.Id != Object2.Id )	
				Equal = false; 
	
						if (Object1.ExpenseCatId != Object2.ExpenseCatId )	
				Equal = false; 
				
						if ( Object1.ExpenseName != Object2.ExpenseName)	Equal = false; 

						if (Object1.Date != Object2.Date)	Equal = false; 
	
				// Two null Descriptions count as equal, while null against an empty string counts
				// as different.
				if (Object1.Description != null && Object2.Description != null) {
			if (Object1.Description != Object2.Description)	Equal = false; 
			} else {
			    if ((Object1.Description == null && Object2.Description != null) || 
			        (Object1.Description != null && Object2.Description == null)) {
			        Equal = false; 
			    }
			}
						if (Object1.Cost != Object2.Cost)	Equal = false; 
			return Equal;
		}
		
		#region IComparable Members
		public virtual int CompareTo(object obj)
		{
			throw new NotSupportedException();
		}
		#endregion

		#endregion
		
		#region INotifyPropertyChanged Members

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			// The synchronized accessors lock on this instance while the delegate is combined or
			// removed.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add 
			{
				_propertyChanged = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(_propertyChanged, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove 
			{
				_propertyChanged = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(_propertyChanged, value);
			}
		}
		
		protected virtual void OnPropertyChanged(string propertyName)
		{
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}
		protected virtual void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
		{
			// The event is raised only when at least one handler is attached.
			if(null != _propertyChanged)
				_propertyChanged(this, e);
		}
		#endregion

		#region ToString()
		public override string ToString()
  		{
			// The output is culture-invariant: the type name comes first, then one "- Name: value"
			// line per property, and a null Description prints as empty. For example, Id 3 and
			// Cost 12.5 give the lines "- Id: 3" and "- Cost: 12.5".
			return String.Format(CultureInfo.InvariantCulture, @"{7}{6}- Id: {0}{6}- ExpenseCatId: {1}{6}- ExpenseName: {2}{6}- Date: {3}{6}- Description: {4}{6}- Cost: {5}{6}",this.Id,this.ExpenseCatId,this.ExpenseName,this.Date,(this.Description == null)?String.Empty:this.Description.ToString(),this.Cost, System.Environment.NewLine, this.GetType() );
		}
		#endregion
		
		#region ICloneable Members

		public object Clone()
		{
			return this.Copy();
		}
		
		public static object MakeCopyOf(object x)
		{
			// This works for any ICloneable, not only this type. A null argument fails the type
			// test and also ends in NotSupportedException.
			if (x is System.ICloneable) 
				return ((System.ICloneable)x).Clone();
			else
				throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}

		#endregion
	}	
	
	/// <summary>
	/// VWExpenses wraps a record in the VWExpenses view.
	/// </summary>
	[Serializable()]
	[CLSCompliant(true)]
	public class VWExpenses : VWExpensesBase
	{
		#region CONSTRUCTOR
		/// <summary>
		/// The base class is abstract, so the factory and Copy need this concrete type, which adds
		/// no members.
		/// </summary>
		public VWExpenses()
		{}
		#endregion
		
	}	
}
