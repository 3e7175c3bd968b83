using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml.Serialization;

namespace PoultryFarmManager.Entities
{
	/// <summary>
	/// Represents the unique identifier for a <see cref="TblUsersBase"/> Object.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class TblUsersKey : EntityKeyBase
	{	
		#region Private Members
		private TblUsersBase _entity;
		private Int64 id;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="TblUsersKey"/> class.
		/// </summary>
		public TblUsersKey()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="TblUsersKey"/> class.
		/// </summary>
		public TblUsersKey(TblUsersBase entity)
		{
			// The Entity setter runs first, so the key is bound to the entity before it copies the
			// Id. A null entity leaves the Id at 0.
			this.Entity = entity;
			
			if(entity != null)
			{
				this.id = entity.Id;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TblUsersKey"/> class.
		/// </summary>
		public TblUsersKey(Int64 id)
		{
			// A key built from an Id alone has no entity, so setting its Id later changes only the
			// key.
			this.id = id;
		}
		#endregion 
	
		#region Public Properties

		/// <summary>
		/// 	Gets or sets the TblUsersBase object for this key.
		/// </summary>
		public TblUsersBase Entity
		{
			set{ _entity = value; }
			get{ return _entity; }
		}
	
		/// <summary>
		/// 	Gets or sets the Id property.
		/// </summary>
		public Int64 Id
		{
			set
			{
				// Writing the entity's Id sets the entity's key, which calls back into this
				// setter. The entity's own equality check ends that loop after one round trip.
				if (this.Entity != null)
				{
					this.Entity.Id = value;
				}
				
				id = value;
			}
			get{ return id; }
		}

		#endregion
		
		#region Methods

		/// <summary>
		/// Loads the key properties from a dictionary of name-value pairs.
		/// </summary>
		/// <param name="values">An <see cref="IDictionary"/> instance that contains the key values.</param>
		public override void Load(IDictionary values)
		{
			if(values != null)
			{
				// A missing or null "Id" entry loads as 0 instead of throwing. Any other value is
				// converted to Int64, so a boxed int or a numeric string can also be loaded.
				Id = values["Id"] != null ? (Int64)EntityUtil.ChangeType(values["Id"], typeof(Int64)) : (long)0;
			}
		}

		/// <summary>
		/// Returns a <see cref="IDictionary" /> instance that contains the key property name/value pairs.
		/// </summary>
		/// <returns>A <see cref="IDictionary"/> instance that contains the key property name/value pairs.</returns>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			// A Hashtable with the single key "Id" is returned. This is the same name that Load
			// reads.
			values.Add("Id", Id);
			return values;
		}
		
		/// <summary>
		/// Provides the string representation of this instance.
		/// </summary>
		/// <returns>The string representation of this instance.</returns>
		public override string ToString()
		{
			return string.Format("Id: {0}{1}", Id, System.Environment.NewLine);
		}
		#endregion
	}
}
