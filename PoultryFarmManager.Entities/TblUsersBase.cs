using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.ComponentModel;
using System.Globalization;
using System.Xml;
using System.Xml.Serialization;
using PoultryFarmManager.Entities.Validation;

namespace PoultryFarmManager.Entities
{
	/// <summary>
	///		Base Class for <see cref="TblUsers"/>
	/// </summary> 
	[Serializable]
	[CLSCompliant(true)]
	[DataObject]
	public abstract class TblUsersBase : EntityBase, IEntityId<TblUsersKey>, IEntity, IComparable, ICloneable, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{
		#region Variable Declarations
		[NonSerialized]
		private TblUsersEventHandler onColumnChanging;
		[NonSerialized]
		private TblUsersEventHandler onColumnChanged;
		private TblUsersEntityData entityData;
		private TblUsersEntityData backupData;
		private bool inTxn = false;
		private string entityTrackingKey;
		[NonSerialized]
		private TList<TblUsers> parentCollection;

		// Key
		private TblUsersKey _entityId;
		#endregion

		#region Changed Event Handler
		/// <summary>
		/// Occurs when the specified <see cref="TblUsers"/> column value is changing.
		/// </summary>
		public event TblUsersEventHandler ColumnChanging
		{
			add { onColumnChanging += value; }
			remove { onColumnChanging -= value; }
		}

		/// <summary>
		/// Occurs when the specified <see cref="TblUsers"/> column value has changed.
		/// </summary>
		public event TblUsersEventHandler ColumnChanged
		{
			add { onColumnChanged += value; }
			remove { onColumnChanged -= value; }
		}
		#endregion

		#region Xml Data Variables
		private TblUserType _userTypeSource = null;
		#endregion
		
		#region Foreign Property Data Variables
		#endregion

