using System;

namespace PoultryFarmManager.Data
{
	/// <summary>
	/// Says how the child types handed to DeepSave are read: the only children saved, or the
	/// children left out. IncludeChildren with no types named saves every child.
	/// </summary>
	[Serializable]
	public enum DeepSaveType
	{
		IncludeChildren,
		ExcludeChildren
	}
}
