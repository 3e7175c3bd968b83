namespace PoultryFarmManager.ComponentLayer
{
	/// <summary>
	/// Marks the component-layer classes built over the entities.
	/// </summary>
	public interface IComponentEntity
	{
	}
}
