#region using

using System;
using System.Collections;
using System.Data;

using PoultryFarmManager.Entities;

#endregion

namespace PoultryFarmManager.Entities
{
	/// <summary>
	/// ExpenseRecordKey Class.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class ExpenseRecordKey : EntityKeyBase
	{
		#region Private Members

		/// <summary>
		/// The reference of the entity object where this EntityKey instance belongs.
		/// </summary>
		private PoultryFarmManager.Entities.ExpenseRecordBase _entity;

		#endregion
		
		#region Private Members for Key Columns
		
		
		private long id;
		
		#endregion
		
		#region Constructors

		///<summary>
		/// Constructs a new ExpenseRecord Key instance.
		///</summary>
		public ExpenseRecordKey()
		{
		}

		///<summary>
		/// Constructs an ExpenseRecord instance Key from a <see cref="ExpenseRecord"/> instance.
		///</summary>
		/// <param name="entity">Source Entity <see cref="ExpenseRecord"/>.</param>
		public ExpenseRecordKey(ExpenseRecordBase entity) 
		{
			// Set before reading the id. The setter does not write back to the entity here,
			// because the Id field is assigned directly.
			this.Entity = entity;
				if (entity != null)
				{
					this.id = entity.Id;
				}
		}
		
		///<summary>
		/// Constructs an ExpenseRecord instance Key from an Id value.
		///</summary>
		/// <param name="id">Id</param>
		public ExpenseRecordKey(long id) 
		{
			this.id = id;
		}

		#endregion Constructors
		
		#region Entity Accessor Property

		/// <summary>
		/// Gets or sets the parent entity where this Key instance belongs.
		/// </summary>
		/// <value>The <see cref="PoultryFarmManager.Entities.ExpenseRecordBase"/> instance of the underlying ExpenseRecord entity.</value>
		public ExpenseRecordBase Entity
		{
			get
			{ 
				return this._entity;
			}
			set { this._entity = value; }
		}
		
		#endregion
	
		#region Properties 

		
		///<summary>
		/// Id : 
		///</summary>
		public long Id
		{
			get { return id; }
			set
			{
				if(this.Entity != null)
				{
					// Writing through to the entity raises its change events. The entity's setter
					// then assigns this key's Id again, and that second pass stops at the entity's
					// equality check.
					this.Entity.Id = value;
				}
				this.id = value;
			}
		}
		#endregion Properties 

		#region Methods
		public override void Load(System.Collections.IDictionary values)
		{
			if (values != null)
			{
			
				// A missing or null "Id" entry becomes 0. Other values are converted to long, and
				// that conversion throws if they cannot be converted.
				Id = (values["Id"] != null)?(long)EntityUtil.ChangeType(values["Id"], typeof(long)):(long)0;
			}
		}

		/// <summary>
		/// Creates a new <see cref="IDictionary"/> object.
		/// </summary>
		public override IDictionary ToDictionary()
		{
			IDictionary dictionary = new Hashtable();
			
			dictionary.Add("Id", Id);
			return dictionary;
		}
		#endregion
		
		#region Find Methods
		#endregion
		
		#region GetByKey Methods
		#endregion
		
		#region ToString Method

		///<summary>
		///Creates a <see cref="System.String"/> from this instance.
		///</summary>
		/// <returns>A <see cref="System.String"/> instance.</returns>
		public override string ToString()
		{
			return string.Format("Id: {0}{1}", this.Id, Environment.NewLine);
		}
		#endregion
	}
}
