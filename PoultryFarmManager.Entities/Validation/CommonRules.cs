using System.Reflection;

namespace PoultryFarmManager.Entities.Validation
{
	/// <summary>
	/// Rules shared by the entities; each reads the property named in its args from the target.
	/// </summary>
	public static class CommonRules
	{
		/// <summary>
		/// Broken when the property is null (an empty string passes).
		/// </summary>
		public static bool NotNull(object target, ValidationRuleArgs e)
		{
			if (GetValue(target, e.PropertyName) != null)
				return true;
			e.Description = e.PropertyName + " cannot be null.";
			return false;
		}

		/// <summary>
		/// Broken when the string property is longer than the args' MaxLength (null passes).
		/// </summary>
		public static bool StringMaxLength(object target, ValidationRuleArgs e)
		{
			int maxLength = ((MaxLengthRuleArgs)e).MaxLength;
			string value = (string)GetValue(target, e.PropertyName);
			if (value == null || value.Length <= maxLength)
				return true;
			e.Description = e.PropertyName + " cannot exceed " + maxLength + " characters.";
			return false;
		}

		private static object GetValue(object target, string propertyName)
		{
			return target.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance).GetValue(target, null);
		}

		public class MaxLengthRuleArgs : ValidationRuleArgs
		{
			private int maxLength;

			public MaxLengthRuleArgs(string propertyName, int maxLength)
				: base(propertyName)
			{
				this.maxLength = maxLength;
			}

			public int MaxLength
			{
				get { return maxLength; }
			}
		}
	}
}
