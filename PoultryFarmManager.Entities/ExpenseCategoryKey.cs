#region Using directives
using System;
using System.Collections;
using System.Collections.Generic;
#endregion

namespace PoultryFarmManager.Entities
{	
    /// <summary>
    /// This class represent the primary key of the 'ExpenseCategory' table.
    /// </summary>
	[CLSCompliant(true)]
	[Serializable]
	public class ExpenseCategoryKey : EntityKeyBase
	{		
		#region Member Variables
		private ExpenseCategoryBase _entity = null;
		private System.Int64 id;
		#endregion Member Variables

		#region Constructors
		/// <summary>
		///  Initializes a new instance of the ExpenseCategoryKey class.
		/// </summary>
		public ExpenseCategoryKey()
		{
		}

		/// <summary>
		///  Initializes a new instance of the ExpenseCategoryKey class.
		/// </summary>
		public ExpenseCategoryKey(ExpenseCategoryBase entity)
		{
			// Set before the Id is copied from the entity.
			this.Entity = entity;

			if (entity != null)
			{
				// A null entity leaves the Id at 0.
				this.id = entity.Id;
			}
		}

		/// <summary>
		///  Initializes a new instance of the ExpenseCategoryKey class.
		/// </summary>
		public ExpenseCategoryKey(System.Int64 id)
		{
			this.id = id;
		}
		#endregion Constructors
		
		#region Properties
		/// <summary>
		/// Gets or sets the entity this key belongs to.
		/// </summary>		
		public ExpenseCategoryBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}

		/// <summary>
		/// Gets or sets the Id value of the key.
		/// </summary>
		public System.Int64 Id
		{
			get { return this.id; }
			set
			{
				if (this.Entity != null)
				{
				    // Writes through to the bound entity, which may fire its column events.
				    this.Entity.Id = value;
				}
				this.id = value;
			}
		}
		#endregion Properties

		#region Methods

		/// <summary>
		/// Loads the key data from the IDictionary object.
		/// </summary>
		public override void Load(IDictionary values)
		{		
			if(values != null)
			{
				// A missing or null "Id" entry sets 0; a null dictionary changes nothing.
				this.Id	= (values["Id"] != null) ? (System.Int64)EntityUtil.ChangeType(values["Id"], typeof(System.Int64)) : (long)0;
			}
		}
		
		/// <summary>
		/// Converts the EntityKey to an IDictionary object.
		/// </summary>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			values.Add("Id", this.Id);
			return values;
		}
		
		/// <summary>
		/// Returns a string that represents the current ExpenseCategoryKey instance.
		/// </summary>
		public override string ToString()
		{
			// Equality and hashing in the base class rest on this text, for example "Id: 7"
			// followed by a newline.
			return String.Format("Id: {0}{1}", this.Id, Environment.NewLine);
		}

		#endregion Methods
	}
}
