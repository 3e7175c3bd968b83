using System;
using System.Collections;

namespace PoultryFarmManager.Entities
{
	/// <summary>
	/// Compares two objects by the value of one named property; strings case-sensitively.
	/// A null value sorts before any other.
	/// </summary>
	public class EntityPropertyComparer : IComparer
	{
		private readonly string propertyName;

		public EntityPropertyComparer(string propertyName)
		{
			this.propertyName = propertyName;
		}

		public int Compare(object a, object b)
		{
			object x = a.GetType().GetProperty(propertyName).GetValue(a, null);
			object y = b.GetType().GetProperty(propertyName).GetValue(b, null);
			if (x == null || y == null)
				return (x == null ? 0 : 1) - (y == null ? 0 : 1);
			if (x is string)
				return string.Compare((string)x, (string)y, StringComparison.CurrentCulture);
			return ((IComparable)x).CompareTo(y);
		}
	}
}
