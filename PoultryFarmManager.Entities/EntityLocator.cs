using System;

namespace PoultryFarmManager.Entities
{
	public static class EntityLocator
	{
		/// <summary>
		/// The tracking key of an entity: its type name followed by its key values, e.g. "TblUsers42",
		/// the same as the entity's EntityTrackingKey.
		/// </summary>
		public static string ConstructKeyFromPkItems(Type entityType, params object[] pkItems)
		{
			return entityType.Name + string.Concat(pkItems);
		}
	}
}