		#region Source code neccesary for IComponent interface inclusion
		private ISite _site = null;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="TblUsersBase"/> class.
		/// </summary>
		public TblUsersBase()
		{
			this.entityData = new TblUsersEntityData();
			this.backupData = null;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="TblUsersBase"/> class.
		/// </summary>
		public TblUsersBase(System.String tblUsersFirstName, System.String tblUsersMiddleName, System.String tblUsersLastName, System.String tblUsersLandlineNumber, System.String tblUsersMobileNumber, System.String tblUsersAddress, System.Int32 tblUsersUserType)
		{
			this.entityData = new TblUsersEntityData();
			this.backupData = null;

			this.FirstName = tblUsersFirstName;
			this.MiddleName = tblUsersMiddleName;
			this.LastName = tblUsersLastName;
			this.LandlineNumber = tblUsersLandlineNumber;
			this.MobileNumber = tblUsersMobileNumber;
			this.Address = tblUsersAddress;
			this.UserType = tblUsersUserType;
		}
	
		/// <summary>
		/// Creates a new <see cref="TblUsersBase"/> object.
		/// </summary>
		public static TblUsers CreateTblUsers(System.String tblUsersFirstName, System.String tblUsersMiddleName, System.String tblUsersLastName, System.String tblUsersLandlineNumber, System.String tblUsersMobileNumber, System.String tblUsersAddress, System.Int32 tblUsersUserType)
		{
			TblUsers newTblUsers = new TblUsers();
			newTblUsers.FirstName = tblUsersFirstName;
			newTblUsers.MiddleName = tblUsersMiddleName;
			newTblUsers.LastName = tblUsersLastName;
			newTblUsers.LandlineNumber = tblUsersLandlineNumber;
			newTblUsers.MobileNumber = tblUsersMobileNumber;
			newTblUsers.Address = tblUsersAddress;
			newTblUsers.UserType = tblUsersUserType;
			return newTblUsers;
		}

		#endregion Constructors
		
		#region Events
		/// <summary>
		/// Raises the <see cref="TblUsers.ColumnChanging"/>	event.
		/// </summary>
		/// <param name="column">The <see cref="TblUsers"/> column.</param>
		public void OnColumnChanging(TblUsersColumn column)
		{
			OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Raises the <see cref="TblUsers.ColumnChanged"/>	event.
		/// </summary>
		/// <param name="column">The <see cref="TblUsers"/> column.</param>
		public void OnColumnChanged(TblUsersColumn column)
		{
			OnColumnChanged(column, null);
		}
	
		/// <summary>
		/// Raises the <see cref="ColumnChanging"/> event.
		/// </summary>
		/// <param name="column">The <see cref="TblUsers"/> column.</param>
		/// <param name="value">The column value.</param>
		public void OnColumnChanging(TblUsersColumn column, object value)
		{			
			// Leaving the entity manager's tracking on the first edit keeps the shared cached
			// instance from carrying unsaved values. Newly added rows stay tracked because they
			// are not yet stored.
			if(this.IsEntityTracked && this.EntityState != EntityState.Added)
				EntityManager.StopTracking(EntityTrackingKey);
				
			// The tracking step above runs even when events are suppressed. Only the handler call
			// is skipped.
			if(!SuppressEntityEvents)
			{
				// The handler is copied to a local first, so an unsubscribe on another thread
				// between the null check and the call cannot cause a null call.
				TblUsersEventHandler handler = onColumnChanging;
				if(handler != null)
				{
					handler(this, new TblUsersEventArgs(column, value));
				}
			}
			
		}
		
		/// <summary>
		/// Raises the <see cref="ColumnChanged"/> event.
		/// </summary>
		/// <param name="column">The <see cref="TblUsers"/> column.</param>
		/// <param name="value">The column value.</param>
		public void OnColumnChanged(TblUsersColumn column, object value)
		{
			if(!SuppressEntityEvents)
			{
				TblUsersEventHandler handler = onColumnChanged;
				if(handler != null)
				{
					handler(this, new TblUsersEventArgs(column, value));
				}
				
				// The entity-changed notice is sent only when events are not suppressed, the same
				// as the column events.
				OnEntityChanged();
			}
		}
		#endregion
	
		#region Properties	
			
		#region Id
		/// <summary>
		/// Gets or sets the Id property.
		/// </summary>
		[Bindable(true)]
		[DataObjectField(true, true, false)]
		[Description("")]
		[ReadOnly(false)]
		public virtual System.Int64 Id
		{
			get
			{
				return entityData.Id; 
			}
			set
			{
				// Setting the same value returns early. No events fire, and the state does not
				// move to Changed.
				if (entityData.Id == value)
				{
					return;
				}
				
				// The Changing event carries the old value and the Changed event carries the new
				// one. Handlers that need both must keep the first.
				OnColumnChanging(TblUsersColumn.Id, entityData.Id);
				this.entityData.Id = value;

				// EntityId is a corresponding key class for this Entity
				// Set the EntityId properties the same as the Entity,
				// but ONLY as necessary. This will prevent an object tree traversal.
				this.EntityId.Id = value;
				// Only Unchanged moves to Changed. Added and Deleted stay as they are, so a new
				// row is still inserted.
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
					
				OnColumnChanged(TblUsersColumn.Id, entityData.Id);
				OnPropertyChanged("Id");
			}
		}
		#endregion
		
		#region FirstName
		/// <summary>
		/// Gets or sets the FirstName property.
		/// </summary>
		[Bindable(true)]
		[DataObjectField(false, false, false, 30)]
		[Description("")]
		public virtual System.String FirstName
		{
			get
			{
				return entityData.FirstName; 
			}
			set
			{
				// A string compare by value means assigning an equal string is a no-op. A null and
				// an empty string count as different, so switching between them raises change
				// events.
				if (entityData.FirstName == value)
				{
					return;
				}
				
				OnColumnChanging(TblUsersColumn.FirstName, entityData.FirstName);
				this.entityData.FirstName = value;

				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
					
				OnColumnChanged(TblUsersColumn.FirstName, entityData.FirstName);
				OnPropertyChanged("FirstName");
			}
		}
		#endregion
		
		#region MiddleName
		/// <summary>
		/// Gets or sets the MiddleName property.
		/// </summary>
		[Bindable(true)]
		[DataObjectField(false, false, true, 15)]
		[Description("")]
		public virtual System.String MiddleName
		{
			get
			{
				return entityData.MiddleName; 
			}
			set
			{
				if (entityData.MiddleName == value)
				{
					return;
				}
				
				OnColumnChanging(TblUsersColumn.MiddleName, entityData.MiddleName);
				this.entityData.MiddleName = value;

				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
					
				OnColumnChanged(TblUsersColumn.MiddleName, entityData.MiddleName);
				OnPropertyChanged("MiddleName");
			}
		}
		#endregion
		
		#region LastName
		/// <summary>
		/// Gets or sets the LastName property.
		/// </summary>
		[Bindable(true)]
		[DataObjectField(false, false, false, 30)]
		[Description("")]
		public virtual System.String LastName
		{
			get
			{
				return entityData.LastName; 
			}
			set
			{
				if (entityData.LastName == value)
				{
					return;
				}
				
				OnColumnChanging(TblUsersColumn.LastName, entityData.LastName);
				this.entityData.LastName = value;

				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
					
				OnColumnChanged(TblUsersColumn.LastName, entityData.LastName);
				OnPropertyChanged("LastName");
			}
		}
		#endregion
		
		#region LandlineNumber
		/// <summary>
		/// Gets or sets the LandlineNumber property.
		/// </summary>
		[Bindable(true)]
		[DataObjectField(false, false, true, 15)]
		[Description("")]
		public virtual System.String LandlineNumber
		{
			get
			{
				return entityData.LandlineNumber; 
			}
			set
			{
				if (entityData.LandlineNumber == value)
				{
					return;
				}
				
				OnColumnChanging(TblUsersColumn.LandlineNumber, entityData.LandlineNumber);
				this.entityData.LandlineNumber = value;

				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
					
				OnColumnChanged(TblUsersColumn.LandlineNumber, entityData.LandlineNumber);
				OnPropertyChanged("LandlineNumber");
			}
		}
		#endregion
		
		#region MobileNumber
		/// <summary>
		/// Gets or sets the MobileNumber property.
		/// </summary>
		[Bindable(true)]
		[DataObjectField(false, false, true, 15)]
		[Description("")]
		public virtual System.String MobileNumber
		{
			get
			{
				return entityData.MobileNumber; 
			}
			set
			{
				if (entityData.MobileNumber == value)
				{
					return;
				}
				
				OnColumnChanging(TblUsersColumn.MobileNumber, entityData.MobileNumber);
				this.entityData.MobileNumber = value;

				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
					
				OnColumnChanged(TblUsersColumn.MobileNumber, entityData.MobileNumber);
				OnPropertyChanged("MobileNumber");
			}
		}
		#endregion
		
		#region Address
		/// <summary>
		/// Gets or sets the Address property.
		/// </summary>
		[Bindable(true)]
		[DataObjectField(false, false, true, 200)]
		[Description("")]
		public virtual System.String Address
		{
			get
			{
				return entityData.Address; 
			}
			set
			{
				if (entityData.Address == value)
				{
					return;
				}
				
				OnColumnChanging(TblUsersColumn.Address, entityData.Address);
				this.entityData.Address = value;

				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
					
				OnColumnChanged(TblUsersColumn.Address, entityData.Address);
				OnPropertyChanged("Address");
			}
		}
		#endregion
		
		#region UserType
		/// <summary>
		/// Gets or sets the UserType property.
		/// </summary>
		[Bindable(true)]
		[DataObjectField(false, false, false)]
		[Description("")]
		public virtual System.Int32 UserType
		{
			get
			{
				return entityData.UserType; 
			}
			set
			{
				if (entityData.UserType == value)
				{
					return;
				}
				
				OnColumnChanging(TblUsersColumn.UserType, entityData.UserType);
				this.entityData.UserType = value;

				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
					
				OnColumnChanged(TblUsersColumn.UserType, entityData.UserType);
				OnPropertyChanged("UserType");
			}
		}
		#endregion
		
		#region UserTypeSource	
		/// <summary>
		/// 	Gets or sets the XML data source 
		/// 	for the <see cref="UserType"/> property.
		/// </summary>
		[Browsable(false), Bindable(true)]
		public virtual TblUserType UserTypeSource
		{
			get
			{
				return _userTypeSource;
			}
			set
			{
				_userTypeSource = value;
			}
		}
		#endregion
		
		#region TableName Property
		/// <summary>
		/// Gets the name of the table that this class represents
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string TableName
		{
			get
			{ 
				return "TblUsers" ; 
			}
		}	
		#endregion

		#region TableColumns Property
		/// <summary>
		/// Gets the columns of the table that this class represents 
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
			get
			{ 
				return new string[] { 
				"Id", 
				"FirstName", 
				"MiddleName", 
				"LastName", 
				"LandlineNumber", 
				"MobileNumber", 
				"Address", 
				"UserType"};
			}
		}	
		#endregion

		#region Children	
		#region TblUserRecordCollection

		///<summary>
		/// Container for childrenTblUserRecordCollection records. 
		///</summary>
		[Bindable(true)]
		public TList<TblUserRecord> TblUserRecordCollection
		{
			get
			{
				return this.entityData.TblUserRecordCollection;
			}
			set
			{
				this.entityData.TblUserRecordCollection = value;
			}
		}
		#endregion
		#endregion

		#endregion

		#region Cancel Add New Event
		/// <summary>
		/// Occurs when adding a new <see cref="TblUsersList" /> instance is cancelled.
		/// </summary>
		public event CancelAddNewEventHandler CancelAddNew;
		
		/// <summary>
		/// Delegate for handling a AddNew cancelled event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

		/// <summary>
		/// Raises the CancelAddNew event.
		/// </summary>
		public void OnCancelAddNew()
		{
			if(!SuppressEntityEvents)
			{
				CancelAddNewEventHandler canceladdnew = CancelAddNew;
				if(canceladdnew != null)
				{
					canceladdnew(this, EventArgs.Empty);
				}
			}
		}

		#endregion
		#region IEditableObject interface

		void IEditableObject.BeginEdit()
		{
			// Only the first BeginEdit takes a snapshot. Nested calls from data binding leave it
			// alone, so CancelEdit restores the state from before the outermost edit began.
			if(!inTxn)
			{
				// The clone copies the scalar columns and shares the child TblUserRecordCollection,
				// so CancelEdit keeps it.
				this.backupData = this.entityData.Clone() as TblUsersEntityData;
				inTxn = true;
			}
		}

		void IEditableObject.CancelEdit()
		{	
			if(inTxn)
			{
				// Swapping in the backup restores the values without running the property setters.
				// No change events fire, and EntityState keeps whatever the edits set it to.
				this.entityData = this.backupData;
				this.backupData = null;
				inTxn = false;
				
				// A row that binding added and that is cancelled before its first EndEdit is taken
				// out of its list. This matches a cancelled AddNew in a grid.
				if(bindingIsNew)
				{
					if(parentCollection != null)
						parentCollection.Remove((TblUsers)this);
				}
			}
		}

		void IEditableObject.EndEdit()
		{
			if(inTxn)
			{
				this.backupData = null;
				// Only a dirty entity changes state. A row that binding created and committed
				// without edits stays in its current state, and bindingIsNew is still cleared
				// below.
				if(IsDirty)
				{
					if(bindingIsNew)
					{
						// A new row that binding committed with edits becomes Added, so it is
						// inserted rather than updated.
						this.EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else if(this.EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;
				}
				// The flag is cleared on every commit, dirty or not, so a later CancelEdit can no
				// longer remove the row from its list.
				bindingIsNew = false;
				inTxn = false;
			}
		}
		
		/// <summary>
		/// Gets or Sets the parent collection, this is
		/// used internally by ADO.NET to determine the types of objects 
		/// being edited in the TList.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override object ParentCollection
		{
			get { return parentCollection; }
			// Any value that is not a TList of TblUsers is stored as null. Binding removal and
			// change notices then have no effect.
			set { parentCollection = value as TList<TblUsers>; }
		}
		#endregion
		
		#region Helper Methods
		private void OnEntityChanged()
		{
			// The parent list is not notified during a binding edit or while events are
			// suppressed. This avoids a list-change notice for each keystroke between BeginEdit
			// and EndEdit.
			if(!SuppressEntityEvents && !inTxn && parentCollection != null)
			{
				parentCollection.EntityChanged(this as TblUsers);
			}
		}
		
		/// <summary>
		/// Cancels the changes made to this object.
		/// </summary>
		/// <remarks>
		/// This cannot be called for an instance of a TblUsers object.
		/// </remarks>
		public override void CancelChanges()
		{
			throw new NotImplementedException("Method currently not Supported.");
		}

		/// <summary>
		/// Returns a copy of this object.
		/// </summary>
		public virtual TblUsers Copy()
		{
			TblUsers copy = new TblUsers();
			// Assigning Id through its setter also updates the copy's key.
			copy.Id = this.Id;
			copy.FirstName = this.FirstName;
			copy.MiddleName = this.MiddleName;
			copy.LastName = this.LastName;
			copy.LandlineNumber = this.LandlineNumber;
			copy.MobileNumber = this.MobileNumber;
			copy.Address = this.Address;
			copy.UserType = this.UserType;
			// The copy has just been filled through the setters, which mark it Changed. Accepting
			// changes gives it the clean state of a freshly loaded row. Children are not copied,
			// so use DeepCopy to include them.
			copy.AcceptChanges();
			return copy;	
		}
		 
		/// <summary>
		/// Returns a copy of this object.
		/// </summary>
		public object Clone()
		{
			return this.Copy();
		}		
		
		static public object MakeCopyOf(object x)
		{
			// Any object that does not implement ICloneable throws NotSupportedException. Null
			// also throws it, because a null reference is never ICloneable.
			if (x is ICloneable) 
				return ((ICloneable)x).Clone();
			else
				throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}

		/// <summary>
		/// Deep copies the <see cref="TblUsers"/> object and any child objects the have been loaded.
		/// Enumerates any collections that are not null and attempts to deep copy them as well.
		/// You should call the DeepCopy() method from the lowest level possible.
		/// i.e. If you are trying to DeepCopy an entire Order object, you should call the DeepCopy method from the Order object,
		/// however if you only want the Order object, you could call the DeepCopy method from the Order object, however it
		/// would return a null OrderItemCollection because the DeepCopy would search backwards for any parent objects and you
		/// would not receive the expected oBject..
		/// </summary>
		public virtual TblUsers DeepCopy()
		{
			return EntityHelper.Clone<TblUsers>(this as TblUsers);
		}
		#endregion
		
		#region Static Methods
		/// <summary>
		/// Compares the values of two objects to see if they are the same.
		/// </summary>
		/// <param name="toObject">An <see cref="Object"/> instance to compare to.</param>
		public virtual bool Equals(TblUsersBase toObject)
		{
			// A null argument is never equal. The static overload treats two nulls as equal only
			// when both arguments are null.
			if(toObject == null)
			{
				return false;
			}		

			return Equals(this, toObject);
		}

		/// <summary>
		///  Determines whether the specified <see cref="Object">Objects</see> are equal.
		/// </summary>
		/// <param name="Object1">The first Object to compare.</param>
		/// <param name="Object2">The second Object to compare.</param>
		public static bool Equals(TblUsersBase Object1, TblUsersBase Object2)
		{
			// both are null
			if(Object1 == null && Object2 == null)
			{
				return true;
			}
			
			// one is null, but not both
			if((Object1 == null ^ Object2 == null))
			{
				return false;
			}
			
			// All columns are compared, the key included, without stopping early. The child
			// collection and the user type source are left out.
			bool equal = true;
			
			if(Object1.Id != Object2.Id)
				equal = false;
			if(Object1.FirstName != Object2.FirstName)
				equal = false;
			// For nullable columns, two nulls are equal and one null against a value is not equal.
			// This gives the same result as comparing the strings directly.
			if(Object1.MiddleName != null && Object2.MiddleName != null)
			{
				if(Object1.MiddleName != Object2.MiddleName)
					equal = false;
			}
			else
			{
				if((Object1.MiddleName == null) ^ (Object2.MiddleName == null))
				{
					equal = false;
				}
			}
			if(Object1.LastName != Object2.LastName)
				equal = false;
			if(Object1.LandlineNumber != null && Object2.LandlineNumber != null)
			{
				if(Object1.LandlineNumber != Object2.LandlineNumber)
					equal = false;
			}
			else
			{
				if((Object1.LandlineNumber == null) ^ (Object2.LandlineNumber == null))
				{
					equal = false;
				}
			}
			if(Object1.MobileNumber != null && Object2.MobileNumber != null)
			{
				if(Object1.MobileNumber != Object2.MobileNumber)
					equal = false;
			}
			else
			{
				if((Object1.MobileNumber == null) ^ (Object2.MobileNumber == null))
				{
					equal = false;
				}
			}
			if(Object1.Address != null && Object2.Address != null)
			{
				if(Object1.Address != Object2.Address)
					equal = false;
			}
			else
			{
				if((Object1.Address == null) ^ (Object2.Address == null))
				{
					equal = false;
				}
			}
			if(Object1.UserType != Object2.UserType)
				equal = false;
			return equal;
		}

		/// <summary>
		/// Compares this to another <see cref="TblUsersBase"/> object, such as for sorting.
		/// </summary>
		/// <param name="obj">An <see cref="Object"/> instance to compare to.</param>
		public virtual int CompareTo(object obj)
		{
			throw new NotImplementedException();
		}
		#endregion

		#region Source source code neccesary for IComponent interface inclusion
		/// <summary>
		/// Gets or sets the site of the component.
		/// </summary>
		/// <value>
		/// An object implementing the <see cref="ISite"/> interface.
		/// </value>
		[Browsable(false), XmlIgnore, SoapIgnore]
		public System.ComponentModel.ISite Site
		{
			get { return this._site; }
			set { this._site = value; }
		}

		/// <summary>
		/// Event that is fired when the component has been disposed.
		/// </summary>
		public event System.EventHandler Disposed;

		/// <summary>
		/// Disposes the component.
		/// </summary>
		public void Dispose()
		{
			// The parent list is dropped before the Disposed event fires, so handlers see an
			// entity that is no longer linked to a list.
			this.parentCollection = null;
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases the memory allocated to this object.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The Disposed event is raised only on a direct Dispose call, never from a
				// finalizer path.
				if (this.Disposed != null)
				{
					this.Disposed(this, EventArgs.Empty);
				}
			}
		}
		#endregion

		#region Entity Key and Tracking Methods
		/// <summary>
		/// Gets the "Id" of this tracked entity. This id is used as a key in 
		/// size-based caching in the EntityManager.
		/// </summary>
		[XmlIgnore]
		public TblUsersKey EntityId
		{
			set
			{
				// Attaching a key points its Entity back at this object. A null key is stored as
				// is, and the next read replaces it with a fresh key.
				if(value != null)
					value.Entity = this;
				
				_entityId = value;
			}
			
			get
			{
				// The key is created lazily and bound to this entity. After that, changing Id
				// through the entity or through the key keeps both in step.
				if(_entityId == null)
				{
					_entityId = new TblUsersKey(this);
				}
				return _entityId;
			}
		}
		
		/// <summary>
		/// Gets the Entity key.
		/// </summary>
		/// <returns>The entityKey.</returns>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// The key is built once from the Id at first read and then cached. Changing Id
				// afterwards does not change it. For example, Id 42 gives "TblUsers42".
				if(entityTrackingKey == null) entityTrackingKey = "TblUsers" + Id;
				
				return entityTrackingKey;
			}
			set
			{
				// A null assignment is ignored, so the key cannot be cleared here. The next read
				// therefore never rebuilds it from a later Id.
				if(value != null) entityTrackingKey = value;
			}
		}

