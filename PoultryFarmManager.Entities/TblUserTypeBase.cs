using System;
using System.Data;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Globalization; 
using PoultryFarmManager.Entities;
using PoultryFarmManager.Entities.Validation;

namespace PoultryFarmManager.Entities
{
	/// <summary>
	/// This class is the base class for any <see cref="TblUserType"/> implementation.
	/// It exposes all properties as defined in the <see cref="TblUserType"/> class, plus some utility methods.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	[System.ComponentModel.DataObject]
	public abstract partial class TblUserTypeBase : PoultryFarmManager.Entities.EntityBase, PoultryFarmManager.Entities.IEntityId<TblUserTypeKey>, System.IComparable, System.ICloneable, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.ComponentModel.INotifyPropertyChanged
	{
		#region Variable Declarations

		/// <summary>
		/// entityData holds the live column values; backupData holds a snapshot only while an
		/// IEditableObject edit is open, and is null otherwise.
		/// </summary>
		TblUserTypeEntityData entityData;
		TblUserTypeEntityData backupData;
		string entityTrackingKey;

		[NonSerialized]
		private TList<TblUserType> parentCollection;

		/// <summary>
		/// True between BeginEdit and EndEdit or CancelEdit; while set, OnEntityChanged does not
		/// notify the parent collection, and repeated BeginEdit calls keep the first snapshot.
		/// </summary>
		private bool inTxn = false;

		private System.ComponentModel.ISite _site = null;

		#endregion Variable Declarations
		
		#region Events
		/// <summary>
		/// Handler to be called when a TblUserType property value is about to change.
		/// </summary>
		[field: NonSerialized]
		public event TblUserTypeEventHandler ColumnChanging;
		
