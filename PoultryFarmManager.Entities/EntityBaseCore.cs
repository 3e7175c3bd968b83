using System;
using System.ComponentModel;
using System.Xml.Serialization;
using PoultryFarmManager.Entities.Validation;

namespace PoultryFarmManager.Entities
{
	/// <summary>
	/// Base of every table entity: state tracking, change notice and validation.
	/// A new entity is Added; AcceptChanges makes it Unchanged.
	/// </summary>
	[Serializable]
	public abstract class EntityBaseCore : IEntity, INotifyPropertyChanged
	{
		private EntityState entityState = EntityState.Added;
		private bool suppressEntityEvents;
		// A copy of a tracked entity is not the tracked instance, so the flag is not copied.
		[NonSerialized]
		private bool isEntityTracked;
		// Built on first use, so a copy builds its own rules bound to itself.
		[NonSerialized]
		private ValidationRules validationRules;

		/// <summary>
		/// Set while a row added through data binding has not been committed by EndEdit.
		/// </summary>
		protected internal bool bindingIsNew;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected EntityBaseCore()
		{
		}

		[Browsable(false), XmlIgnore]
		public abstract string TableName { get; }

		[Browsable(false), XmlIgnore]
		public abstract string[] TableColumns { get; }

		[Browsable(false), XmlIgnore]
		public abstract object ParentCollection { get; set; }

		[Browsable(false), XmlIgnore]
		public abstract string EntityTrackingKey { get; set; }

		public abstract void CancelChanges();

		/// <summary>
		/// Adds this entity's rules to <see cref="ValidationRules"/>; called once, on their first use.
		/// </summary>
		protected abstract void AddValidationRules();

		[Browsable(false), XmlIgnore]
		public EntityState EntityState
		{
			get { return entityState; }
			set { entityState = value; }
		}

		/// <summary>
		/// True while the EntityManager holds this instance under its EntityTrackingKey.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public bool IsEntityTracked
		{
			get { return isEntityTracked; }
			internal set { isEntityTracked = value; }
		}

		[Browsable(false), XmlIgnore]
		public bool SuppressEntityEvents
		{
			get { return suppressEntityEvents; }
			set { suppressEntityEvents = value; }
		}

		/// <summary>
		/// True when the entity holds something not saved yet.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public bool IsDirty
		{
			get { return entityState != EntityState.Unchanged; }
		}

		public void AcceptChanges()
		{
			entityState = EntityState.Unchanged;
		}

		protected void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if (!suppressEntityEvents && handler != null)
				handler(this, new PropertyChangedEventArgs(propertyName));
		}

		protected ValidationRules ValidationRules
		{
			get
			{
				if (validationRules == null)
				{
					validationRules = new ValidationRules(this);
					AddValidationRules();
				}
				return validationRules;
			}
		}

		/// <summary>
		/// Runs every rule; true when none is broken.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public bool IsValid
		{
			get { return ValidationRules.GetBrokenRules().Length == 0; }
		}

		/// <summary>
		/// The descriptions of the broken rules, one a line; empty when the entity is valid.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public string Error
		{
			get { return string.Join(Environment.NewLine, ValidationRules.GetBrokenRules()); }
		}
	}
}