		#endregion
		
		#region ToString Methods
		/// <summary>
		/// Creates a string representation of this instance.
		/// </summary>
		/// <returns>A string representation of this instance.</returns>
		public override string ToString()
		{
			System.Text.StringBuilder results = new System.Text.StringBuilder();
			// The type name comes first and each field is on its own line. Null optional strings
			// print as empty. The invariant culture keeps the numbers free of the local culture's
			// formatting.
			results.AppendFormat(CultureInfo.InvariantCulture, "{9}{8}- Id: {0}{8}- FirstName: {1}{8}- MiddleName: {2}{8}- LastName: {3}{8}- LandlineNumber: {4}{8}- MobileNumber: {5}{8}- Address: {6}{8}- UserType: {7}{8}", 
				Id, FirstName, (MiddleName == null ? string.Empty : MiddleName.ToString()), LastName, (LandlineNumber == null ? string.Empty : LandlineNumber.ToString()), (MobileNumber == null ? string.Empty : MobileNumber.ToString()), (Address == null ? string.Empty : Address.ToString()), UserType, Environment.NewLine, GetType());
			return results.ToString();
		}
		#endregion
		
		#region Source code for Validation of TblUsers
		/// <summary>
		/// Adds validation rules for this object.
		/// </summary>
		protected override void AddValidationRules()
		{
			// Adds a rule whereby the Firstname
			// property cannot be null
			ValidationRules.AddRule(CommonRules.NotNull, "FirstName");	

			// Adds a rule whereby the Firstname 
			// property cannot exceed a length of 30
			ValidationRules.AddRule(CommonRules.StringMaxLength, 
									new CommonRules.MaxLengthRuleArgs("FirstName", 30));
		
			// Adds a rule whereby the MiddleName 
			// property cannot exceed a length of 15
			ValidationRules.AddRule(CommonRules.StringMaxLength, 
									new CommonRules.MaxLengthRuleArgs("MiddleName", 15));
		
			// Adds a rule whereby the Lastname
			// property cannot be null
			ValidationRules.AddRule(CommonRules.NotNull, "LastName");	

			// Adds a rule whereby the Lastname 
			// property cannot exceed a length of 30
			ValidationRules.AddRule(CommonRules.StringMaxLength, 
									new CommonRules.MaxLengthRuleArgs("LastName", 30));
		
			// Adds a rule whereby the LandlineNumber 
			// property cannot exceed a length of 15
			ValidationRules.AddRule(CommonRules.StringMaxLength, 
									new CommonRules.MaxLengthRuleArgs("LandlineNumber", 15));
		
			// Adds a rule whereby the MobileNumber 
			// property cannot exceed a length of 15
			ValidationRules.AddRule(CommonRules.StringMaxLength, 
									new CommonRules.MaxLengthRuleArgs("MobileNumber", 15));
		
			// Adds a rule whereby the Address 
			// property cannot exceed a length of 200
			ValidationRules.AddRule(CommonRules.StringMaxLength, 
									new CommonRules.MaxLengthRuleArgs("Address", 200));
		}
		#endregion
		