		/// <summary>
		/// Handler to be called when a TblUserType property value has changed.
		/// </summary>
		[field: NonSerialized]
		public event TblUserTypeEventHandler ColumnChanged;
		#endregion
		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="TblUserTypeBase"/> class.
		/// </summary>
		public TblUserTypeBase()
		{	
			entityData = new TblUserTypeEntityData();
			backupData = null;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="TblUserTypeBase"/> class.
		/// This constructor will require all non null columns to be passed in
		/// </summary>
		/// <param name="tblUserTypeId">A <see cref="System.Int32"/> instance.</param>
		/// <param name="tblUserTypeName">A <see cref="System.String"/> instance.</param>
		public TblUserTypeBase(System.Int32 tblUserTypeId, System.String tblUserTypeName)
		{
			entityData = new TblUserTypeEntityData();
			backupData = null;
			this.Id = tblUserTypeId;
			this.Name = tblUserTypeName;
		}

		#endregion Constructors

		#region Factory Methods
		
		/// <summary>
		/// Creates a new <see cref="TblUserType"/> instance.
		/// </summary>				
		/// <param name="tblUserTypeId">A <see cref="System.Int32"/> instance.</param>			
		/// <param name="tblUserTypeName">A <see cref="System.String"/> instance.</param>
		public static TblUserType CreateTblUserType(System.Int32 tblUserTypeId, System.String tblUserTypeName)
		{
			TblUserType newTblUserType = new TblUserType();
			newTblUserType.Id = tblUserTypeId;
			newTblUserType.Name = tblUserTypeName;
			return newTblUserType;
		}
		
		#endregion Factory Methods
		
		#region Utility Methods
		
		/// <summary>
		/// Sends notification when a property of this class is about to change.
		/// </summary>
		/// <param name="column">The <see cref="TblUserTypeColumn"/> to be changed.</param>
		public void OnColumnChanging(TblUserTypeColumn column)
		{
			OnColumnChanging(column, null);
		}

		/// <summary>
		/// Sends notification when a property of this class has changed.
		/// </summary>
		/// <param name="column">The <see cref="TblUserTypeColumn"/> that has been changed.</param>
		public void OnColumnChanged(TblUserTypeColumn column)
		{
			OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Sends notification when a property of this class is about to change.
		/// </summary>
		/// <param name="column">The <see cref="TblUserTypeColumn"/> to be changed.</param>
		/// <param name="value">The new value of the column.</param>
		public void OnColumnChanging(TblUserTypeColumn column, object value)
		{
			// Changing a column drops a tracked entity from the entity manager, because its
			// tracking key is built from Id and may no longer match; entities in the Added state
			// stay tracked.
			if(this.IsEntityTracked
				&& this.EntityState != EntityState.Added)
					EntityManager.StopTracking(this.EntityTrackingKey);

			if(!SuppressEntityEvents)
			{
				TblUserTypeEventHandler handler = this.ColumnChanging;
				
				if( handler != null )
				{
					handler(this, new TblUserTypeEventArgs(column, value));
				}
			}
		}
			
		/// <summary>
		/// Sends notification when a property of this class has changed.
		/// </summary>
		/// <param name="column">The <see cref="TblUserTypeColumn"/> that has been changed.</param>
		/// <param name="value">The new value of the column.</param>
		public void OnColumnChanged(TblUserTypeColumn column, object value)
		{
			if (!SuppressEntityEvents)
			{
				TblUserTypeEventHandler handler = this.ColumnChanged;
				if( handler != null )
				{
					handler(this, new TblUserTypeEventArgs(column, value));
				}
				
				OnEntityChanged();
			}
		}
			
		#endregion Utility Methods
		
		#region	Properties

		#region Id

		/// <summary>
		/// Gets or sets the Id property.
		/// </summary>
		[System.ComponentModel.DataObjectField(true, false, false)]
		[Bindable(true)]
		[System.ComponentModel.Description("")]
	    public virtual System.Int32 Id
		{
			get
			{
				return entityData.Id;
			}
			set
			{
				if (entityData.Id == value)
					return; //no change

				// The value passed to the changing event is the old Id, while the changed event
				// below receives the new one.
				OnColumnChanging(TblUserTypeColumn.Id, entityData.Id);
				
				this.entityData.Id = value;
				
				// Keeps the cached key object in step with the column; the key's own Id setter
				// writes back here, and the equality check above stops that from looping.
				this.EntityId.Id = value;
				// Only Unchanged moves to Changed, so an Added entity stays Added after further
				// edits.
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(TblUserTypeColumn.Id, entityData.Id);
				OnPropertyChanged("Id");
			}
		}
		
		/// <summary>
		/// Gets or sets the original Id property.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public virtual System.Int32 OriginalId
		{
			get
			{
				return entityData.OriginalId;
			}
			set
			{
				this.entityData.OriginalId = value;
			}
		}

		#endregion Id

		#region Name

		/// <summary>
		/// Gets or sets the Name property.
		/// Maximum length is <c>15</c>.
		/// </summary>
		/// <value>This type is nvarchar</value>
		[System.ComponentModel.DataObjectField(false, false, false, 15)]
		[System.ComponentModel.Description("")]
		[Bindable(true)]
	    public virtual System.String Name
		{
			get
			{
				return entityData.Name;
			}
			set
			{
				// Returning on an equal value avoids raising events or marking the entity Changed
				// when nothing differs.
				if (entityData.Name == value)
					return; //no change

				OnColumnChanging(TblUserTypeColumn.Name, entityData.Name);
				
				this.entityData.Name = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(TblUserTypeColumn.Name, entityData.Name);
				OnPropertyChanged("Name");
			}
		}

		#endregion Name

		#endregion //Properties
		
		#region Source Foreign Key Property

        /// <summary>
		///	Gets the TableName for this instance.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override string TableName
		{
			get { return "TblUserType"; }
		}
		
		/// <summary>
		///	Gets the ColumnNames for this instance.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public override string[] TableColumns
		{
			get
			{ 
				return new string[] {
					@"Id",
					@"Name"
				};
			}
		}
		#endregion
		
		#region TblUsersCollection	- Related Items Collection -> TblUsers
		/// <summary>
		/// Holds the related collection of <see cref="TblUsers"/> objects.
		/// </summary>	
		[Bindable(true)]
		public TList<TblUsers> TblUsersCollection
		{
			get
			{
				return entityData.TblUsersCollection;
			}
			set
			{
				entityData.TblUsersCollection = value;
			}
		}
		#endregion

		#region CancelAddNew Event
		/// <summary>
		/// Represents the method that will handle the CancelAddNew event of a TblUserType object.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

		/// <summary>
		/// Cancel add new event handler.
		/// </summary>
		[field: NonSerialized]
		public event TblUserTypeBase.CancelAddNewEventHandler CancelAddNew;
		
		/// <summary>
		/// Called when the cancel add new event handler is fired.
		/// </summary>
		public void OnCancelAddNew()
		{
			if (!SuppressEntityEvents)
			{
				TblUserTypeBase.CancelAddNewEventHandler handler = this.CancelAddNew;
				if( handler != null )
				{
					handler(this, EventArgs.Empty);
				}
			}
		}
		#endregion
		
		#region IEditableObject Members
				
		/// <summary>
		/// Begins an edit on an object.
		/// </summary>
		void IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{			
				// The clone copies Id, OriginalId and Name and shares the related TblUsers
				// collection, so CancelEdit keeps it.
				this.backupData = this.entityData.Clone() as TblUserTypeEntityData;
				inTxn = true;
			}
		}
		
		/// <summary>
		/// Discards changes since the last <see cref="M:IEditableObject.BeginEdit"/> call.
		/// </summary>
		void IEditableObject.CancelEdit()
		{
			if(this.inTxn)
			{			
				// Restoring the snapshot bypasses the property setters, so no column events fire
				// and EntityState is not rolled back.
				this.entityData = this.backupData;
				this.backupData = null;
				this.inTxn = false;
				
				// A row added through a binding list and then cancelled is removed from its
				// collection, which undoes the add.
				if (this.bindingIsNew)
				{
					if (this.parentCollection != null)
						this.parentCollection.Remove((TblUserType)this);
				}
			}
		}
		
		/// <summary>
		/// Pushes changes since the last <see cref="M:IEditableObject.BeginEdit"/> or <see cref="M:IBindingList.AddNew"/> call into the underlying object.
		/// </summary>
		void IEditableObject.EndEdit()
		{
			if(this.inTxn)
			{	
				this.backupData = null;
				
				if (this.IsDirty)
				{
					// A dirty entity that came from a binding AddNew becomes Added; an existing
					// one becomes Changed only if it was Unchanged.
					if (this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else
					{
						if (this.EntityState == EntityState.Unchanged)
							this.EntityState = EntityState.Changed;
					}
				}
				
				// Cleared even when nothing was dirty, so a later CancelEdit never removes this
				// entity from its collection.
				this.bindingIsNew = false;
				this.inTxn = false;
			}
		}

		#endregion IEditableObject Members
		
		#region IBindingList Accessor Methods

		/// <summary>
		/// Gets the parent IList object of this instance
		/// </summary>
		[Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public override object ParentCollection
		{
			get
			{
				return parentCollection;
			}
			set
			{
				// Any collection that is not a TList of TblUserType is stored as null rather than
				// rejected.
				parentCollection = value as TList<TblUserType>;
			}
		}
		#endregion
		
		#region Notifying Owner Methods
		
		/// <summary>
		/// Causes any parent collection to maintain its state when changes
		/// are made to this object.
		/// </summary>
		private void OnEntityChanged()
		{
			if (!SuppressEntityEvents && !inTxn && parentCollection != null)
			{
				this.parentCollection.EntityChanged(this as TblUserType);
			}
		}
		
		#endregion Notifying Owner Methods
		
		#region Revert Methods
		
		/// <summary>
		/// Reverts all changes made to this entity (or its children) since the previous save.
		/// </summary>
		public override void CancelChanges()
		{
			throw new NotImplementedException("Method currently not Supported.");
		}
		#endregion Revert Methods
		
		#region Copy Methods

		/// <summary>
		/// Create a copy of this instance and returns it.
		/// </summary>
		public virtual TblUserType Copy()
		{	
			// The copy is built through the setters and then AcceptChanges is called, so it starts
			// in a clean state; the related TblUsers collection is not copied.
			TblUserType copy = new TblUserType();
			copy.Id = this.Id;
			copy.OriginalId = this.OriginalId;
			copy.Name = this.Name;
			copy.AcceptChanges();
			return copy;
		}
		
		/// <summary>
		/// Performs a Copy() of this instance and returns it.
		/// </summary>
		public object Clone()
		{
			return this.Copy();
		}
		
		/// <summary>
		/// Static method that performs a Copy() on the given object.
		/// </summary>
		public static object MakeCopyOf(object x)
		{
			if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			else
			{
				throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
			}
		}

		/// <summary>
		/// A strongly-typed Clone() method.
		/// </summary>
		public virtual TblUserType DeepCopy()
		{
			// Unlike Copy, this delegates to EntityHelper.Clone for the whole object.
			return EntityHelper.Clone<TblUserType>(this as TblUserType);
		}

		#endregion Copy Methods

		#region Equals Methods
		
		/// <summary>
		/// Determines whether the specified <see cref="TblUserTypeBase"/> instances are considered equal.
		/// </summary>
		/// <param name="toObject">The <see cref="TblUserTypeBase"/> to compare witht this instance.</param>
		public virtual bool Equals(TblUserTypeBase toObject)
		{
			if (toObject == null)
			{
				return false;
			}

			return TblUserTypeBase.Equals(this, toObject);
        }

		/// <summary>
		/// Determines whether the specified <see cref="TblUserTypeBase"/> instances are considered equal.
		/// </summary>
		/// <param name="Object1">The first <see cref="TblUserTypeBase"/> to compare.</param>
		/// <param name="Object2">The second <see cref="TblUserTypeBase"/> to compare. </param>
		/// <returns>true if the specified <see cref="TblUserTypeBase"/> instances are equal; otherwise, false.</returns>
		public static bool Equals(TblUserTypeBase Object1, TblUserTypeBase Object2)
		{
			// shortcut the obvious
			if (Object1 == null && Object2 == null) return true;
			// After this line both arguments are non-null; equality then compares only Id and
			// Name, ignoring OriginalId and state.
			if ((Object1 == null && Object2 != null) || (Object1 != null && Object2 == null))return false;

			bool eq = true;
			if (Object1.Id != Object2.Id) eq = false;
			if (Object1.Name != Object2.Name) eq = false;

            return eq;
		}
		
		#endregion Equals Methods

		#region CompareTo
		
		/// <summary>
		/// Implementation of CompareTo
		/// </summary>
		public virtual int CompareTo(object obj)
		{
			throw new NotImplementedException();
		}
		#endregion CompareTo

		#region IComponent Members

		/// <summary>
		/// Gets or sets the site of the <see cref="T:TblUserType"/>.
		/// </summary>
		/// <returns>The <see cref="T:ISite"/> object associated with the component; or null, if the component does not have a site.</returns>
		[System.Xml.Serialization.SoapIgnore]
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public System.ComponentModel.ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}
		
		/// <summary>
        /// Occurs when the component is disposed by a call to the
        /// <see cref="M:TblUserType.Dispose()"/> method.
        /// </summary>
		[field: NonSerialized]
        public event System.EventHandler Disposed;
        
        /// <summary>
        /// Releases all resources used by this entity.
        /// </summary>
		public void Dispose()
		{
			// The parent link is cleared before Disposed fires, so handlers see an entity already
			// detached from its collection.
			this.parentCollection = null;
			Dispose(true);
			GC.SuppressFinalize(this);
		}

        /// <summary>
        /// Releases the unmanaged resources used by the Component and optionally
        /// releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources;
        /// false to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                System.EventHandler handler = this.Disposed;
                if (handler != null)
					handler(this, EventArgs.Empty);
			}
		}
		#endregion

