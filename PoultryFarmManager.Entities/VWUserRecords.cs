/*
 * Holds one row of per-user record data as a bindable object that tracks its own edit state.
 * VWUserRecordsBase stores sixteen values: identifiers, name parts, a user type, a date, a weight,
 * a piece count, and price and balance amounts. Each data setter ignores a value equal to the
 * current one; otherwise it stores the value, sets the dirty flag and raises PropertyChanged with
 * the matching VWUserRecordsColumn name. AcceptChanges resets the new, dirty and deleted flags,
 * and Copy, Clone and MakeCopyOf each return a fresh, accepted VWUserRecords. Equality compares
 * the sixteen data values and nothing else.
 */
using System;
using System.Globalization;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace PoultryFarmManager.Entities 
{
	/*
		The VWUserRecords object implements core features within it's base
		object VWUserRecordsBase. Although NOT recommended, you can change
		the member accessors of VWUserRecordsBase.
	 */	
	[System.Serializable()]
	[ToolboxItemAttribute("VWUserRecordsBase"), CLSCompliant(true)]
	public abstract class VWUserRecordsBase : IComparable, ICloneable, INotifyPropertyChanged
	{
		#region Private Members		
		/// <summary>
		/// These start values match what the parameterless constructor leaves. The three strings
		/// whose setters reject null start empty, while MiddleName and Description start null, so
		/// assigning these same defaults later changes nothing and leaves the object clean.
		/// </summary>
		long _id = 0;
		long _userId = 0;
		string _firstName = String.Empty;
		string _middleName = null;
		string _lastName = String.Empty;
		int _userTypeId = 0;
		string _userTypeName = String.Empty;
		DateTime _date = DateTime.MinValue;
		decimal _totalWeight = 0.0M;
		long _pieces = 0;
		decimal _price = 0.0M;
		/// <summary>
		/// The price, paid and balance amounts are stored independently, and no setter recomputes
		/// one from another. Changing Price, for example, leaves TotalPrice and TotalBalance as
		/// they were.
		/// </summary>
		decimal _totalPrice = 0.0M;
		decimal _previousBalance = 0.0M;
		decimal _paid = 0.0M;
		decimal _totalBalance = 0.0M;
		string _description = null;
		/// <summary>
		/// Edit-state flags: a new object starts new, clean and not deleted, and AcceptChanges is
		/// the one method that resets all three together.
		/// </summary>
		private bool _isDeleted = false;
		private bool _isDirty = false;
		private bool _isNew = true;
		/// <summary>
		/// Tag holds caller data kept outside the row. It never marks the object dirty, Copy does
		/// not carry it, and Equals ignores it.
		/// </summary>
		private object _tag;
		/// <summary>
		/// The handler list is non-serialized, so subscribers are not written out, and a
		/// deserialized instance starts with no handlers.
		/// </summary>
		[NonSerializedAttribute()]
		private System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
		#endregion
		
		#region CONSTRUCTOR
		public VWUserRecordsBase()
		{ }
		/// <summary>
		/// This constructor writes the fields directly and skips the setters. It applies no null
		/// checks to firstName, lastName or userTypeName, sets no dirty flag and raises no events,
		/// so the object stays new and clean.
		/// </summary>
		public VWUserRecordsBase(long id, long userId, string firstName, string middleName, string lastName, int userTypeId, string userTypeName, DateTime date, decimal totalWeight, long pieces, decimal price, decimal totalPrice, decimal previousBalance, decimal paid, decimal totalBalance, string description)
		{
			this._id = id;
			this._userId = userId;
			this._firstName = firstName;
			this._middleName = middleName;
			this._lastName = lastName;
			this._userTypeId = userTypeId;
			this._userTypeName = userTypeName;
			this._date = date;
			this._totalWeight = totalWeight;
			this._pieces = pieces;
			this._price = price;
			this._totalPrice = totalPrice;
			this._previousBalance = previousBalance;
			this._paid = paid;
			this._totalBalance = totalBalance;
			this._description = description;
		}
		#endregion
		
		#region Factory methods
	
	
/// <summary>
/// Creates a new <see cref="VWUserRecords"/> instance.
/// </summary>
/// <param name="id">Parameter is not nullable.</param>
/// <param name="userId">Parameter is not nullable.</param>
/// <param name="firstName">Parameter is not nullable.</param>
/// <param name="middleName">Parameter is nullable.</param>
/// <param name="lastName">Parameter is not nullable.</param>
/// <param name="userTypeId">Parameter is not nullable.</param>
/// <param name="userTypeName">Parameter is not nullable.</param>
/// <param name="date">Parameter is not nullable.</param>
/// <param name="totalWeight">Parameter is not nullable.</param>
/// <param name="pieces">Parameter is not nullable.</param>
/// <param name="price">Parameter is not nullable.</param>
/// <param name="totalPrice">Parameter is not nullable.</param>
/// <param name="previousBalance">Parameter is not nullable.</param>
/// <param name="paid">Parameter is not nullable.</param>
/// <param name="totalBalance">Parameter is not nullable.</param>
/// <param name="description">Parameter is nullable.</param>
public static VWUserRecords CreateVWUserRecords(long id, long userId, string firstName, string middleName, string lastName, int userTypeId, string userTypeName, DateTime date, decimal totalWeight, long pieces, decimal price, decimal totalPrice, decimal previousBalance, decimal paid, decimal totalBalance, string description)
{
	// The setters run in the order shown, so a null firstName, lastName or userTypeName throws
	// ArgumentNullException at that setter and no object is returned. Otherwise any value that
	// differs from its default leaves the result dirty, and IsNew stays true.
	VWUserRecords newVWUserRecords = new VWUserRecords();
	newVWUserRecords.Id = id;
	newVWUserRecords.UserId = userId;
	newVWUserRecords.FirstName = firstName;
	newVWUserRecords.MiddleName = middleName;
	newVWUserRecords.LastName = lastName;
	newVWUserRecords.UserTypeId = userTypeId;
	newVWUserRecords.UserTypeName = userTypeName;
	newVWUserRecords.Date = date;
	newVWUserRecords.TotalWeight = totalWeight;
	newVWUserRecords.Pieces = pieces;
	newVWUserRecords.Price = price;
	newVWUserRecords.TotalPrice = totalPrice;
	newVWUserRecords.PreviousBalance = previousBalance;
	newVWUserRecords.Paid = paid;
	newVWUserRecords.TotalBalance = totalBalance;
	newVWUserRecords.Description = description;
	return newVWUserRecords;
}

		#endregion
	
		#region Public Properties
			
		[Description(""), Bindable(true)]
		public virtual long Id
		{
			get { return _id; }
			set
			{
				// Every data setter returns here when the value is unchanged, leaving IsDirty as
				// it was and raising no event.
				if(_id == value)	
					return;
					
				_id = value;
				_isDirty = true;
				OnPropertyChanged(VWUserRecordsColumn.Id.ToString());
			}
		}
		
		
		[Description(""), Bindable(true)]
		public virtual long UserId
		{
			get { return _userId; }
			set
			{
				if(_userId == value)	
					return;
					
				_userId = value;
				_isDirty = true;
				OnPropertyChanged(VWUserRecordsColumn.UserId.ToString());
			}
		}
		
		
		[Description(""), Bindable(true)]
		public virtual string FirstName
		{
			get { return _firstName; }
			set
			{
				// The null test comes before the equality test, so assigning null throws even when
				// the current value is already set.
				if(value==null) 
					throw new System.ArgumentNullException("value", "FirstName does not allow null values.");
				if(_firstName == value)	
					return;
					
				_firstName = value;
				_isDirty = true;
				OnPropertyChanged(VWUserRecordsColumn.FirstName.ToString());
			}
		}
		
		
		[Description(""), Bindable(true)]
		public virtual string MiddleName
		{
			get { return _middleName; }
			set
			{     
								
				// MiddleName accepts null, and string == treats null and null as equal, so that
				// assignment does nothing.
				if(_middleName == value)	
					return;
					
				_middleName = value;
				_isDirty = true;
				OnPropertyChanged(VWUserRecordsColumn.MiddleName.ToString());
			}
		}
		
		
		[Description(""), Bindable(true)]
		public virtual string LastName
		{
			get { return _lastName; }
			set
			{
				// LastName rejects null in the same way as FirstName, before any comparison.
				if(value==null) 
					throw new System.ArgumentNullException("value", "LastName does not allow null values.");
				if(_lastName == value)	
					return;
					
				_lastName = value;
				_isDirty = true;
				OnPropertyChanged(VWUserRecordsColumn.LastName.ToString());
			}
		}
		
		
		[Description(""), Bindable(true)]
		public virtual int UserTypeId
		{
			get { return _userTypeId; }
			set
			{
				if(_userTypeId == value)	
					return;
					
				_userTypeId = value;
				_isDirty = true;
				OnPropertyChanged(VWUserRecordsColumn.UserTypeId.ToString());
			}
		}
		
		
		[Description(""), Bindable(true)]
		public virtual string UserTypeName
		{
			get { return _userTypeName; }
			set
			{
				// UserTypeName also rejects null before comparing.
				if(value==null) 
					throw new System.ArgumentNullException("value", "UserTypeName does not allow null values.");
				if(_userTypeName == value)	
					return;
					
				_userTypeName = value;
				_isDirty = true;
				OnPropertyChanged(VWUserRecordsColumn.UserTypeName.ToString());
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
				OnPropertyChanged(VWUserRecordsColumn.Date.ToString());
			}
		}
		
		
		[Description(""), Bindable(true)]
		public virtual decimal TotalWeight
		{
			get { return _totalWeight; }
			set
			{
				// Decimal == ignores trailing zeros. Setting 2.50M when 2.5M is stored therefore
				// returns early, leaving IsDirty unchanged and keeping the stored scale.
				if(_totalWeight == value)	
					return;
					
				_totalWeight = value;
				_isDirty = true;
				OnPropertyChanged(VWUserRecordsColumn.TotalWeight.ToString());
			}
		}
		
		
		[Description(""), Bindable(true)]
		public virtual long Pieces
		{
			get { return _pieces; }
			set
			{
				// Pieces is a whole-number count, compared and stored as a long.
				if(_pieces == value)	
					return;
					
				_pieces = value;
				_isDirty = true;
				OnPropertyChanged(VWUserRecordsColumn.Pieces.ToString());
			}
		}
		
		
		[Description(""), Bindable(true)]
		public virtual decimal Price
		{
			get { return _price; }
			set
			{
				if(_price == value)	
					return;
					
				_price = value;
				_isDirty = true;
				OnPropertyChanged(VWUserRecordsColumn.Price.ToString());
			}
		}
		
		
		[Description(""), Bindable(true)]
		public virtual decimal TotalPrice
		{
			get { return _totalPrice; }
			set
			{
				if(_totalPrice == value)	
					return;
					
				_totalPrice = value;
				_isDirty = true;
				OnPropertyChanged(VWUserRecordsColumn.TotalPrice.ToString());
			}
		}
		
		
		[Description(""), Bindable(true)]
		public virtual decimal PreviousBalance
		{
			get { return _previousBalance; }
			set
			{
				if(_previousBalance == value)	
					return;
					
				_previousBalance = value;
				_isDirty = true;
				OnPropertyChanged(VWUserRecordsColumn.PreviousBalance.ToString());
			}
		}
		
		
		[Description(""), Bindable(true)]
		public virtual decimal Paid
		{
			get { return _paid; }
			set
			{
				if(_paid == value)	
					return;
					
				_paid = value;
				_isDirty = true;
				OnPropertyChanged(VWUserRecordsColumn.Paid.ToString());
			}
		}
		
		
		[Description(""), Bindable(true)]
		public virtual decimal TotalBalance
		{
			get { return _totalBalance; }
			set
			{
				if(_totalBalance == value)	
					return;
					
				_totalBalance = value;
				_isDirty = true;
				OnPropertyChanged(VWUserRecordsColumn.TotalBalance.ToString());
			}
		}
		
		
		[Description(""), Bindable(true)]
		public virtual string Description
		{
			get { return _description; }
			set
			{     
								
				if(_description == value)	
					return;
					
				_description = value;
				_isDirty = true;
				OnPropertyChanged(VWUserRecordsColumn.Description.ToString());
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
         // Unlike IsDirty and IsDeleted, IsNew has a public setter, so callers can change it on
         // its own.
         set {_isNew = value;}
      }

		[Browsable(false), System.Xml.Serialization.XmlIgnore]
		public string ViewName {
			get {return "VWUserRecords";}
	    } 

  		public virtual void AcceptChanges()
  		{
    		_isDeleted = false;
    		_isDirty = false;
        _isNew = false;
        // An empty property name tells binding clients that every property may have changed, so
        // bound views refresh after the reset.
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
    		// This only sets the flag: it raises no event, leaves IsDirty alone, and a later
    		// AcceptChanges clears it.
    		_isDeleted = true;
  		}

  		public virtual VWUserRecordsBase Copy()
  		{
			// The setters dirty the copy, and AcceptChanges below then makes it clean, not new and
			// not deleted, whatever this object's own flags are. Because the setters reject null,
			// the copy can be made only when FirstName, LastName and UserTypeName are non-null,
			// which the constructor with parameters does not guarantee.
			VWUserRecords  copy = new VWUserRecords();
			copy.Id = this.Id;
			copy.UserId = this.UserId;
			copy.FirstName = this.FirstName;
			copy.MiddleName = this.MiddleName;
			copy.LastName = this.LastName;
			copy.UserTypeId = this.UserTypeId;
			copy.UserTypeName = this.UserTypeName;
			copy.Date = this.Date;
			copy.TotalWeight = this.TotalWeight;
			copy.Pieces = this.Pieces;
			copy.Price = this.Price;
			copy.TotalPrice = this.TotalPrice;
			copy.PreviousBalance = this.PreviousBalance;
			copy.Paid = this.Paid;
			copy.TotalBalance = this.TotalBalance;
			copy.Description = this.Description;
			copy.AcceptChanges();
    		return copy;
		}

		public virtual bool Equals(VWUserRecordsBase toObject)
  		{
			if (toObject == null) return false;
			// This call resolves to the static two-argument overload below, because both arguments
			// are VWUserRecordsBase.
			return Equals(this, toObject);
		}

		public static bool Equals(VWUserRecordsBase Object1, VWUserRecordsBase Object2) {
			//Both null
			if (Object1 == null && Object2 == null) { return true; }
			//Only 1 null
			if ((Object1== null && Object2 != null) || (Object1!= null && Object2 == null)) {
				return false;
			}
			
			// All sixteen data values are checked even after a mismatch is found, and Tag and the
			// flags are ignored.
			bool Equal = true;
						if (Object1.Id != Object2.Id )	
				Equal = false; 
	
						if (Object1.UserId != Object2.UserId )	
				Equal = false; 
				
						// String != is ordinal and case-sensitive, so a FirstName of "Ann" and one
						// of "ann" make the records unequal.
						if ( Object1.FirstName != Object2.FirstName)	Equal = false; 

				// Two null MiddleNames count as equal, while null against an empty string counts
				// as different.
				if (Object1.MiddleName != null && Object2.MiddleName != null) {
			if (Object1.MiddleName != Object2.MiddleName)	Equal = false; 
			} else {
			    if ((Object1.MiddleName == null && Object2.MiddleName != null) || 
			        (Object1.MiddleName != null && Object2.MiddleName == null)) {
			        Equal = false; 
			    }
			}
						if ( Object1.LastName != Object2.LastName)	Equal = false; 

						if (Object1.UserTypeId != Object2.UserTypeId )	
				Equal = false; 
	
						if ( Object1.UserTypeName != Object2.UserTypeName)	Equal = false; 

						// DateTime comparison uses ticks only, so two dates with the same ticks
						// but a different Kind still compare equal.
						if (Object1.Date != Object2.Date)	Equal = false; 
	
						// Decimal comparisons ignore scale, so a TotalWeight of 10.0M equals
						// 10.00M.
						if (Object1.TotalWeight != Object2.TotalWeight)	Equal = false; 
	
						if (Object1.Pieces != Object2.Pieces)	Equal = false; 
	
						if (Object1.Price != Object2.Price)	Equal = false; 
	
						if (Object1.TotalPrice != Object2.TotalPrice)	Equal = false; 
	
						if (Object1.PreviousBalance != Object2.PreviousBalance)	Equal = false; 
	
						if (Object1.Paid != Object2.Paid)	Equal = false; 
	
						if (Object1.TotalBalance != Object2.TotalBalance)	Equal = false; 
	
				// Description follows the same null rule as MiddleName.
				if (Object1.Description != null && Object2.Description != null) {
			if (Object1.Description != Object2.Description)	Equal = false; 
			} else {
			    if ((Object1.Description == null && Object2.Description != null) || 
			        (Object1.Description != null && Object2.Description == null)) {
			        Equal = false; 
			    }
			}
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
			// The output is culture-invariant: index 17 is the type name on the first line, and
			// index 16 is the newline that ends each "- Name: value" line. A null MiddleName or
			// Description prints as empty, so MiddleName null gives "- MiddleName: " followed by a
			// newline.
			return String.Format(CultureInfo.InvariantCulture, @"{17}{16}- Id: {0}{16}- UserId: {1}{16}- FirstName: {2}{16}- MiddleName: {3}{16}- LastName: {4}{16}- UserTypeId: {5}{16}- UserTypeName: {6}{16}- Date: {7}{16}- TotalWeight: {8}{16}- Pieces: {9}{16}- Price: {10}{16}- TotalPrice: {11}{16}- PreviousBalance: {12}{16}- Paid: {13}{16}- TotalBalance: {14}{16}- Description: {15}{16}",this.Id,this.UserId,this.FirstName,(this.MiddleName == null)?String.Empty:this.MiddleName.ToString(),this.LastName,this.UserTypeId,this.UserTypeName,this.Date,this.TotalWeight,this.Pieces,this.Price,this.TotalPrice,this.PreviousBalance,this.Paid,this.TotalBalance,(this.Description == null)?String.Empty:this.Description.ToString(), System.Environment.NewLine, this.GetType() );
		}
		#endregion
		
		#region ICloneable Members

		public object Clone()
		{
			// Clone returns the result of Copy, so the clone is accepted and has no Tag and no
			// subscribers.
			return this.Copy();
		}
		
		public static object MakeCopyOf(object x)
		{
			// This works for any ICloneable, not only this type. A null argument fails the type
			// test and ends in NotSupportedException.
			if (x is System.ICloneable) 
				return ((System.ICloneable)x).Clone();
			else
				throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}

		#endregion
	}	
	
	/// <summary>
	/// VWUserRecords wraps a record in the VWUserRecords view.
	/// </summary>
	[Serializable()]
	[CLSCompliant(true)]
	public class VWUserRecords : VWUserRecordsBase
	{
		#region CONSTRUCTOR
		/// <summary>
		/// The base class is abstract, so the factory and Copy need this concrete type, which adds
		/// no members.
		/// </summary>
		public VWUserRecords()
		{}
		#endregion
		
	}	
}