		#region TblUsersEntityData class
		/// <summary>
		/// This class is used internally to hold the row data for this TblUsers instance.
		/// This was added to support easier cloning of the plain old data.
		/// </summary>
		[Serializable, EditorBrowsable(EditorBrowsableState.Never)]
		internal class TblUsersEntityData : ICloneable
		{
			// Variable Declarations
			public System.Int64 Id = 0;
			/// <summary>
			/// Required names start as empty strings, while optional columns start as null. This
			/// matches the DataObjectField nullability flags.
			/// </summary>
			public System.String FirstName = string.Empty;
			public System.String MiddleName = null;
			public System.String LastName = string.Empty;
			public System.String LandlineNumber = null;
			public System.String MobileNumber = null;
			public System.String Address = null;
			public System.Int32 UserType = 0;
			/// <summary>
			/// The child list is created on first read, so reading it never returns null unless
			/// null was assigned.
			/// </summary>
			private TList<TblUserRecord> tblUserRecordUserId;

			public object Clone()
			{
				TblUsersEntityData _tmp = new TblUsersEntityData();
				_tmp.Id = this.Id;
				_tmp.FirstName = this.FirstName;
				_tmp.MiddleName = this.MiddleName;
				_tmp.LastName = this.LastName;
				_tmp.LandlineNumber = this.LandlineNumber;
				_tmp.MobileNumber = this.MobileNumber;
				_tmp.Address = this.Address;
				_tmp.UserType = this.UserType;
				_tmp.tblUserRecordUserId = this.tblUserRecordUserId;
				return _tmp;
			}

