#region [Using directives]

using System;
using System.Globalization;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

using System.Threading;
using PoultryFarmManager.Entities;
using PoultryFarmManager.Entities.Validation;
#endregion

namespace PoultryFarmManager.Entities
{
	/// <summary>
	///		Encapsulates the 'ExpenseCategory' table
	///		Primary Key: 'Id'
	/// </summary>
	/// <remarks>
	/// 	All customizations can be made to this class.
	/// </remarks>
	[Serializable]
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)] 
	public abstract class ExpenseCategoryBase : EntityBase, IEntityId<ExpenseCategoryKey>, IEntity, IComparable, System.ICloneable, System.ComponentModel.IEditableObject
	{	
		#region Variable Declarations
		/// <summary>
		/// Holds the live column values; the IEditableObject methods swap this whole object, so
		/// every column must live here to be rolled back.
		/// </summary>
		private ExpenseCategoryEntityData entityData;
		/// <summary>
		/// Snapshot taken by BeginEdit and restored by CancelEdit; null whenever no edit is open.
		/// </summary>
		private ExpenseCategoryEntityData backupData;
		private string entityTrackingKey;
		/// <summary>
		/// Not serialized, so a deserialized entity has no parent collection until ParentCollection
		/// is set again.
		/// </summary>
		[NonSerialized] private TList<ExpenseCategory> parentCollection;
		#endregion 
		
		#region Events
		[NonSerialized] private ExpenseCategoryEventHandler columnChanging;
		[NonSerialized] private ExpenseCategoryEventHandler columnChanged;

	    /// <summary>
	    /// The add and remove accessors use a compare-exchange loop, so concurrent subscribers
	    /// never lose each other's handlers.
	    /// </summary>
	    public event ExpenseCategoryEventHandler ColumnChanging
	    {
            add
            {
	            ExpenseCategoryEventHandler current;
	            ExpenseCategoryEventHandler combined;
	            do
	            {
	                current = this.columnChanging;
	                combined = (ExpenseCategoryEventHandler)Delegate.Combine(current, value);
	            } while (!ReferenceEquals(current, Interlocked.CompareExchange(ref this.columnChanging, combined, current)));
	        }
	        remove
	        {
	            ExpenseCategoryEventHandler current;
	            ExpenseCategoryEventHandler removed;
	            do
	            {
	                current = this.columnChanging;
	                removed = (ExpenseCategoryEventHandler)Delegate.Remove(current, value);
	            } while (!ReferenceEquals(current, Interlocked.CompareExchange(ref this.columnChanging, removed, current)));
	        }
	    }
	
		public event ExpenseCategoryEventHandler ColumnChanged
		{
		    add
		    {
		        ExpenseCategoryEventHandler current;
		        ExpenseCategoryEventHandler combined;
		        do
		        {
		            current = this.columnChanged;
		            combined = (ExpenseCategoryEventHandler)Delegate.Combine(current, value);
		        } while (!ReferenceEquals(current, Interlocked.CompareExchange(ref this.columnChanged, combined, current)));
		    }
		    remove
		    {
		        ExpenseCategoryEventHandler current;
		        ExpenseCategoryEventHandler removed;
		        do
		        {
		            current = this.columnChanged;
		            removed = (ExpenseCategoryEventHandler)Delegate.Remove(current, value);
		        } while (!ReferenceEquals(current, Interlocked.CompareExchange(ref this.columnChanged, removed, current)));
		    }
		}
		#endregion
		
		#region Construct
		/// <summary>
		/// True between BeginEdit and EndEdit or CancelEdit; while set, the parent collection is
		/// not told of changes.
		/// </summary>
		private bool inTxn = false;
	
		/// <summary>
		///		Initializes a new instance of the <see cref="ExpenseCategoryBase"/> class.
		/// </summary>
		public ExpenseCategoryBase()
		{
			entityData = new ExpenseCategoryEntityData();
			backupData = null;
		}
		
		/// <summary>
		///		Initializes a new instance of the <see cref="ExpenseCategoryBase"/> class.
		///	</summary>
		/// <param name="expenseCategoryName">The name of the expense category.</param>
		public ExpenseCategoryBase(System.String expenseCategoryName)
		{
			entityData = new ExpenseCategoryEntityData();
			backupData = null;
	        // Goes through the property setter, so the ColumnChanging and ColumnChanged events
	        // fire and the state may change.
	        this.Name = expenseCategoryName;
		}

		/// <summary>
		/// Creates a new <see cref="ExpenseCategory"/> instance.
		/// </summary>  
		public static PoultryFarmManager.Entities.ExpenseCategory CreateExpenseCategory(System.String expenseCategoryName)
		{
			var newExpenseCategory = new PoultryFarmManager.Entities.ExpenseCategory();
	        newExpenseCategory.Name = expenseCategoryName;

			return newExpenseCategory;
		}
		#endregion
		
		#region Events Trigger
		/// <summary>
		///	Fires the 'ColumnChanging' event when a column value is changing.
		/// </summary>
		public void OnColumnChanging(ExpenseCategoryColumn column)
		{
			OnColumnChanging(column, null);
		}

		/// <summary>
		///	Fires the 'ColumnChanged' event when a column value is changed.
		/// </summary>
		public void OnColumnChanged(ExpenseCategoryColumn column)
		{
			OnColumnChanged(column, null);
		}

		/// <summary>
		///	Fires the 'ColumnChanging' event when a column value is changing.
		/// </summary>
		/// <param name="column">The column being changed.</param>
		/// <param name="value">The changing value.</param>
		public void OnColumnChanging(ExpenseCategoryColumn column, Object value)
		{
		    // Any change except on an Added entity drops it from the EntityManager tracking,
		    // because the cached copy no longer matches.
		    if (IsEntityTracked == true && this.EntityState != EntityState.Added) EntityManager.StopTracking(EntityTrackingKey);
		    if (!SuppressEntityEvents)
		    {
		        // Copied to a local so a handler removed on another thread cannot make the call
		        // hit null.
		        var handler = this.columnChanging;
		        if (handler != null)
		        {
		            handler(this, new ExpenseCategoryEventArgs(column, value));
		        }
		    }
		}
		
		/// <summary>
		/// Fires the 'ColumnChanged' event when a column value is changed.
		/// </summary>
		/// <param name="column">The column being changed.</param>
		/// <param name="value">The changed value.</param>
		public void OnColumnChanged(ExpenseCategoryColumn column, Object value)
		{
		    if (!SuppressEntityEvents)
		    {
		        var handler = this.columnChanged;
		        if (handler != null)
		        {
		            handler(this, new ExpenseCategoryEventArgs(column, value));
		        }
		        // The parent collection is only told of the change when events are not suppressed.
		        OnEntityChanged();
		    }
		}
		#endregion
		
		#region Properties	
	
		/// <summary>	
		/// Gets or sets the Id property. 	
		/// Maps to database column: ExpenseCategory.Id. 	
		/// </summary>
		[DescriptionAttribute("")]
		[ReadOnlyAttribute(false)]
		[BindableAttribute(true), DataObjectFieldAttribute(true, true, false)]
		public virtual System.Int64 Id
		{
			get	{ return entityData.Id; }
			set
			{
				// Setting the same value is a no-op: no events, no state change.
				if (entityData.Id == value)
					return;

				// The changing event carries the old value; the changed event further down carries
				// the new one.
				OnColumnChanging(ExpenseCategoryColumn.Id, entityData.Id);
				entityData.Id = value;
				// Keeps the key object in step; the key's Id setter writes back here, and the
				// equality check above stops that from looping.
				EntityId.Id = value;
                // Only Unchanged moves to Changed; Added or Deleted entities keep their state.
                if (this.EntityState == EntityState.Unchanged)
                {
                    this.EntityState = EntityState.Changed;
                }
				OnColumnChanged(ExpenseCategoryColumn.Id, entityData.Id);
				OnPropertyChanged("Id");
			}
		}
	
		/// <summary>	
		/// Gets or sets the Name property. 	
		/// Maps to database column: ExpenseCategory.Name. 	
		/// </summary>
		[DescriptionAttribute("")]
		[BindableAttribute(true), DataObjectFieldAttribute(false, false, false, 150)]
		public virtual System.String Name
		{
			get	{ return entityData.Name; }
			set
			{
				// Ordinal string comparison, so a change in case alone counts as a change.
				if (entityData.Name == value)
					return;

				OnColumnChanging(ExpenseCategoryColumn.Name, entityData.Name);
				entityData.Name = value;
                if (this.EntityState == EntityState.Unchanged)
                {
                    this.EntityState = EntityState.Changed;
                }
				OnColumnChanged(ExpenseCategoryColumn.Name, entityData.Name);
				OnPropertyChanged("Name");
			}
		}
	
		/// <summary>
		/// Gets the name of the table the data in this class is mapped to.
		/// </summary>	
		[XmlIgnore]
		[Browsable(false)]
		public override string TableName
		{
			get { return "ExpenseCategory"; }
		}
		
		/// <summary>
		/// 	Gets the list of table columns mapped to this class.
		/// </summary>
		/// <remarks>
		/// 	This is used for dynamic dataset creation.
		/// </remarks>	
		[XmlIgnore]
		[Browsable(false)]
		public override string[] TableColumns
		{
			get
			{
				return new string[]{					
				"Id","Name"				};
			}
		}
		
		#endregion

		#region ExpenseCategoryBase properties.

		/// <summary>
		/// 	Gets or sets the list of ExpenseRecord.
		/// </summary>
		/// <value>The collection of ExpenseRecord.</value>
		[Bindable(true)]
		public TList<ExpenseRecord> ExpenseRecordCollection
		{
			get
			{
				return entityData.ExpenseRecordCollection;
			}
			set
			{
				entityData.ExpenseRecordCollection = value;
			}
		}

		#endregion ExpenseCategoryBase properties.
	
		#region ExpenseCategoryBase events
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
	 	[NonSerialized] private CancelAddNewEventHandler cancelAddNew;
	
		public event CancelAddNewEventHandler CancelAddNew
		{
		    add
		    {
		        CancelAddNewEventHandler current;
		        CancelAddNewEventHandler combined;
		        do {
		            current = this.cancelAddNew;
		            combined = (CancelAddNewEventHandler) Delegate.Combine(current, value);
		        } while (!ReferenceEquals(current, Interlocked.CompareExchange(ref this.cancelAddNew, combined, current)));
		    }
		    remove
		    {
		        CancelAddNewEventHandler current;
		        CancelAddNewEventHandler removed;
		        do
		        {
		            current = this.cancelAddNew;
		            removed = (CancelAddNewEventHandler) Delegate.Remove(current, value);
		        } while (!ReferenceEquals(current, Interlocked.CompareExchange(ref this.cancelAddNew, removed, current)));
		    }
		}
		
		/// <summary> 
		///	Fires the CancelAddNew event
		/// </summary>
		public void OnCancelAddNew()
		{
            if (!this.SuppressEntityEvents)
            {
                var handler = this.cancelAddNew;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
		}

		/// <summary> 
		/// This method handles the IEditableObject interface.
		/// </summary>
		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			// A nested BeginEdit keeps the first snapshot, so CancelEdit rolls back to the state
			// before the outermost edit.
			if (!this.inTxn)
			{
				this.backupData = this.entityData.Clone() as ExpenseCategoryEntityData;
				this.inTxn = true;
			}
		}
		/// <summary> 
		/// This method handles the IEditableObject interface.
		/// </summary>
		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if (this.inTxn)
			{
				// Restores the snapshot as a whole; it shares the loaded ExpenseRecordCollection.
				this.entityData = this.backupData;
				this.backupData = null;
				this.inTxn = false;
				
				// A row added through binding and then cancelled is removed from its collection
				// again.
				if (this.bindingIsNew)
				{
					if (this.parentCollection != null)
						this.parentCollection.Remove((ExpenseCategory)this);
				}
			}
		}
		/// <summary>
		/// This method handles the IEditableObject interface.
		/// </summary>
		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if (this.inTxn)
			{
				this.backupData = null;
				
				// If the entity is dirty, a row that is new through binding becomes Added;
				// otherwise Unchanged moves to Changed.
				if (this.IsDirty)
				{
					if (this.bindingIsNew)
					{
					    this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else
                        if (this.EntityState == EntityState.Unchanged)
                            this.EntityState = EntityState.Changed;
				}
				
				// Cleared even when nothing changed, so a later cancel no longer removes the row.
				this.bindingIsNew = false;
				this.inTxn = false;
			}
		}
		#endregion
		
		#region Parent Property

		/// <summary>		
		/// Provides direct access to the Parent collection
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override object ParentCollection
		{
			get { return this.parentCollection; }
			// Anything that is not a TList of ExpenseCategory sets the field to null.
			set { this.parentCollection = value as PoultryFarmManager.Entities.TList<ExpenseCategory>; }
		}

		private void OnEntityChanged()
		{
		    // Collection notifications are held back during an edit.
		    if (!SuppressEntityEvents &&
                !inTxn &&
		        parentCollection != null)
		    {
		        this.parentCollection.EntityChanged(this as ExpenseCategory);
		    }
		}
		#endregion
		
		#region ApplyChanges
		/// <summary>
		/// 	Discards all pending changes.
		/// </summary>
		public override void CancelChanges()
		{
            throw new NotImplementedException("Method currently not Supported.");
		}
		#endregion
		
		#region IComparable Members
		
		#region CopyTo
		/// <summary>
		/// Makes a shallow copy of the current Entity.
		/// </summary>
		/// <returns>ExpenseCategory</returns>
		public virtual ExpenseCategory Copy()
		{
			//Shallow Copy
			var copy = new ExpenseCategory();
			// These setters fire events and mark the copy Changed; AcceptChanges below resets it,
			// so the copy starts out Unchanged.
			copy.Id = this.Id;
			copy.Name = this.Name;
			copy.AcceptChanges();
			return copy;
		}
		#endregion Copy
		
		#region Clone
		/// <summary>
		/// Returns a copy of this ExpenseCategoryBase instance.
		/// </summary>
		/// <returns>A new ExpenseCategoryBase instance that is a copy of this instance.</returns>
		public System.Object Clone()
		{
			return this.Copy();
		}
		
		/// <summary>
		/// Returns a copy of the object.
		/// </summary>
		/// <param name="x">The x.</param>
		/// <returns></returns>
		public static object MakeCopyOf(object x)
		{
			if (x is System.ICloneable)
				return ((System.ICloneable)x).Clone();
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		#endregion Clone

		/// <summary>
		/// Returns a Typed ExpenseCategory Entity which is a deep copy of the current entity.
		/// </summary>
		public virtual ExpenseCategory DeepCopy()
		{
			// Unlike Copy, this goes through EntityHelper.Clone.
			return EntityHelper.Clone<ExpenseCategory>(this as ExpenseCategory);
		}
		#endregion

		#region Equals Methods
		/// <summary>
		/// Determines whether the specified <see cref="ExpenseCategoryBase"/> is equal to this instance.
		/// </summary>
		/// <param name="toObject">The ExpenseCategory to compare to.</param>
		/// <returns>
		/// 	<c>true</c> if the specified <see cref="ExpenseCategoryBase"/> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
        public virtual bool Equals(ExpenseCategoryBase toObject)
        {
            // Only a null argument is rejected here; the static overload does the comparison.
            if (toObject == null) return false;

            return Equals(this, toObject);
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
        /// </summary>
        /// <param name="Object1">The ExpenseCategory to compare to this instance.</param>
        /// <param name="Object2">The ExpenseCategory to compare to this instance.</param>
        /// <returns>
        /// 	<c>true</c> if the specified <see cref="System.Object"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
		public new static bool Equals(ExpenseCategoryBase Object1, ExpenseCategoryBase Object2)
		{
			//if both are null, return true
			if (Object1 == null && Object2 == null) return true;
			
			//if only one of them is null, return false
			if (Object1 == null ^ Object2 == null) return false;
			
			//Compare properties.			
			bool equalObjects = true;
			// Only Id and Name take part; entity state and child collections are ignored.
			if (Object1.Id != Object2.Id) equalObjects = false;
			if (Object1.Name != Object2.Name) equalObjects = false;
			return equalObjects;
		}
  
        #region IComparable Members
        public virtual int CompareTo(object obj)
		{
		    throw new NotImplementedException();
		}
		#endregion
		
		#endregion Equals Methods

	    #region ISite

	    /// <summary>
	    /// Gets or sets the site of the component.
	    /// </summary>
	    /// <value></value>
	    /// <returns>The <see cref="T:System.ComponentModel.ISite"/> associated with the component; or null, if the component does not have a site.</returns>
	    [Browsable(false)]
	    [XmlIgnore]
	    [SoapIgnore]
	    public ISite Site
	    {
	        get { return this._site; }
	        set { this._site = value; }
	    }

	    private ISite _site = null;

	    #endregion

	    #region IDisposable Members

	    [field: NonSerialized]
	    public event EventHandler Disposed;

	    /// <summary>
		/// Performs application-defined tasks associated with freeing, releasing, or 
		/// resetting unmanaged resources.
		/// </summary>
		public void Dispose()
		{
		    // Detached first, so the collection is no longer told of changes after disposal.
		    this.parentCollection = null;

			// Call the virtual method that takes one parameter
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Performs application-defined tasks associated with freeing, releasing, or 
		/// resetting unmanaged resources.
		/// </summary>
		/// <param name="disposing">true if we are disposing of managed objects.</param>
		protected virtual void Dispose(bool disposing)
		{
			if (!disposing)
			    return;

            // Disposed fires only on the Dispose(true) path.
            if (Disposed != null) Disposed(this, EventArgs.Empty);
		}
		#endregion

        #region EntityId
        
        [XmlIgnore]
        public ExpenseCategoryKey EntityId
        {
            get
            {
                // Created on first read and bound to this entity, so key and entity share the Id.
                if (_entityId == null)
                {
                    _entityId = new ExpenseCategoryKey(this);
                }

                return _entityId;
            }
            set
            {
                if (value != null)
                {
                    // Binds an assigned key to this entity; key Id writes then reach this entity's
                    // Id.
                    value.Entity = this;
                }

                _entityId = value;
            }
        }
        private ExpenseCategoryKey _entityId;

        #endregion

		#region IEntity
		
		#region ToString
		/// <summary>
		/// Returns a line separated list of values for non collection properties.
		/// </summary>
		/// <returns>A String that represents the current ExpenseCategoryBase.</returns>
		public override String ToString()
		{
			// Example: Id 5 and Name "Feed" give the type name, then "- Id: 5" and "- Name: Feed",
			// each on its own line.
			return System.String.Format(CultureInfo.InvariantCulture, "{3}{2}- Id: {0}{2}- Name: {1}{2}", this.Id, this.Name, Environment.NewLine, this.GetType());
		}
		#endregion

		#region Validation Methods

        /// <summary>
        /// Adds the validation rules for this instance.
        /// </summary>
        protected override void AddValidationRules()
        {
            this.ValidationRules.AddRule(CommonRules.NotNull, "Name");
            // 150 matches the length given in the Name column's DataObjectField attribute.
            this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Name", 150));			
        }

		#endregion

        #region IEntityId Members
        /// <summary>
        /// Gets or sets the key used to track this entity.
        /// </summary>
        [XmlIgnore]
        public override string EntityTrackingKey
        {
            get
            {
                if (this.entityTrackingKey == null)
                    this.entityTrackingKey = "ExpenseCategory" + this.Id; ;
                return this.entityTrackingKey;
            }
            set
            {
                // A null value is ignored, so the key cannot be reset to be rebuilt.
                if (value != null)
                    this.entityTrackingKey = value;
            }
        }

        #endregion

        #endregion IEntity

		#region ExpenseCategoryEntityData class
		/// <summary>
		/// This class is used to hold the entity values in a serialization friendly manner.
		/// If you add/remove columns from the main table, make sure they are reflected here.
		/// </summary>
		[Serializable, EditorBrowsableAttribute(EditorBrowsableState.Never)]
		internal class ExpenseCategoryEntityData : ICloneable
		{
			#region Variable Declarations
			public System.Int64 Id;
			/// <summary>
			/// Starts empty rather than null, so a new entity satisfies the NotNull rule.
			/// </summary>
			public System.String Name = string.Empty;
			#endregion
			
			#region Clone
			public object Clone()
			{
				var copy = new ExpenseCategoryEntityData();
				copy.Id = this.Id;
				copy.Name = this.Name;
				// The loaded child collection is shared, so CancelEdit keeps it.
				copy.expenseRecordExpenseCatId = this.expenseRecordExpenseCatId;
				return copy;
			}
			#endregion
			
			#region ExpenseRecordCollection
            public TList<ExpenseRecord> ExpenseRecordCollection
			{
				get
				{
				    // Created on first read, so the getter never returns null, but a null can
				    // still be set.
				    if (this.expenseRecordExpenseCatId == null)
					{
						this.expenseRecordExpenseCatId = new TList<ExpenseRecord>();
					}
					return this.expenseRecordExpenseCatId;
				}
				set
				{
					this.expenseRecordExpenseCatId = value;
				}
			}
			private TList<ExpenseRecord> expenseRecordExpenseCatId;
			#endregion

		}
		#endregion ExpenseCategoryEntityData class
	}
}
