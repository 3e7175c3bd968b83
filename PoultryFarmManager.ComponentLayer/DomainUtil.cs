using System;
using System.Collections.Generic;
using PoultryFarmManager.Entities;

namespace PoultryFarmManager.ComponentLayer
{
	/// <summary>
	/// Helpers shared by the component-layer classes.
	/// </summary>
	public static class DomainUtil
	{
		/// <summary>
		/// Applies the named exception policy to an exception caught in this layer and tells the
		/// caller whether to rethrow it. No exception policy is configured for this library, so
		/// every exception is rethrown.
		/// </summary>
		public static bool HandleException(Exception exception, string policyName)
		{
			return true;
		}

		/// <summary>
		/// Returns the Error text of every invalid item in the list.
		/// </summary>
		public static string[] GetErrorsFromList<T>(TList<T> list) where T : IEntity
		{
			List<string> errors = new List<string>();
			foreach (T item in list)
			{
				if (!item.IsValid)
					errors.Add(item.Error);
			}
			return errors.ToArray();
		}
	}
}