			public TList<TblUserRecord> TblUserRecordCollection
			{
				get 
				{ 
					// The getter recreates an empty list if null was assigned earlier.
					if(tblUserRecordUserId == null)
					{
						tblUserRecordUserId = new TList<TblUserRecord>();
					}
					return tblUserRecordUserId;
				}
				set { tblUserRecordUserId = value; }
			}
		}
		#endregion
	}
	
	#region TblUsersEventArgs class
	/// <summary>
	/// Provides data for the <see cref="TblUsersBase.ColumnChanging"/> or <see cref="TblUsersBase.ColumnChanged"/> event.
	/// </summary>
	public class TblUsersEventArgs : System.EventArgs
	{
		private TblUsersColumn column;
		private object value;

		/// <summary>
		/// Initializes a new instance of the <see cref="TblUsersEventArgs"/> class.
		/// </summary>
		public TblUsersEventArgs(TblUsersColumn column)
		{
			this.column = column;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="TblUsersEventArgs"/> class.
		/// </summary>
		public TblUsersEventArgs(TblUsersColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}
		
		/// <summary>
		/// Gets the <see cref="TblUsers"/> column.
		/// </summary>
		public TblUsersColumn Column
		{
			get { return column; }
		}

		/// <summary>
		/// Gets the column value.
		/// </summary>
		public object Value
		{
			get { return value; }
		}
	}
	#endregion

	
	
