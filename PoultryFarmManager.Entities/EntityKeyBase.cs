using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Collections;

namespace PoultryFarmManager.Entities
{
	#region Base Classes

	/// <summary>
	/// This class represents the base class for the identity or key of an entity object.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)] 
	public abstract class EntityKeyBaseCore : IEntityKey
	{
		/// <summary>
		/// Returns true if the current EntityKeyBase instance is equal to the specified object.
		/// </summary>
		public override bool Equals(object obj)
		{
			// Keys of different types are never equal, even when they print the same.
			if ((obj == null) || (GetType() != obj.GetType())) return false;
			// Equality rests on ToString, so subclasses must put every key column in ToString.
			return (ToString() == obj.ToString());
		}
		
		/// <summary>
		/// Returns the hash code for the current EntityKeyBase instance.
		/// </summary>
		public override int GetHashCode()
		{
			// Built on ToString like Equals, so equal keys hash alike.
			return ToString().GetHashCode();
		}
		
		/// <summary>
		/// Load the values of the EntityKeyBase from the IDictionary object.
		/// </summary>
		public abstract void Load(IDictionary values);

		/// <summary>
		/// Convert the EntityKeyBase to an IDictionary object.
		/// </summary>
		public abstract IDictionary ToDictionary();
	}

	/// <summary>
	/// This class represents the base class for an object's identity or key.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)] 
	public abstract class EntityKeyBase : EntityKeyBaseCore
	{
	} 

	#endregion
}
