#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Xml.Serialization;
using PoultryFarmManager.Entities.Validation;

#endregion Using Directives

namespace PoultryFarmManager.Entities
{
	/// <summary>
	/// This type represents the data for table - TblUserRecord.
	/// </summary>
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public abstract class TblUserRecordBase : EntityBase, IEntityId<TblUserRecordKey>, IEntity, System.IComparable, System.ICloneable, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
	{
		#region Private Data Members

		/// <summary>
		/// The live column values; every property reads and writes here, so replacing this object
		/// (as CancelEdit does) swaps all columns at once.
		/// </summary>
		private TblUserRecordEntityData entityData;
		/// <summary>
		/// Snapshot taken by BeginEdit and restored by CancelEdit; null whenever no edit
		/// transaction is open.
		/// </summary>
		private TblUserRecordEntityData backupData;
		/// <summary>
		/// Cached on first read of EntityTrackingKey, so a later Id change does not alter it unless
		/// it is set again.
		/// </summary>
		private string entityTrackingKey;
		[NonSerialized]
		private TList<TblUserRecord> parentCollection;

		#endregion Private Data Members

		#region Events

		/// <summary> 
		/// Occurs when a property value changes for the enclosing type <see cref="TblUserRecord"/>.
		/// </summary>
		[field: NonSerialized]
		public event TblUserRecordEventHandler ColumnChanging;

		/// <summary>
		/// Occurs when a property value changed for the enclosing type <see cref="TblUserRecord"/>.
		/// </summary>
		[field: NonSerialized]
		public event TblUserRecordEventHandler ColumnChanged;

		#endregion Events

		#region Constructors

		/// <summary>
		///  Initializes a new instance of the <see cref="TblUserRecordBase"/> class.
		/// </summary>
		public TblUserRecordBase()
		{
			// Starts with the column defaults declared in TblUserRecordEntityData: zero amounts,
			// DateTime.MinValue date and a null Description.
			this.entityData = new TblUserRecordEntityData();
			this.backupData = null;
		}

		/// <summary>
		///  Initializes a new instance of the <see cref="TblUserRecordBase"/> class.
		/// </summary>
		public TblUserRecordBase(long tblUserRecordUserId, System.DateTime tblUserRecordDate, decimal tblUserRecordTotalWeight, long tblUserRecordPieces, decimal tblUserRecordPrice, decimal tblUserRecordTotalPrice, decimal tblUserRecordPreviousBalance, decimal tblUserRecordPaid, decimal tblUserRecordTotalBalance, string tblUserRecordDescription)
		{
			this.entityData = new TblUserRecordEntityData();
			this.backupData = null;

			// Values go through the property setters, so each one that differs from its default
			// raises change events and may move EntityState to Changed.
			this.UserId = tblUserRecordUserId;
			this.Date = tblUserRecordDate;
			this.TotalWeight = tblUserRecordTotalWeight;
			this.Pieces = tblUserRecordPieces;
			this.Price = tblUserRecordPrice;
			this.TotalPrice = tblUserRecordTotalPrice;
			this.PreviousBalance = tblUserRecordPreviousBalance;
			this.Paid = tblUserRecordPaid;
			this.TotalBalance = tblUserRecordTotalBalance;
			this.Description = tblUserRecordDescription;
		}

		/// <summary>
		/// Unlike the constructor this builds the concrete TblUserRecord, which is the type the
		/// parent collection and the comparer work with.
		/// </summary>
		public static TblUserRecord CreateTblUserRecord(long tblUserRecordUserId, System.DateTime tblUserRecordDate, decimal tblUserRecordTotalWeight, long tblUserRecordPieces, decimal tblUserRecordPrice, decimal tblUserRecordTotalPrice, decimal tblUserRecordPreviousBalance, decimal tblUserRecordPaid, decimal tblUserRecordTotalBalance, string tblUserRecordDescription)
		{
			TblUserRecord newTblUserRecord = new TblUserRecord();
			newTblUserRecord.UserId = tblUserRecordUserId;
			newTblUserRecord.Date = tblUserRecordDate;
			newTblUserRecord.TotalWeight = tblUserRecordTotalWeight;
			newTblUserRecord.Pieces = tblUserRecordPieces;
			newTblUserRecord.Price = tblUserRecordPrice;
			newTblUserRecord.TotalPrice = tblUserRecordTotalPrice;
			newTblUserRecord.PreviousBalance = tblUserRecordPreviousBalance;
			newTblUserRecord.Paid = tblUserRecordPaid;
			newTblUserRecord.TotalBalance = tblUserRecordTotalBalance;
			newTblUserRecord.Description = tblUserRecordDescription;
			return newTblUserRecord;
		}
		#endregion Constructors
		
		#region Events Triggers
		/// <summary>
		/// Raises the 'ColumnChanging' event for the supplied arguments.
		/// </summary>
		/// <param name="column">The argument holding the column and value</param>
		public void OnColumnChanging(TblUserRecordColumn column)
		{
			OnColumnChanging(column, null);
		}
		/// <summary>
		/// Raises the 'ColumnChanged' event for the supplied arguments.
		/// </summary>
		/// <param name="column">The argument holding the column and value</param>
		public void OnColumnChanged(TblUserRecordColumn column)
		{
			OnColumnChanged(column, null);
		}
		/// <summary>
		/// Raises the 'ColumnChanging' event for the supplied arguments.
		/// </summary>
		/// <param name="column">The argument holding the column</param>
		/// <param name="value">The argument holding the value</param>
		public void OnColumnChanging(TblUserRecordColumn column, object value)
		{
			// Any column change on a tracked entity that is not newly added drops it from the
			// EntityManager, because its cached identity no longer matches its values.
			if(this.IsEntityTracked && this.EntityState != EntityState.Added) 
				EntityManager.StopTracking(this.EntityTrackingKey);
			if(!SuppressEntityEvents)
			{
				TblUserRecordEventHandler handler = this.ColumnChanging;
				if(handler != null)
				{
					handler(this, new TblUserRecordEventArgs(column, value));
				}
			}
		}
		/// <summary>
		/// Raises the 'ColumnChanged' event for the supplied arguments.
		/// </summary>
		/// <param name="column">The argument holding the column</param>
		/// <param name="value">The argument holding the value</param>
		public void OnColumnChanged(TblUserRecordColumn column, object value)
		{
			if(!SuppressEntityEvents)
			{
				TblUserRecordEventHandler handler = this.ColumnChanged;
				if(handler != null)
				{
					handler(this, new TblUserRecordEventArgs(column, value));
				}
				// Notifies the parent collection only when events are not suppressed;
				// OnEntityChanged also waits while an edit transaction is open.
				this.OnEntityChanged();
			}
		}
		#endregion Events Triggers

		#region Properties

		/// <summary>
		///  Gets or sets the Id for this TblUserRecord.
		/// </summary>
		[System.ComponentModel.ReadOnly(false)]
		[DataObjectField(true, true, false)]
		[Bindable(true, BindingDirection.TwoWay)]
		[Description("")]
		public virtual long Id
		{
			get {return this.entityData.Id; }
			set
			{
		
				// Assigning the same value is a no-op, so no events fire and EntityState stays as
				// it is.
				if(this.entityData.Id != value) 
				{
					// The changing event receives the old value and the changed event the new one.
					OnColumnChanging(TblUserRecordColumn.Id, this.entityData.Id);
					this.entityData.Id = value;
					// Keeps the key object in step with the column; this also creates the key
					// through the EntityId getter if none exists yet.
					this.EntityId.Id = value;
					// Only Unchanged moves to Changed; Added and other states are kept so a new
					// row is still inserted rather than updated.
					if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}	
					OnColumnChanged(TblUserRecordColumn.Id, this.entityData.Id);
					OnPropertyChanged("Id");
				}
			}
		}	/// <summary>
		///  Gets or sets the UserId for this TblUserRecord.
		/// </summary>
		[Description("")]
		[DataObjectField(false, false, false)]
		[Bindable(true, BindingDirection.TwoWay)]
		public virtual long UserId
		{
			get {return this.entityData.UserId; }
			set
			{
			
				if(this.entityData.UserId != value) 
				{
					OnColumnChanging(TblUserRecordColumn.UserId, this.entityData.UserId);
					this.entityData.UserId = value;
					if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}	
					OnColumnChanged(TblUserRecordColumn.UserId, this.entityData.UserId);
					OnPropertyChanged("UserId");
				}
			}
		}	/// <summary>
		///  Gets or sets the Date for this TblUserRecord.
		/// </summary>
		[Description("")]
		[DataObjectField(false, false, false)]
		[Bindable(true, BindingDirection.TwoWay)]
		public virtual System.DateTime Date
		{
			get {return this.entityData.Date; }
			set
			{
			
				if(this.entityData.Date != value) 
				{
					OnColumnChanging(TblUserRecordColumn.Date, this.entityData.Date);
					this.entityData.Date = value;
					if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}	
					OnColumnChanged(TblUserRecordColumn.Date, this.entityData.Date);
					OnPropertyChanged("Date");
				}
			}
		}	/// <summary>
		///  Gets or sets the TotalWeight for this TblUserRecord.
		/// </summary>
		[Description("")]
		[DataObjectField(false, false, false)]
		[Bindable(true, BindingDirection.TwoWay)]
		public virtual decimal TotalWeight
		{
			get {return this.entityData.TotalWeight; }
			set
			{
			
				if(this.entityData.TotalWeight != value) 
				{
					OnColumnChanging(TblUserRecordColumn.TotalWeight, this.entityData.TotalWeight);
					this.entityData.TotalWeight = value;
					if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}	
					OnColumnChanged(TblUserRecordColumn.TotalWeight, this.entityData.TotalWeight);
					OnPropertyChanged("TotalWeight");
				}
			}
		}	/// <summary>
		///  Gets or sets the Pieces for this TblUserRecord.
		/// </summary>
		[Description("")]
		[DataObjectField(false, false, false)]
		[Bindable(true, BindingDirection.TwoWay)]
		public virtual long Pieces
		{
			get {return this.entityData.Pieces; }
			set
			{
			
				if(this.entityData.Pieces != value) 
				{
					OnColumnChanging(TblUserRecordColumn.Pieces, this.entityData.Pieces);
					this.entityData.Pieces = value;
					if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}	
					OnColumnChanged(TblUserRecordColumn.Pieces, this.entityData.Pieces);
					OnPropertyChanged("Pieces");
				}
			}
		}	/// <summary>
		///  Gets or sets the Price for this TblUserRecord.
		/// </summary>
		[Description("")]
		[DataObjectField(false, false, false)]
		[Bindable(true, BindingDirection.TwoWay)]
		public virtual decimal Price
		{
			get {return this.entityData.Price; }
			set
			{
			
				if(this.entityData.Price != value) 
				{
					OnColumnChanging(TblUserRecordColumn.Price, this.entityData.Price);
					this.entityData.Price = value;
					if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}	
					OnColumnChanged(TblUserRecordColumn.Price, this.entityData.Price);
					OnPropertyChanged("Price");
				}
			}
		}	/// <summary>
		///  Gets or sets the TotalPrice for this TblUserRecord.
		/// </summary>
		[Description("")]
		[DataObjectField(false, false, false)]
		[Bindable(true, BindingDirection.TwoWay)]
		public virtual decimal TotalPrice
		{
			get {return this.entityData.TotalPrice; }
			set
			{
			
				if(this.entityData.TotalPrice != value) 
				{
					OnColumnChanging(TblUserRecordColumn.TotalPrice, this.entityData.TotalPrice);
					this.entityData.TotalPrice = value;
					if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}	
					OnColumnChanged(TblUserRecordColumn.TotalPrice, this.entityData.TotalPrice);
					OnPropertyChanged("TotalPrice");
				}
			}
		}	/// <summary>
		///  Gets or sets the PreviousBalance for this TblUserRecord.
		/// </summary>
		[Description("")]
		[DataObjectField(false, false, false)]
		[Bindable(true, BindingDirection.TwoWay)]
		public virtual decimal PreviousBalance
		{
			get {return this.entityData.PreviousBalance; }
			set
			{
			
				if(this.entityData.PreviousBalance != value) 
				{
					OnColumnChanging(TblUserRecordColumn.PreviousBalance, this.entityData.PreviousBalance);
					this.entityData.PreviousBalance = value;
					if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}	
					OnColumnChanged(TblUserRecordColumn.PreviousBalance, this.entityData.PreviousBalance);
					OnPropertyChanged("PreviousBalance");
				}
			}
		}	/// <summary>
		///  Gets or sets the Paid for this TblUserRecord.
		/// </summary>
		[Description("")]
		[DataObjectField(false, false, false)]
		[Bindable(true, BindingDirection.TwoWay)]
		public virtual decimal Paid
		{
			get {return this.entityData.Paid; }
			set
			{
			
				if(this.entityData.Paid != value) 
				{
					OnColumnChanging(TblUserRecordColumn.Paid, this.entityData.Paid);
					this.entityData.Paid = value;
					if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}	
					OnColumnChanged(TblUserRecordColumn.Paid, this.entityData.Paid);
					OnPropertyChanged("Paid");
				}
			}
		}	/// <summary>
		///  Gets or sets the TotalBalance for this TblUserRecord.
		/// </summary>
		[Description("")]
		[DataObjectField(false, false, false)]
		[Bindable(true, BindingDirection.TwoWay)]
		public virtual decimal TotalBalance
		{
			get {return this.entityData.TotalBalance; }
			set
			{
			
				if(this.entityData.TotalBalance != value) 
				{
					OnColumnChanging(TblUserRecordColumn.TotalBalance, this.entityData.TotalBalance);
					this.entityData.TotalBalance = value;
					if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}	
					OnColumnChanged(TblUserRecordColumn.TotalBalance, this.entityData.TotalBalance);
					OnPropertyChanged("TotalBalance");
				}
			}
		}	/// <summary>
		///  Gets or sets the Description for this TblUserRecord.
		/// </summary>
		[Description("")]
		[DataObjectField(false, false, true, 4000)]
		[Bindable(true, BindingDirection.TwoWay)]
		public virtual string Description
		{
			get {return this.entityData.Description; }
			set
			{
			
				// String comparison by value, so null to empty string counts as a change and
				// raises events.
				if(this.entityData.Description != value) 
				{
					OnColumnChanging(TblUserRecordColumn.Description, this.entityData.Description);
					this.entityData.Description = value;
					if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}	
					OnColumnChanged(TblUserRecordColumn.Description, this.entityData.Description);
					OnPropertyChanged("Description");
				}
			}
		}

		/// <summary>
		/// Holds the related TblUsers object only; setting it never updates UserId or raises change
		/// events.
		/// </summary>
		private TblUsers _userIdSource = null;

			/// <summary>
			/// Gets or sets the TblUsers for the UserIdSource property
			/// associated with this TblUserRecordEntity.
			/// </summary>
			/// <value>
			/// The TblUsers for the UserIdSource property
			/// associated with this TblUserRecordEntity.
			/// </value>
		[Browsable(false)]
		[Bindable(true, BindingDirection.TwoWay)]
		public virtual TblUsers UserIdSource
		{
			get { return this._userIdSource; }
			set
			{
				
				this._userIdSource = value;
			}
		} 
		#endregion Properties
	
		#region Source Table
		/// <summary>
		/// 	Gets the name of the source table for this entity.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string TableName
		{
			get { return "TblUserRecord"; }
		}
		
		/// <summary>
		/// Gets the list of TablesColumns for this entity.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string[] TableColumns
		{
			// Returns a new array on each call, so callers may change it without affecting the
			// entity.
			get
			{
				return new string[] {"Id", "UserId", "Date", "TotalWeight", "Pieces", "Price", "TotalPrice", "PreviousBalance", "Paid", "TotalBalance", "Description"};
			}
		}
		
		#endregion

		#region Methods

		#region Callback events

		/// <summary>
		/// Occurs after CancelAddNew is called.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, System.EventArgs e);

		/// <summary> 
		/// Occurs after CancelAddNew is called.
		/// </summary>
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		#endregion
		

		#region OnCancelAddNew
		/// <summary>
		/// Raises the 'CancelAddNew' event.
		/// </summary>
		public void OnCancelAddNew()
		{
			if(!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if(handler != null)
				{
					handler(this, System.EventArgs.Empty);
				}
			}
		}
		#endregion

		#region IEditableObject
		/// <summary>
		/// True between BeginEdit and EndEdit or CancelEdit; nested BeginEdit calls are ignored so
		/// the first snapshot is kept.
		/// </summary>
		bool inTxn = false;
		
		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			if(!inTxn)
			{
				// Snapshot of all columns; only entityData is covered, so UserIdSource and the key
				// object are not rolled back.
				this.backupData = this.entityData.Clone() as TblUserRecordEntityData;
				inTxn = true;
			}
		}
		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if(inTxn)
			{
				// Restores the columns directly without going through the setters, so no change
				// events fire and EntityState is not restored.
				this.entityData = this.backupData;
				this.backupData = null;
				inTxn = false;
				// A row added through binding and then cancelled is taken out of its collection
				// again.
				if(this.bindingIsNew)
				{
					if(this.parentCollection != null) this.parentCollection.Remove((TblUserRecord) this);
				}
			}
		}
		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if(inTxn)
			{
				this.backupData = null;
				// A new binding row becomes Added only if something was edited; otherwise it stays
				// in its former state.
				if(this.IsDirty)
				{
					if(this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else if (this.EntityState == EntityState.Unchanged) 
						this.EntityState = EntityState.Changed;
				}
				
				// Cleared even when nothing was edited, so a later CancelEdit will not remove the
				// row.
				this.bindingIsNew = false;
				inTxn = false;
			}
		}
		
		/// <summary>
		/// Gets or sets the Parent Collection holding this Entity.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override object ParentCollection
		{
			get { return this.parentCollection; }
			set { this.parentCollection = value as TList<TblUserRecord>; }
		}
		
		/// <summary>
		/// Notifies the parent collection that this entity changed.
		/// </summary>
		private void OnEntityChanged()
		{
			// Parent notification is held back during an edit transaction so the collection is not
			// told of each column separately.
			if(!SuppressEntityEvents && !inTxn && this.parentCollection != null) 
			{
				this.parentCollection.EntityChanged(this as TblUserRecord);
			}
		}
		#endregion

		/// <summary>
		///		Cancels any change made since Begin edit was called.
		///     If Begin Edit is not Called, the changes made on this object are not cancelled.
		/// </summary>
		public override void CancelChanges()
		{
			throw new NotImplementedException("Method currently not Supported.");
		}

		#endregion Methods

		#region ICloneable Members
		/// <summary>
		/// Copies the TblUserRecordBase object.
		/// </summary>
		/// <returns>A copy of this TblUserRecord.</returns>
		public virtual TblUserRecord Copy()
		{
			// Setting values through the setters raises events on the copy; AcceptChanges then
			// resets its state, so the copy starts out Unchanged.
			TblUserRecord copy = new TblUserRecord();
				copy.Id = this.Id;
				copy.UserId = this.UserId;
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

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>
		/// A new object that is a copy of this instance.
		/// </returns>
		public object Clone()
		{
			return this.Copy();
		}


		/// <summary>
		/// Deep Copy Object
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public static object MakeCopyOf(object x)
		{
			// Throws NotSupportedException for any object that does not implement ICloneable,
			// including null.
			if (x is ICloneable) return ((ICloneable)x).Clone();
			throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>
		/// A new object that is a copy of this instance.
		/// </returns>
		public virtual TblUserRecord DeepCopy()
		{
            // Unlike Copy, this goes through EntityHelper rather than copying the columns one by
            // one.
            return EntityHelper.Clone<TblUserRecord>(this as TblUserRecord);
		}

		#endregion ICloneable Members

		#region IComparable Members
		
		/// <summary>
		/// Compares the current instance with another object of the same type.
		/// </summary>
		/// <param name="toObject">An object to compare with this instance.</param>
		/// <returns>true if both instances hold equal values; otherwise, false.</returns>
		public virtual bool Equals(TblUserRecordBase toObject)
		{
			if(toObject == null) return false;
			return Equals(this, toObject);
		}

		/// <summary>
		/// Determines whether the specified <see cref="T:System.Object"></see> is equal to the current <see cref="T:System.Object"></see>.
		/// </summary>
		/// <param name="Object1">The <see cref="T:System.Object"></see> to compare with the current <see cref="T:System.Object"></see>.</param>
		/// <param name="Object2">The <see cref="T:System.Object"></see> to compare with the current <see cref="T:System.Object"></see>.</param>
		/// <returns>
		/// true if the specified <see cref="T:System.Object"></see> is equal to the current <see cref="T:System.Object"></see>; otherwise, false.
		/// </returns>
		public static bool Equals(TblUserRecordBase Object1, TblUserRecordBase Object2)
		{
			//Both null
			if(Object1 == null && Object2 == null)
				return true;
			
			// one is null
			if(Object1 == null ^ Object2 == null)
				return false;

			// Every column is checked; Date compares with DateTime equality, so the DateTime kind
			// is not taken into account.
			bool equal = true;
			if (Object1.Id != Object2.Id) equal = false;
			if (Object1.UserId != Object2.UserId) equal = false;
			if (Object1.Date != Object2.Date) equal = false;
			if (Object1.TotalWeight != Object2.TotalWeight) equal = false;
			if (Object1.Pieces != Object2.Pieces) equal = false;
			if (Object1.Price != Object2.Price) equal = false;
			if (Object1.TotalPrice != Object2.TotalPrice) equal = false;
			if (Object1.PreviousBalance != Object2.PreviousBalance) equal = false;
			if (Object1.Paid != Object2.Paid) equal = false;
			if (Object1.TotalBalance != Object2.TotalBalance) equal = false;
			// Two null Descriptions count as equal; null and a string never do, even an empty one.
			if(Object1.Description != null && Object2.Description != null)
			{
				if (Object1.Description != Object2.Description) equal = false;
			}
			else if(Object1.Description == null ^ Object2.Description == null)
			{
			 	equal = false; 
			}
			return equal;
		}
		
		/// <summary>
		/// For sorting TblUserRecord Instances
		/// </summary>
		/// <returns>A value that indicates the relative order of the objects being compared.</returns>
		public virtual int CompareTo(object obj)
		{
			throw new System.NotImplementedException();
		}
		#endregion
		
		#region ISite Members

		private ISite _site = null;

		[XmlIgnore]
		[SoapIgnore]
		[Browsable(false)]
		public ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}

		#endregion
		
		#region IDisposable Members
		/// <summary>
		/// Occurs when this instance is disposed.
		/// </summary>
		[field: NonSerialized]
		public event System.EventHandler Disposed;
		/// <summary>
		/// Releases allocated resources.
		/// </summary>
		public void Dispose()
		{
			// The collection link is dropped before the Disposed event fires, so handlers see the
			// entity already detached.
			this.parentCollection = null;
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Overridable. Raises the Disposed event.
		/// </summary>
		/// <param name="disposing">
		/// True if Dispose is being called by a user and not the Finalizer
		/// </param>
		protected virtual void Dispose(bool disposing)
		{
			// Only an explicit Dispose raises Disposed; there is no finalizer path that does so.
			if(disposing)
			{
				System.EventHandler handler = Disposed;
				if(handler != null) handler(this, System.EventArgs.Empty);
			}
		}
		
		#endregion
		/// <summary>
		///  TblUserRecordEntityData holds the columns for the corresponding table.
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		internal class TblUserRecordEntityData : System.ICloneable
		{
			#region Variable Declarations
			/// <summary>
			/// Id has no initializer and so starts at zero, the same as the other numeric columns.
			/// </summary>
			public long Id;
			public long UserId = 0;
			public System.DateTime Date = System.DateTime.MinValue;
			/// <summary>
			/// Parsing with the invariant culture gives a decimal zero whatever the current
			/// culture's decimal separator is.
			/// </summary>
			public decimal TotalWeight = Decimal.Parse("0.0", System.Globalization.CultureInfo.InvariantCulture);
			public long Pieces = 0;
			public decimal Price = Decimal.Parse("0.0", System.Globalization.CultureInfo.InvariantCulture);
			public decimal TotalPrice = Decimal.Parse("0.0", System.Globalization.CultureInfo.InvariantCulture);
			public decimal PreviousBalance = Decimal.Parse("0.0", System.Globalization.CultureInfo.InvariantCulture);
			public decimal Paid = Decimal.Parse("0.0", System.Globalization.CultureInfo.InvariantCulture);
			public decimal TotalBalance = Decimal.Parse("0.0", System.Globalization.CultureInfo.InvariantCulture);
			public string Description = null;
			#endregion
		
			#region ICloneable members
			/// <summary>
			///  Makes a deep copy of the current object
			///<remarks>
			/// Changes to the copy do not effect the original
			///</remarks>
			/// </summary>
            public object Clone()
			{
				// All fields are value types or an immutable string, so this field by field copy
				// is independent of the original.
				TblUserRecordEntityData _tmp = new TblUserRecordEntityData();
				_tmp.Id = this.Id;
				_tmp.UserId = this.UserId;
				_tmp.Date = this.Date;
				_tmp.TotalWeight = this.TotalWeight;
				_tmp.Pieces = this.Pieces;
				_tmp.Price = this.Price;
				_tmp.TotalPrice = this.TotalPrice;
				_tmp.PreviousBalance = this.PreviousBalance;
				_tmp.Paid = this.Paid;
				_tmp.TotalBalance = this.TotalBalance;
				_tmp.Description = this.Description;
				return _tmp;
			}
			#endregion
		}

		#region EntityKey Methods

		
		/// <summary>
		/// Private Data
		/// </summary>
		private TblUserRecordKey _entityId = null;						
		
		/// <summary>
		/// Gets or sets the EntityId associated with this instance.
		/// </summary>
		[XmlIgnore]
		public TblUserRecordKey EntityId
		{
			get 
			{
				// Created on demand from the current Id; later Id changes reach it through the Id
				// setter.
				if (_entityId == null)
				{
					_entityId = new TblUserRecordKey(this);
				}
				return _entityId;
			}
			set 
			{
				// The assigned key is bound back to this entity, so setting the key's Id
				// afterwards also sets this entity's Id.
				if ( value != null )
					value.Entity = this;
				
				_entityId = value;
				
			}
		}
		#endregion EntityKey Methods

		/// <summary>
		/// This returns the key for entity tracking.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get 
			{
				// For example, Id 42 gives "TblUserRecord42"; the key is fixed from then on, even
				// if Id changes.
				if(entityTrackingKey == null)
					entityTrackingKey = "TblUserRecord" + this.Id.ToString();
				return entityTrackingKey;
			}
			set 
			{
				// Null is ignored, so the cached key can never be cleared through this setter.
				if(value != null)
					entityTrackingKey = value; 
			}
		}

		///<summary>
		///Returns a string representation of this TblUserRecord record
		///</summary>
		public override string ToString()
		{
			// Invariant culture keeps decimals and dates in one format on every machine; the type
			// name comes first, then one line per column.
			return string.Format(
				System.Globalization.CultureInfo.InvariantCulture,
				"{12}"
			+ "{11}- Id: {0}"
			+ "{11}- UserId: {1}"
			+ "{11}- Date: {2}"
			+ "{11}- TotalWeight: {3}"
			+ "{11}- Pieces: {4}"
			+ "{11}- Price: {5}"
			+ "{11}- TotalPrice: {6}"
			+ "{11}- PreviousBalance: {7}"
			+ "{11}- Paid: {8}"
			+ "{11}- TotalBalance: {9}"
			+ "{11}- Description: {10}"
			+ "{11}"
			, this.Id
			, this.UserId
			, this.Date
			, this.TotalWeight
			, this.Pieces
			, this.Price
			, this.TotalPrice
			, this.PreviousBalance
			, this.Paid
			, this.TotalBalance
			, (this.Description == null ? string.Empty : this.Description.ToString())
			, System.Environment.NewLine
			, GetType()
			);
		}
		#region Validation

		/// <summary>
		///  Add all the validation Rules for TblUserRecord
		/// </summary>
		protected override void AddValidationRules()
		{
			// Matches the 4000 length declared on Description in its DataObjectField attribute.
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Description", 4000));

		}
		#endregion
	}
	
	/// <summary>
	/// Concrete type used by collections, comparers and the factory method; it adds no members of
	/// its own.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class TblUserRecord : TblUserRecordBase
	{
	}
}