	#region TblUsersComparer Class
	/// <summary>
	/// A comparer that can compare two entities by 
	/// the TblUsersColumn properties.
	/// </summary>
	public class TblUsersComparer : System.Collections.Generic.IComparer<TblUsers>
	{
		private TblUsersColumn whichComparison = TblUsersColumn.Id;

		/// <summary>
		/// Initializes a new instance of the <see cref="TblUsersComparer"/> class.
		/// </summary>
		public TblUsersComparer()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="TblUsersComparer"/> class.
		/// </summary>
		public TblUsersComparer(TblUsersColumn column)
		{
			// With the parameterless constructor, the comparison uses Id.
			whichComparison = column;
		}
		
		#region IComparer<TblUsers> Members
		/// <summary>
		/// Determines whether the specified <see cref="TblUsers"/> instances are considered equal.
		/// </summary>
		public bool Equals(TblUsers a, TblUsers b)
		{
			return this.Compare(a, b) == 0;
		}

		/// <summary>
		/// Returns a hash code for this instance.
		/// </summary>
		public int GetHashCode(TblUsers entity)
		{
			// A null entity throws here.
			return entity.GetHashCode();
		}
		
		/// <summary>
		/// Performs a case-sensitive comparison of two <see cref="TblUsers"/> instances.
		/// </summary>
		/// <param name="a"></param>
		/// <param name="b"></param>
		public int Compare(TblUsers a, TblUsers b)
		{
			// The comparison goes by property name, so it follows the enum names. Renaming an enum
			// member without renaming the property would break sorting.
			EntityPropertyComparer c = new EntityPropertyComparer(whichComparison.ToString());
			return c.Compare(a, b);
		}
		
		/// <summary>
		/// Gets or sets which Column the comparison should be made on.
		/// </summary>
		public TblUsersColumn WhichComparison
		{
			get
			{
				return whichComparison;
			}
			set
			{
				whichComparison = value;
			}
		}
		#endregion
	}
	#endregion
}
