using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;


namespace PoultryFarmManager.Data.Bases
{
	/// <summary>
	///		This class is the Provider base class.
	///		Provider classes are used to retrieve and manipulate records in the database.
	/// </summary>
	[Serializable]
	[System.CLSCompliant(true)]
	public abstract class EntityProviderBase<Entity, EntityKey> : EntityProviderBaseCore<Entity, EntityKey>
		where Entity : PoultryFarmManager.Entities.IEntityId<EntityKey>, new()
		where EntityKey : PoultryFarmManager.Entities.IEntityKey, new()
	{
		protected EntityProviderBase()
		{
		}
	} // end class
} // end namespace
