using System;

namespace PoultryFarmManager.Data
{
	/// <summary>
	/// Says how the child types handed to DeepLoad are read: the only children loaded, or the
	/// children left out. IncludeChildren with no types named loads every child.
	/// </summary>
	[Serializable]
	public enum DeepLoadType
	{
		IncludeChildren,
		ExcludeChildren
	}
}
