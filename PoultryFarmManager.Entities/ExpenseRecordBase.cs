using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Serialization;
using System.Data;
using System.Data.Common;


using PoultryFarmManager.Entities;

// Disable ObsoleteAttribute warnings for deprecated Columns
#pragma warning disable 0612

namespace PoultryFarmManager.Entities
{
	/// <summary>
	/// This class is the base class for the <see cref="ExpenseRecord"/> class.
	/// </summary>
	/// <remarks>
	/// This class provides the base implementation of the <see cref="ExpenseRecord"/> class, which
	/// represents a strongly-typed entity in the EntityLayer. It implements
	/// serialization support, tracking behavior, and other low level
	/// entity behavior.
	/// </remarks>
	/// <seealso cref="ExpenseRecord"/>
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public abstract class ExpenseRecordBase : PoultryFarmManager.Entities.EntityBase, IEntityId<ExpenseRecordKey>, IEntity, System.IComparable, System.ICloneable, IEditableObject, System.ComponentModel.IComponent, System.IDisposable, INotifyPropertyChanged
	{
		#region ExpenseRecordEntityData class

		/// <summary>
		/// This type represents an serializable private storage area which is
		/// used for load/save operations.
		/// </summary>
		/// <remarks>
		/// Modifications made in this class are not tracked nor saved via the
		/// Save method and are for advanced use only.  This class is emitted on
		/// a table by table basis <br></br>
		/// and represents strong-type column name information.
		/// </remarks>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		internal class ExpenseRecordEntityData : ICloneable
		{
			/// <summary>
			/// Primary key column. Kept in step with the key object through the Id setter, which
			/// also writes EntityId.Id.
			/// </summary>
			public long Id;
			
			/// <summary>
			/// Creates a copy of the data.
			/// </summary>
			public object Clone()
			{
				// Field-by-field copy of the value-type columns and the description reference;
				// BeginEdit relies on this so that CancelEdit can restore the exact pre-edit
				// values.
				ExpenseRecordBase.ExpenseRecordEntityData _tmp = new ExpenseRecordBase.ExpenseRecordEntityData();
				
				_tmp.Id = this.Id;
				_tmp.ExpenseCatId = this.ExpenseCatId;
				_tmp.Date = this.Date;
				_tmp.Description = this.Description;
				_tmp.Cost = this.Cost;
				
				return _tmp;
			}
			
			/// <summary>
			/// Defaults mirror a fresh row: zero ids and cost, DateTime.MinValue date, null
			/// description.
			/// </summary>
			public long ExpenseCatId = 0;
			
			public DateTime Date = DateTime.MinValue;
			
			public string Description = null;
			
			public decimal Cost = 0.0m;
		}

		#endregion ExpenseRecordEntityData class

		#region Variable Declarations

		/// <summary>
		/// Hold the core entity data.
		/// </summary>
		private ExpenseRecordEntityData entityData;

		/// <summary>
		/// Hold the backup of the entity's core data.
		/// </summary>
		private ExpenseRecordEntityData backupData;

		/// <summary>
		/// The unique entity tracking key used by the EntityTracker.
		/// </summary>
		private string entityTrackingKey;

		/// <summary>
		/// Hold a reference to the parent collection this entity may be a member of.
		/// </summary>
		[NonSerialized]
		private TList<ExpenseRecord> parentCollection;

		/// <summary>
		/// Indicates whether an edit started by BeginEdit is in progress.
		/// </summary>
		private bool inTxn = false;

		#endregion

		#region Events

		/// <summary>
		/// Occurs when a Column value is changing.
		/// </summary>
		/// <seealso cref="ColumnChanging"/>
		[field: NonSerialized]
		public event PoultryFarmManager.Entities.ExpenseRecordEventHandler ColumnChanging;
		
		/// <summary>
		/// Occurs when a Column value has been changed.
		/// </summary>
		/// <seealso cref="ColumnChanged"/>
		[field: NonSerialized]
		public event PoultryFarmManager.Entities.ExpenseRecordEventHandler ColumnChanged;		

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the ExpenseRecordBase class.
		/// </summary>
		public ExpenseRecordBase()
		{
			// A fresh data block with no backup, so no edit is pending until BeginEdit runs.
			this.entityData = new ExpenseRecordEntityData();
			this.backupData = null;
		}

		/// <summary>
		/// Initializes a new instance of the ExpenseRecordBase class.
		/// </summary>
		/// <param name="expenseRecordExpenseCatId">The expense category id.</param>
		/// <param name="expenseRecordDate">The date of the expense.</param>
		/// <param name="expenseRecordDescription">The description (MaxLength: 2000).</param>
		/// <param name="expenseRecordCost">The cost.</param>
		public ExpenseRecordBase(long expenseRecordExpenseCatId, System.DateTime expenseRecordDate, string expenseRecordDescription, decimal expenseRecordCost)
		{
			this.entityData = new ExpenseRecordEntityData();
			this.backupData = null;

			// Assigning through the properties rather than the fields raises the change events and
			// moves the state from Unchanged to Changed.
			this.ExpenseCatId = expenseRecordExpenseCatId;
			this.Date = expenseRecordDate;
			this.Description = expenseRecordDescription;
			this.Cost = expenseRecordCost;
		}

		/// <summary>
		/// Creates a new <see cref="ExpenseRecord"/> instance.
		/// </summary>
		/// <param name="expenseRecordExpenseCatId">The expense category id.</param>
		/// <param name="expenseRecordDate">The date of the expense.</param>
		/// <param name="expenseRecordDescription">The description (MaxLength: 2000).</param>
		/// <param name="expenseRecordCost">The cost.</param>
		public static ExpenseRecord CreateExpenseRecord(long expenseRecordExpenseCatId, System.DateTime expenseRecordDate, string expenseRecordDescription, decimal expenseRecordCost)
		{
			// Built with the parameterless constructor and then assigned through the setters, so
			// the same change events fire as for any later assignment.
			ExpenseRecord newExpenseRecord = new ExpenseRecord();
			newExpenseRecord.ExpenseCatId = expenseRecordExpenseCatId;
			newExpenseRecord.Date = expenseRecordDate;
			newExpenseRecord.Description = expenseRecordDescription;
			newExpenseRecord.Cost = expenseRecordCost;
			return newExpenseRecord;
		}
		#endregion Constructors

		#region Column Changed/Changing Methods

		/// <summary>
		/// Raises the <see cref="ColumnChanging"/> event.
		/// </summary>
		/// <param name="column">The <see cref="ExpenseRecordColumn"/> that is changing.</param>
		/// <seealso cref="ColumnChanging"/>
		public void OnColumnChanging(ExpenseRecordColumn column) 
		{
			// Passes null as the value, so handlers see no old value for this column.
			OnColumnChanging(column, null);
		}


		/// <summary>
		/// Raises the <see cref="ColumnChanged"/> event.
		/// </summary>
		/// <param name="column">The <see cref="ExpenseRecordColumn"/> that has changed.</param>
		/// <seealso cref="ColumnChanged"/>
		public void OnColumnChanged(ExpenseRecordColumn column) 
		{
			OnColumnChanged(column, null);
		}


		/// <summary>
		/// Raises the ColumnChanging event.
		/// </summary>
		/// <param name="column">The <see cref="ExpenseRecordColumn"/> that is changing.</param>
		/// <param name="value">The value of the column</param>
		public void OnColumnChanging(ExpenseRecordColumn column, object value)
		{
			// Delete links to this column's value from internal lookups
			if(this.IsEntityTracked && this.EntityState != EntityState.Added)
				EntityManager.StopTracking(EntityTrackingKey);

			// Raise the ColumnChanging event
			if(!SuppressEntityEvents)
			{
				ExpenseRecordEventHandler handler = this.ColumnChanging;
				if(handler != null)
				{
					handler(this, new ExpenseRecordEventArgs(column, value));
				}

			}
		}

		/// <summary>
		/// Raises the <see cref="ColumnChanged"/> event and notifies the parent collection.
		/// </summary>
		/// <param name="column">The column that changed.</param>
		/// <param name="value">The value of the column</param>
		public void OnColumnChanged(ExpenseRecordColumn column, object value)
		{
			if(!SuppressEntityEvents)
			{
				ExpenseRecordEventHandler handler = this.ColumnChanged;
				if(handler != null)
				{
					handler(this, new ExpenseRecordEventArgs(column, value));
				}
				OnEntityChanged();
			}
		}

		#endregion

		#region Properties and Methods
		
		#region Properties

		
		[ReadOnly(false)]
		[Bindable(true)]
		[Description("")]
		[DataObjectField(true, true, false)]
		public virtual long Id
		{
			get { return this.entityData.Id; }

			set
			{
				if(this.entityData.Id == value)
					return;
					
				// The changing event carries the old value and the changed event carries the new
				// one; handlers depend on this order. OnColumnChanging also stops tracking the
				// entity under its current key before the key changes.
				OnColumnChanging(ExpenseRecordColumn.Id, this.entityData.Id);
				this.entityData.Id = value;
				// Keeps the key object's id equal to the column. The key's own Id setter writes
				// back here, and the equality check above ends that loop on the second pass.
				this.EntityId.Id = value;

				
				// Only Unchanged becomes Changed, so an Added or Deleted state is never
				// overwritten by an edit.
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(ExpenseRecordColumn.Id, this.entityData.Id);
				OnPropertyChanged("Id");
				
			}
		}

		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, false)]
		public virtual long ExpenseCatId
		{
			get { return this.entityData.ExpenseCatId; }

			set
			{
				if(this.entityData.ExpenseCatId == value)
					return;
					
				OnColumnChanging(ExpenseRecordColumn.ExpenseCatId, this.entityData.ExpenseCatId);
				this.entityData.ExpenseCatId = value;


				
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(ExpenseRecordColumn.ExpenseCatId, this.entityData.ExpenseCatId);
				OnPropertyChanged("ExpenseCatId");
				
			}
		}

		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, false)]
		public virtual DateTime Date
		{
			get { return this.entityData.Date; }

			set
			{
				if(this.entityData.Date == value)
					return;
					
				OnColumnChanging(ExpenseRecordColumn.Date, this.entityData.Date);
				this.entityData.Date = value;


				
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(ExpenseRecordColumn.Date, this.entityData.Date);
				OnPropertyChanged("Date");
				
			}
		}

		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, true, 2000)]
		public virtual string Description
		{
			get { return this.entityData.Description; }

			set
			{
				// String equality, so assigning an equal string, or null over null, raises no
				// events and leaves the state alone.
				if(this.entityData.Description == value)
					return;
					
				OnColumnChanging(ExpenseRecordColumn.Description, this.entityData.Description);
				this.entityData.Description = value;


				
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(ExpenseRecordColumn.Description, this.entityData.Description);
				OnPropertyChanged("Description");
				
			}
		}

		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, false)]
		public virtual decimal Cost
		{
			get { return this.entityData.Cost; }

			set
			{
				if(this.entityData.Cost == value)
					return;
					
				OnColumnChanging(ExpenseRecordColumn.Cost, this.entityData.Cost);
				this.entityData.Cost = value;


				
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(ExpenseRecordColumn.Cost, this.entityData.Cost);
				OnPropertyChanged("Cost");
				
			}
		}
		
					
		private ExpenseCategory _expenseCatIdSource = null;
		
		[Browsable(false)]
		[Bindable(true)]
		public virtual ExpenseCategory ExpenseCatIdSource
		{
			get { return this._expenseCatIdSource; }
			set {  this._expenseCatIdSource = value; }
		}	


		
		/// <summary>
		/// Gets the name of the current Table.
		/// </summary>
		/// <value>The name of the table.</value>
		[XmlIgnore]
		[Browsable(false)]
		public override string TableName
		{
			get { return "ExpenseRecord"; }
		}

		/// <summary>
		/// Gets a <see cref="System.String"/> array of column names of the Table.
		/// </summary>
		/// <value>Array of column names of the Table.</value>
		[XmlIgnore]
		[Browsable(false)]
		public override string[] TableColumns
		{
			get
			{
				return new string[]
					{
						"Id", "ExpenseCatId", "Date", "Description", "Cost"
					};
			}
		}


		/// <summary>
		/// Represents the method that handles the <see cref="CancelAddNew"/> event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

		/// <summary>
		/// Raised when EntityViewBase.CancelEditing() is called.
		/// </summary>
		/// <seealso cref="PoultryFarmManager.Entities.EntityViewBase.CancelEditing()"/>
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		
		/// <summary>
		/// Raises the <see cref="CancelAddNew"/> event.
		/// </summary>
		/// <seealso cref="PoultryFarmManager.Entities.EntityViewBase.CancelEditing()"/>
		public void OnCancelAddNew()
		{
			if(!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if (handler != null)
				{
					handler( this, EventArgs.Empty );
				}
			}
		}
		#endregion
		
		#region Backed up data methods and EntityBackupData class

		/// <summary>
		/// Backs up the entity data before an edit.
		/// </summary>
		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			if(!inTxn)
			{
				// Only the first BeginEdit takes a snapshot. Nested calls from data binding must
				// not overwrite the backup with already edited values.
				this.backupData = this.entityData.Clone() as ExpenseRecordEntityData;
				inTxn = true;
			}
		}

		/// <summary>
		/// Resets the object back to it's original state (the state it was in if BeginEdit was called).
		/// </summary>
		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			// Needed to reset object state to pre-edit.
			if(inTxn)
			{
				// Swaps in the snapshot itself rather than copying it back. No change events are
				// raised for the restored values.
				this.entityData = this.backupData;
				this.backupData = null;
				inTxn = false;
				
				// A row added through binding and then cancelled is taken out of its parent
				// collection again.
				if(bindingIsNew)
				{
					if(this.parentCollection != null)
						this.parentCollection.Remove((ExpenseRecord) this);
				}

			}
		}

		/// <summary>
		/// Pushes changes since last BeginEdit call. 
		/// </summary>
		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if(inTxn)
			{
				this.backupData = null;
				
				// The state changes only if the data is dirty. A new binding row becomes Added; an
				// existing row moves from Unchanged to Changed.
				if(this.IsDirty)
				{
					if(bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else
					{
						if(this.EntityState	== EntityState.Unchanged)
							this.EntityState = EntityState.Changed;
					}
				}
				// Cleared even when nothing changed, so a later CancelEdit does not remove a row
				// that was already committed.
				bindingIsNew = false;
				inTxn = false;
				
			}

		}
		#endregion

		/// <summary>
		/// Gets or sets the ParentCollection for the <see cref="ExpenseRecord"/> instance.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override object ParentCollection
		{
			get
			{
				return this.parentCollection; 
			}
			set
			{
				this.parentCollection = value as TList<ExpenseRecord>; 
			}
		}
		
		#endregion

		#region Methods


		/// <summary>
		/// Called when the entity has changed.
		/// </summary>
		private void OnEntityChanged()
		{		
			// Changes made during a BeginEdit/EndEdit edit are not reported to the parent
			// collection while the edit is open.
			if(!this.SuppressEntityEvents && !inTxn && this.parentCollection != null)
			{
				this.parentCollection.EntityChanged(this as ExpenseRecord);
			}
		}

		/// <summary>
		/// Cancels the current changes made to the entity.
		/// </summary>
		/// <remarks>
		/// This operation is not supported.
		/// </remarks>
		public override void CancelChanges() 
		{
			throw new NotImplementedException("Method currently not Supported.");
		}

		/// <summary>
		/// Creates a deep copy of <see cref="PoultryFarmManager.Entities.ExpenseRecord"/>.
		/// </summary>
		/// <returns>Deep copy of <see cref="PoultryFarmManager.Entities.ExpenseRecord"/> as <see cref="PoultryFarmManager.Entities.ExpenseRecord"/> instance.</returns>
		public virtual ExpenseRecord Copy()
		{
			ExpenseRecord newCopy = new ExpenseRecord();
			
			newCopy.Id = this.Id;

			newCopy.ExpenseCatId = this.ExpenseCatId;
			
			newCopy.Date = this.Date;
			
			newCopy.Description = this.Description;
			
			newCopy.Cost = this.Cost;
		

			// Marks the copy as accepted so it does not start out carrying the change state the
			// setters gave it.
			newCopy.AcceptChanges();
			
			return newCopy;
		}


		#region CopyDeepCopy Object Overrides
		
		/// <summary>
		/// Creates a copy of the object
		/// </summary>
		/// <returns>An object that is a copy of the current instance.</returns>
		/// <remarks>The implementation of this method actually calls the <see cref="ExpenseRecordBase.Copy()"/> method.</remarks>
		/// <seealso cref="ExpenseRecordBase.Copy()"/>
		public object Clone()
		{
			return this.Copy();
		}
		
		/// <summary>
		/// Creates a copy of the object.
		/// </summary>
		/// <param name="x">The object to copy</param>
		/// <returns>A copy of the given object.</returns>
		/// <exception cref="System.NotSupportedException">If the class does not implement the ICloneable interface.</exception>
		public static object MakeCopyOf(object x)
		{
			if (x is ICloneable)
			{
				return ((ICloneable) x).Clone();
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}

		/// <summary>
		/// Creates a deep copy of <see cref="PoultryFarmManager.Entities.ExpenseRecord"/>.
		/// </summary>
		/// <returns>Deep copy of <see cref="PoultryFarmManager.Entities.ExpenseRecord"/> as <see cref="PoultryFarmManager.Entities.ExpenseRecord"/> instance.</returns>
		public virtual ExpenseRecord DeepCopy()
		{
			return EntityHelper.Clone<ExpenseRecord>(this as ExpenseRecord);
		}
		#endregion
		
		#region Comparision
		public virtual bool Equals(ExpenseRecordBase toObject)
		{
			if(toObject == null)
				return false;
			return Equals(this, toObject);
		}

		/// <summary>
		/// Determines whether two instances have equal column values.
		/// </summary>
		/// <param name="Object1">A ExpenseRecord instance or null.</param>
		/// <param name="Object2">A ExpenseRecord instance ot null.</param>
		/// <returns>true if all column values are equal or both are null; otherwise false.</returns>
		public static bool Equals(ExpenseRecordBase Object1, ExpenseRecordBase Object2)
		{

			bool equalObjects = true;
			
			// if both null, they are equal
			if( Object1 == null && Object2 == null)
				return true;
				
			// if one null, not equal
			if ( (Object1 == null) != (Object2 == null) )
				return false;

			
			if( Object1.Id != Object2.Id )
			{
				equalObjects = false;
			}

			
			if( Object1.ExpenseCatId != Object2.ExpenseCatId )
			{
				equalObjects = false;
			}

			
			if( Object1.Date != Object2.Date )
			{
				equalObjects = false;
			}

			
			// Null and non-null descriptions count as different, and two nulls count as equal.
			if((Object1.Description != null && Object2.Description != null))
			{
				if( Object1.Description != Object2.Description )
				{
					equalObjects = false;
				}
			}
			else if ((Object1.Description == null ^ Object2.Description == null)) 
			{
				equalObjects = false;
			}
			
			if( Object1.Cost != Object2.Cost )
			{
				equalObjects = false;
			}

			return equalObjects;	

		}
		
		/// <summary>
		/// Compares this instance to a specified object and returns an indication of their relative values.
		/// </summary>
		/// <param name="obj">A ExpenseRecord instance or null.</param>
		/// <returns>An integer indicating the relationship of object parameter to this instance.</returns>
		public virtual int CompareTo(object obj)
		{
			throw new System.NotImplementedException();	
		}
		#endregion

		#endregion
		#region IComponent Members and Helpers

		/// <summary>
		/// The HandleDisposed event.
		/// </summary>
		[NonSerialized]
		private System.EventHandler _onDisposed;
		
		/// <summary>
		/// The site of the component.
		/// </summary>
		private System.ComponentModel.ISite _site = null;
		
		/// <summary>
		/// Gets/sets the site.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		[SoapIgnore]
		public System.ComponentModel.ISite Site
		{			
			get {return this._site;}
			set {this._site = value;}
		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// An event to let clients know the object is being disposed
		/// </summary>
		public event System.EventHandler Disposed
		{
			add {this._onDisposed += value;}
			remove {this._onDisposed -= value;}
		}
		/// <summary>
		/// Disposes of resources used by the object.
		/// </summary>
		public void Dispose()
		{
			// Drops the parent collection reference before the Disposed event is raised.
			this.parentCollection = null;
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Disposes of resources used by the object.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{ 
			if (disposing && this._onDisposed != null)
				this._onDisposed(this, EventArgs.Empty);
		}
   
		#endregion
		
		#region IEntity Interface

		/// <summary>
		/// Holds the key of this entity.
		/// </summary>
		private ExpenseRecordKey _entityId;

		/// <summary>
		/// Gets or sets the key of this entity.
		/// </summary>
		[XmlIgnore]
		public ExpenseRecordKey EntityId
		{
			get
			{
				// Built on first use from the current Id. After that the Id setter keeps it in
				// step.
				if( _entityId == null )
				{
					_entityId = new ExpenseRecordKey( this );
				}
				return _entityId;
			}
			set
			{
				if( value != null )
				{
					// Links the new key back to this entity, so setting the key's Id also sets the
					// entity's Id.
					value.Entity = this;
				}
				_entityId = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the internal tracking key for this entityType instance.
		/// </summary>
		/// <value>The entity tracking key.</value>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get 
			{
				// Set once from the Id at first read and not rebuilt later. For example, Id 42
				// gives "ExpenseRecord42", and that key stays the same even if the Id changes
				// afterwards.
				if ( this.entityTrackingKey == null)
					this.entityTrackingKey = "ExpenseRecord" + this.Id.ToString();
					
				return this.entityTrackingKey;
			}
			// A null assignment is ignored, so the key can never be reset to be built again.
			set { if ( value != null ) this.entityTrackingKey = value; }
		}
		#endregion IEntity Interface

		/// <summary>
		///	Returns a String that represents the current ExpenseRecord.
		/// </summary>
		public override string ToString()
		{
			// Argument 6 is the runtime type name and argument 5 is the line break between fields.
			// Invariant culture keeps the date and cost format the same on every machine.
			return string.Format(CultureInfo.InvariantCulture,
				"{6}{5}- Id: {0}{5}- ExpenseCatId: {1}{5}- Date: {2}{5}- Description: {3}{5}- Cost: {4}{5}",
				this.Id,
				this.ExpenseCatId,
				this.Date,
				(this.Description == null) ? string.Empty : this.Description.ToString(),
				this.Cost,
				Environment.NewLine,
				this.GetType());
		}

		
		/// <summary>
		/// Called when the object is initialized (to add Validation Rules).
		/// </summary>
		/// <remarks>AddRules() specifies the rules that need to be followed by the fields to make them valid</remarks>
		protected override void AddValidationRules()
		{
			// Enforces the same 2000 character limit that the DataObjectField attribute declares
			// for Description.
			ValidationRules.AddRule(PoultryFarmManager.Entities.Validation.CommonRules.StringMaxLength, new PoultryFarmManager.Entities.Validation.CommonRules.MaxLengthRuleArgs("Description", 2000));
		}
	}
}
