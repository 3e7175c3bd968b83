#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using PoultryFarmManager.Entities;

#endregion Using Directives

namespace PoultryFarmManager.Entities
{
	/// <summary>
	/// This class is represents the primary key for the <c>TblUserRecord</c> table.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class TblUserRecordKey : EntityKeyBase
	{
		#region Private members

		/// <summary>
		/// Links the key to its entity so that setting Id on the key writes through to the record.
		/// </summary>
		private TblUserRecordBase _entity = null;
		
		private long id;
		#endregion

		#region Constructors

		/// <summary>
		/// Default implementation
		/// </summary>
		public TblUserRecordKey()
		{
		}

		/// <summary>
		/// Constructs the key with the associated entity, <see cref="TblUserRecord"/>.
		/// </summary>
		public TblUserRecordKey(TblUserRecordBase entity)
		{
			Entity = entity;
			
			if (entity != null)
			{
				// Copies the Id once; afterwards the entity's Id setter keeps this value in step.
				id = entity.Id;
			}
		}

		/// <summary>
		/// Constructs the key based on the primary key values.
		/// </summary>
		public TblUserRecordKey(long id)
		{
			
			this.id = id;
		}
		#endregion Constructors

		#region Base Method Overrides

		/// <summary>
		/// Associated <see cref="TblUserRecord"/> Entity
		/// </summary>
		public TblUserRecordBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}
		
		/// <summary>
		/// Gets or sets the Id of the key.
		/// </summary>
		public long Id
		{
			get { return this.id; }
			set 
			{
				if (this.Entity != null)
				{
					// Setting the entity's Id raises its change events and assigns this key's Id
					// again through EntityId.
					this.Entity.Id = value;
				}
				this.id = value; 
			}
		}
	
		#endregion Base Method Overrides
		
		/// <summary>
		/// Loads the key from a dictionary of values.
		/// </summary>
		/// <param name="values"></param>
		public override void Load(IDictionary values)
		{
			if (values != null)
			{
				// A missing or null "Id" entry gives 0; a null dictionary leaves the key
				// unchanged.
				this.Id = (values["Id"] != null) ? (long)EntityUtil.ChangeType(values["Id"], typeof(long)) : (long) 0;
			}
		}
		
		/// <summary>
		/// Converts a key to an IDictionary collection.
		/// </summary>
		/// <returns></returns>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			
			// The key holds only the one column, stored under the same name as the entity
			// property.
			values.Add("Id", this.Id);
			
			return values;
		}
		
		/// <summary>
		/// Returns the key as a string. 
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return string.Format("Id: {0}{1}"
				, this.Id
				, System.Environment.NewLine
			);
		}
	}
}
