namespace PoultryFarmManager.Entities
{
	using System;
	using System.Globalization;
	using System.Xml.Serialization;
	using System.ComponentModel;
	using System.Data.Common;
	using System.Threading;
    
	/// <summary>
	///  Encapsulates the 'VW_Users' table
	/// </summary>
	[Serializable, ToolboxItem("VwUsersBase"), CLSCompliant(true)]
	public abstract class VwUsersBase : IComparable, ICloneable, INotifyPropertyChanged
	{		
#region INotifyPropertyChanged Members

		/// <summary>
		/// Handlers are left out of serialization, so a deserialized object starts with no
		/// listeners.
		/// </summary>
		[NonSerialized]
		private PropertyChangedEventHandler onPropertyChanged;
		
		/// <summary>
		/// Raised when a property on this object has been changed.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				PropertyChangedEventHandler handler = this.onPropertyChanged;
				PropertyChangedEventHandler previous;
				
				do 
				{
					previous = handler;
					PropertyChangedEventHandler newHandler = previous;
					newHandler += value;
					
					// Delegates are immutable, so the combined list is built aside and swapped in
					// only if the field still holds the list that was read. If another thread
					// changed it in between, the loop retries with the newer list, and no
					// subscription is lost.
					handler = Interlocked.CompareExchange(ref this.onPropertyChanged, newHandler, previous);
				} 
				while (!ReferenceEquals( handler, previous ));
			}
			remove
			{
				PropertyChangedEventHandler handler = this.onPropertyChanged;
				PropertyChangedEventHandler previous;
				
				do 
				{ 
					previous = handler; 
					PropertyChangedEventHandler newHandler = previous;
					newHandler -= value; 
					// Same lock-free retry as in add. Removing a handler that is not attached
					// leaves the list as it was, so the swap succeeds on the first pass.
					handler = Interlocked.CompareExchange(ref this.onPropertyChanged, newHandler, previous);
				} 
				while ( ! ReferenceEquals( handler, previous ) );
			}
		}

		/// <summary>
		/// Raises the PropertyChange event. (INotifyPropertyChanged implementation)
		/// </summary>
		/// <param name="propertyName">Name of changing property.</param>
		protected virtual void OnPropertyChanged(string propertyName) 
		{
			OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Raises the PropertyChange event. (INotifyPropertyChanged implementation)
		/// </summary>
		/// <param name="e">PropertyChangedEventArgs which holds the PropertyName of changing property.</param>
		protected virtual void OnPropertyChanged(PropertyChangedEventArgs e) 
		{
			if ( this.onPropertyChanged != null ) 
			{
				this.onPropertyChanged(this, e);
			}
		}
#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="PoultryFarmManager.Entities.VwUsersBase"></see> Object.
		/// </summary>
		public VwUsersBase()
		{
		}

		 
		/// <summary>
		/// Initializes a new instance of the <see cref="PoultryFarmManager.Entities.VwUsersBase"></see> class
		/// </summary>
		/// <param name="id"><see cref="Id">Id</see> Value</param>
		/// <param name="firstName"><see cref="FirstName">FirstName</see> Value</param>
		/// <param name="middleName"><see cref="MiddleName">MiddleName</see> Value</param>
		/// <param name="lastName"><see cref="LastName">LastName</see> Value</param>
		/// <param name="landlineNumber"><see cref="LandlineNumber">LandlineNumber</see> Value</param>
		/// <param name="mobileNumber"><see cref="MobileNumber">MobileNumber</see> Value</param>
		/// <param name="address"><see cref="Address">Address</see> Value</param>
		/// <param name="userType"><see cref="UserType">UserType</see> Value</param>
		/// <param name="name"><see cref="Name">Name</see> Value</param>
		public VwUsersBase(long id, string firstName, string middleName, string lastName, string landlineNumber, string mobileNumber, string address, Int32 userType, string name)
		{  
			// Fields are assigned directly, so the setters' null checks, IsDirty and change events
			// are all bypassed. A null FirstName, LastName or Name passed here is stored as is.
			this._id = id;
			this._firstName = firstName;
			this._middleName = middleName;
			this._lastName = lastName;
			this._landlineNumber = landlineNumber;
			this._mobileNumber = mobileNumber;
			this._address = address;
			this._userType = userType;
			this._name = name;
		}

	
   		/// <summary>
		/// Create A <see cref="PoultryFarmManager.Entities.VwUsers"></see> object.
   		/// </summary>
   		public static VwUsers CreateVwUsers(long id, string firstName, string middleName, string lastName, string landlineNumber, string mobileNumber, string address, Int32 userType, string name)
		{
			// Values go through the setters, so a null FirstName, LastName or Name throws
			// ArgumentNullException. Any value that differs from the field default leaves the
			// object IsDirty, and it stays IsNew.
			VwUsers newVwUsers = new VwUsers();
			newVwUsers.Id = id;
			newVwUsers.FirstName = firstName;
			newVwUsers.MiddleName = middleName;
			newVwUsers.LastName = lastName;
			newVwUsers.LandlineNumber = landlineNumber;
			newVwUsers.MobileNumber = mobileNumber;
			newVwUsers.Address = address;
			newVwUsers.UserType = userType;
			newVwUsers.Name = name;
			return newVwUsers;
		}

   		#region Private Members
		
		private object _tag;
		private long _id = 0;
		private string _firstName = String.Empty;
		private string _middleName = null;
		private string _lastName = String.Empty;
		private string _landlineNumber = null;
		private string _mobileNumber = null;
		private string _address = null;
		private Int32 _userType = 0;
		private string _name = String.Empty;
		private bool _isDeleted;
		private bool _isDirty;
		/// <summary>
		/// A record counts as new until AcceptChanges runs or IsNew is set.
		/// </summary>
		private bool _isNew = true;
		#endregion
	
		#region Public Properties
				
		/// <value>This property is Long.</value>
		[Description(""), Bindable(true)]
		public virtual long Id
		{
			get{ return _id; }
			set
			{
				// Assigning the current value changes nothing: IsDirty keeps its state and no
				// event is raised.
				if(_id!=value)
				{
					_id = value;
					_isDirty = true;
					 // The event carries the VwUsersColumn member name, so those names must stay
					 // equal to the property names for bound listeners to match.
					 OnPropertyChanged(VwUsersColumn.Id.ToString());		
				}
			}
		}

		/// <remarks>SQL mapping type: <b>VarChar</b></remarks>
		/// <value>This property is NVarChar.</value>
		[Description(""), Bindable(true)]
		public virtual string FirstName
		{
			get	{ return _firstName; }
			set
			{
				// The check comes before the comparison, so null is never stored. FirstName,
				// LastName and Name start as String.Empty rather than null.
				if(value == null) throw new ArgumentNullException("value", "FirstName does not allow null values.");
				if(_firstName != value)
				{
					_firstName = value;
					_isDirty = true;
					 OnPropertyChanged(VwUsersColumn.FirstName.ToString());		
				}
			}
		}

		/// <remarks>SQL mapping type: <b>VarChar</b></remarks>
		/// <value>This property is NVarChar.</value>
		[Description(""), Bindable(true)]
		public virtual string MiddleName
		{
			get	{ return _middleName; }
			set
			{
				if(_middleName != value)
				{
					_middleName = value;
					_isDirty = true;
					 OnPropertyChanged(VwUsersColumn.MiddleName.ToString());		
				}
			}
		}

		/// <remarks>SQL mapping type: <b>VarChar</b></remarks>
		/// <value>This property is NVarChar.</value>
		[Description(""), Bindable(true)]
		public virtual string LastName
		{
			get	{ return _lastName; }
			set
			{
				if(value == null) throw new ArgumentNullException("value", "LastName does not allow null values.");
				if(_lastName != value)
				{
					_lastName = value;
					_isDirty = true;
					 OnPropertyChanged(VwUsersColumn.LastName.ToString());		
				}
			}
		}

		/// <remarks>SQL mapping type: <b>VarChar</b></remarks>
		/// <value>This property is NVarChar.</value>
		[Description(""), Bindable(true)]
		public virtual string LandlineNumber
		{
			get	{ return _landlineNumber; }
			set
			{
				if(_landlineNumber != value)
				{
					_landlineNumber = value;
					_isDirty = true;
					 OnPropertyChanged(VwUsersColumn.LandlineNumber.ToString());		
				}
			}
		}

		/// <remarks>SQL mapping type: <b>VarChar</b></remarks>
		/// <value>This property is NVarChar.</value>
		[Description(""), Bindable(true)]
		public virtual string MobileNumber
		{
			get	{ return _mobileNumber; }
			set
			{
				if(_mobileNumber != value)
				{
					_mobileNumber = value;
					_isDirty = true;
					 OnPropertyChanged(VwUsersColumn.MobileNumber.ToString());		
				}
			}
		}

		/// <remarks>SQL mapping type: <b>VarChar</b></remarks>
		/// <value>This property is NVarChar.</value>
		[Description(""), Bindable(true)]
		public virtual string Address
		{
			get	{ return _address; }
			set
			{
				if(_address != value)
				{
					_address = value;
					_isDirty = true;
					 OnPropertyChanged(VwUsersColumn.Address.ToString());		
				}
			}
		}

		/// <remarks>SQL mapping type: <b>Int</b></remarks>
		/// <value>This property is Int.</value>
		[Description(""), Bindable(true)]
		public virtual Int32 UserType
		{
			get{ return _userType; }
			set
			{
				if(_userType!=value)
				{
					_userType = value;
					_isDirty = true;
					 OnPropertyChanged(VwUsersColumn.UserType.ToString());		
				}
			}
		}

		/// <remarks>SQL mapping type: <b>NVarChar</b></remarks>
		/// <value>This property is NVarChar.</value>
		[Description(""), Bindable(true)]
		public virtual string Name
		{
			get	{ return _name; }
			set
			{
				if(value == null) throw new ArgumentNullException("value", "Name does not allow null values.");
				if(_name != value)
				{
					_name = value;
					_isDirty = true;
					 OnPropertyChanged(VwUsersColumn.Name.ToString());		
				}
			}
		}
		/// <summary> 
		/// For Internal use
		/// </summary> 
		[Localizable(false),Bindable(false), Description("Object containing data to be associated with this object")]
		public virtual object Tag
		{
			get{ return _tag; }
			set
			{
				// Tag never marks the record dirty, raises no event, and is neither compared by
				// Equals nor copied.
				if(_tag != value)
				{
					_tag = value;
				}
			}
		}


		/// <summary>
		/// Represents the state of a record, tells whether it is deleted
		/// </summary>
		[Browsable(false), XmlIgnore]
		public virtual bool IsDeleted { get { return _isDeleted; }}

		/// <summary>
		/// Represents whether the propeties on a record have been modified
		/// </summary>
		[Browsable(false), XmlIgnore] 
		public virtual bool IsDirty { get { return _isDirty; } }

		/// <summary>
		/// Represents whether the record is new or not
		/// </summary>
		[Browsable(false), XmlIgnore]
		public virtual bool IsNew
		{
			get { return _isNew; }
			// Unlike the other state flags, this one can be set from outside. Setting it raises no
			// event and leaves IsDirty alone.
			set { _isNew = value; }
		}
		
		#endregion
		
		/// <summary> 
		/// The name of this table is VwUsers.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public string ViewName{ get { return "VwUsers"; } }
	
		#region Public Methods
		/// <summary>
		/// The default is to set IsNew, IsDeleted, and IsDirty all to
		/// <c>false.</c> This is the return to "normal" object state. Note
		/// that this should naturally be called after creation of a
		/// new object and after a save of existing data. If the object
		/// doesn't make obvious sense to save, the user may wish to
		/// initialize a new object and then start setting properties
		/// from some source.
		/// </summary>
		public virtual void AcceptChanges()
		{
			// Flags are cleared before the notification, so handlers already read the reset state.
			_isDeleted = false;
			_isDirty = false;
			_isNew = false;
			//fire property changed for all props.
			OnPropertyChanged(String.Empty);
		}

		/// <summary>
		/// Cancel All changes made to the object
		/// </summary>
		public virtual void CancelChanges()
		{
			throw new NotSupportedException("Method currently not Supported.");
		}
		
		public virtual void MarkToDelete()
		{
			// Only the flag changes. IsDirty stays as it was, no event is raised, and
			// AcceptChanges clears it again.
			_isDeleted=true;
		}

		
		/// <summary>
		/// Allows for a deep copy of the entity object data into a new object.
		/// </summary>
		public virtual VwUsersBase Copy()
		{
			// Always builds a VwUsers, whatever the runtime type of this object.
			VwUsers copy = new VwUsers();
			copy.Id = this.Id;
			copy.FirstName = this.FirstName;
			copy.MiddleName = this.MiddleName;
			copy.LastName = this.LastName;
			copy.LandlineNumber = this.LandlineNumber;
			copy.MobileNumber = this.MobileNumber;
			copy.Address = this.Address;
			copy.UserType = this.UserType;
			copy.Name = this.Name;
			// The copy always ends not new, not dirty and not deleted, whatever the source's
			// flags. Tag and attached handlers are not carried over.
			copy.AcceptChanges();
			return copy;
		}

		/// <summary>
		/// ICloneable.Clone Member
		/// </summary>
		/// <returns>Copied Object</returns>
		public object Clone()
		{
			return this.Copy();
		}

		/// <summary>
		/// MakeCopyOf Static Method used to make a copy of a complete object
		/// </summary>
		/// <param name="x">Object to be Copied</param>
		/// <returns>The Copied Object</returns>
		public static object MakeCopyOf(object x)
		{
			// A null argument is not ICloneable, so it also ends in NotSupportedException.
			if (x is ICloneable)
				return ((ICloneable) x).Clone();
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		///  Equals Method is a Helper method used to determine if 
		///  two objects are equals.
		/// </summary> 
		/// <param name="toObject">Object to be campared againsit the base object</param>
		/// <returns>boolean</returns>	
		public virtual bool Equals(VwUsersBase toObject)
		{		
			// This overload does not override Equals(object). A caller holding the record as
			// object gets the inherited comparison instead.
			if (toObject == null) return false; 
			// Binds to the static Equals(VwUsersBase, VwUsersBase), the closer match, not to
			// object.Equals.
			return Equals(this, toObject);
		}
		
		/// <summary>
		///  Equals Method is a Helper static method used to determine if 
		///  two objects are equals.
		/// </summary> 
		/// <param name="Object1">Object1 is Campared againsit Object2.</param>
		/// <param name="Object2">Object2 is Campared againsit Object1.</param>
		public static bool Equals(VwUsersBase Object1, VwUsersBase Object2)
		{
			// Two null records are equal; one null and one not are unequal.
			if (Object1 == null && Object2 == null) return true;
			if ((Object1 == null && Object2 != null) || (Object1 != null && Object2 == null)) return false;
			// Every column is checked with no early exit. Tag and the state flags take no part.
			bool equals = true;
			if (Object1.Id != Object2.Id) equals = false;
			if (Object1.FirstName != Object2.FirstName) equals = false;
			// For the nullable columns, two nulls are equal, but null and an empty string are not.
			// For example, MiddleName null against "" gives false.
			if(Object1.MiddleName != null && Object2.MiddleName != null)
            {
               if (Object1.MiddleName != Object2.MiddleName) equals = false;
           	} 
           	else if (Object1.MiddleName == null ^ Object2.MiddleName == null)
			{
               equals = false;
			}
			if (Object1.LastName != Object2.LastName) equals = false;
			if(Object1.LandlineNumber != null && Object2.LandlineNumber != null)
            {
               if (Object1.LandlineNumber != Object2.LandlineNumber) equals = false;
           	} 
           	else if (Object1.LandlineNumber == null ^ Object2.LandlineNumber == null)
			{
               equals = false;
			}
			if(Object1.MobileNumber != null && Object2.MobileNumber != null)
            {
               if (Object1.MobileNumber != Object2.MobileNumber) equals = false;
           	} 
           	else if (Object1.MobileNumber == null ^ Object2.MobileNumber == null)
			{
               equals = false;
			}
			if(Object1.Address != null && Object2.Address != null)
            {
               if (Object1.Address != Object2.Address) equals = false;
           	} 
           	else if (Object1.Address == null ^ Object2.Address == null)
			{
               equals = false;
			}
			if (Object1.UserType != Object2.UserType) equals = false;
			if (Object1.Name != Object2.Name) equals = false;	
			return equals;
		}

		/// <summary>
		///  CompareTo of the IComparable interface; comparison is not supported.
		/// </summary> 
		/// <param name="obj">The obj is object of type VwUsersBase </param>
		public virtual int CompareTo(object obj)
		{
			throw new NotSupportedException("Method currently not Supported.");
		}

		/// <summary>
		/// Returns a string listing the values of this object.
		/// </summary>
		public override string ToString()
		{
            // The runtime type name comes first, then one "- Column: value" line per column, each
            // ending in a newline. Null columns print as empty, so null and "" look the same here.
            // InvariantCulture keeps the numbers free of culture formatting.
            return string.Format(CultureInfo.InvariantCulture, "{10}{9}- Id: {0}{9}- FirstName: {1}{9}- MiddleName: {2}{9}- LastName: {3}{9}- LandlineNumber: {4}{9}- MobileNumber: {5}{9}- Address: {6}{9}- UserType: {7}{9}- Name: {8}{9}", Id, FirstName, (MiddleName ==null? string.Empty: MiddleName.ToString()), LastName, (LandlineNumber ==null? string.Empty: LandlineNumber.ToString()), (MobileNumber ==null? string.Empty: MobileNumber.ToString()), (Address ==null? string.Empty: Address.ToString()), UserType, Name, System.Environment.NewLine, this.GetType());		
		}
		#endregion

	}

} // end class PoultryFarmManager.Entities.VwUsersBase
