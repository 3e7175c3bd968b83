using System;

namespace PoultryFarmManager.Entities
{
	/// <summary>
	/// Where an entity stands against the stored row: what saving it has to do.
	/// </summary>
	[Serializable]
	public enum EntityState
	{
		Unchanged,
		Added,
		Changed,
		Deleted
	}
}
