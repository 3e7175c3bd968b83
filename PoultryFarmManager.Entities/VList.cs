using System;
using System.Collections;

namespace PoultryFarmManager.Entities
{
	/// <summary>
	/// A list of view rows.
	/// </summary>
	[Serializable]
	public class VList<T> : ListBase<T>
	{
		public VList()
		{
		}

		/// <summary>
		/// A shallow copy of another list (see <see cref="ListBase{T}(IEnumerable)"/>).
		/// </summary>
		public VList(IEnumerable collection)
			: base(collection)
		{
		}
	}
}
