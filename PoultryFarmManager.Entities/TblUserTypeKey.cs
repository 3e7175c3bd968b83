using System;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlTypes;
using PoultryFarmManager.Entities;

namespace PoultryFarmManager.Entities
{
	/// <summary>
	/// Represents the identifier for the <see cref="TblUserType"/> object.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class TblUserTypeKey : EntityKeyBase
	{
		#region Private Members
		private TblUserTypeBase _entity;
		private System.Int32 id;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="TblUserTypeKey"/> class.
		/// </summary>
		public TblUserTypeKey()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="TblUserTypeKey"/> class.
		/// </summary>
		/// <param name="entity">a TblUserType instance to construct this key from.</param>
		public TblUserTypeKey(TblUserTypeBase entity)
		{
			// Entity is set even when null; id then keeps its default of 0.
			this.Entity = entity;
			if (entity != null)
			{
				id = entity.Id;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TblUserTypeKey"/> class.
		/// </summary>
		/// <param name="id">Id</param>
		public TblUserTypeKey(System.Int32 id)
		{
			this.id = id;
		}
		#endregion
		
		#region Public Properties

		/// <summary>
		/// Gets or Sets the encapsulated <see cref="TblUserType"/>
		/// </summary>
		/// <value>The TblUserType object this Key instance represents.</value>
		public TblUserTypeBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}

		/// <summary>
		/// Gets or Sets the Id associated with the <see cref="TblUserType"/>.
		/// </summary>
		/// <value>The Id property of the TblUserType object this Key instance represents.</value>
		public System.Int32 Id
		{
			get	{ 	return id; }
			set	
			{ 
				// Writing the Id through the key also updates the bound entity, whose setter
				// raises column events and marks it Changed.
				if (this.Entity != null)
				{
					this.Entity.Id = value;
				}
				
				id = value;
			}
		}
		#endregion	

		#region Load Methods

		/// <summary>
		/// Loads the <see cref="TblUserType"/> primary key object with the values
		/// of the specified IDictionary object.
		/// </summary>
		/// <param name="values">values to assign</param>
		public override void Load(IDictionary values)
		{
			if (values != null)
			{
				// A missing or null "Id" entry sets Id to 0; a present value is converted to Int32
				// and, with a bound entity, is written through to it.
				Id = ( values["Id"] != null ) ? (System.Int32)EntityUtil.ChangeType(values["Id"], typeof(System.Int32)) : 0;
			}
		}

		#endregion

		#region Dictionary Code

		/// <summary>
		/// Generates a Hashtable object with the key values of this key object.
		/// </summary>
		/// <returns>The Hashtable object with the values of this key object.</returns>
		public override IDictionary ToDictionary()
		{
			System.Collections.IDictionary values = new Hashtable();
			
			// The dictionary key "Id" matches the one Load reads, so ToDictionary and Load
			// round-trip.
			values.Add("Id", this.Id);
			return values;
		}
		#endregion

		#region ToString

		/// <summary>
		/// Returns a String representation of a TblUserType key.
		/// </summary>
		/// <returns>A String representation of a TblUserType key.</returns>
		/// <remarks>
		/// For a key with Id 123 the result is "Id: 123" followed by a line break.
		/// </remarks>
		public override string ToString()
		{
			return string.Format("Id: {0}{1}", this.Id, Environment.NewLine);
		}

		#endregion
	}
}