		#region Source EntityKey Property

		/// <summary>
		/// Gets the EntityKey for this instance.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public TblUserTypeKey EntityId
		{
			get
			{
				// Created lazily from the current Id; the Id setter keeps it updated afterwards.
				if (_entityId == null)
				{
					_entityId = new TblUserTypeKey(this);
				}
				
				return _entityId;
			}
			set
			{
				// Assigning a key binds it to this entity, so later changes to the key's Id also
				// change this entity's Id.
				if (value != null)
					value.Entity = this;
				_entityId = value;
			}
		}
		private TblUserTypeKey _entityId;
		#endregion

		#region Entity Tracking Property

		/// <summary>
		/// Gets the key of this instance for internal tracking purposes.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// Computed once and cached, so a later Id change does not alter the key; for Id 7
				// it is "TblUserType7". A null assignment is ignored.
				return entityTrackingKey ?? (entityTrackingKey = @"TblUserType" + this.Id.ToString());
			}
			set
			{
				if (value != null)
					entityTrackingKey = value;
			}
		}
		#endregion
	
		#region ToString Methods
		
		/// <summary>
		/// Returns a <see cref="System.String"/> that represents the current <see cref="TblUserType"/>.
		/// </summary>
		/// <returns>A <see cref="System.String"/> that represents the current <see cref="TblUserType"/>.</returns>
		public override string ToString()
		{                        
			// Placeholder 3 is the runtime type, so a subclass name appears on the first line,
			// followed by one line per column.
			return string.Format(CultureInfo.InvariantCulture,
			                     @"{3}{2}- Id: {0}{2}- Name: {1}{2}",
								 this.Id,
								 this.Name, 
								 Environment.NewLine, 
								 GetType());
		}
		#endregion
		#region Validation - Entity Validation Rules
		
		/// <summary>
		/// Entity Validation Logic.
		/// </summary>
		protected override void AddValidationRules()
		{
			// Matches the non-null nvarchar column of at most 15 characters; Name defaults to an
			// empty string, which passes the not-null rule.
			this.ValidationRules.AddRule(CommonRules.NotNull, "Name");
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, 
				new CommonRules.MaxLengthRuleArgs("Name", 15));
		}
		
		#endregion
	}
}
