using System.Xml.Serialization;

namespace PoultryFarmManager.Entities
{
	///<summary>
	/// Interface to mark entities as Entity identity objects
	///</summary>
	public interface IEntityId<EntityKey> : IEntity
		where EntityKey : IEntityKey, new()
	{
		EntityKey EntityId { get; set; }
	}
}
