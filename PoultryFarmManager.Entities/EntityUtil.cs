using System;
using System.Globalization;

namespace PoultryFarmManager.Entities
{
	public static class EntityUtil
	{
		/// <summary>
		/// Converts value to conversionType as Convert.ChangeType does (numbers written
		/// without the local culture's formatting).
		/// </summary>
		public static object ChangeType(object value, Type conversionType)
		{
			return Convert.ChangeType(value, conversionType, CultureInfo.InvariantCulture);
		}
	}
}
