using System;

namespace PoultryFarmManager.Entities
{
	/// <summary>
	/// The text an enum member stands for, e.g. a column's name in SQL.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class EnumTextValueAttribute : Attribute
	{
		private readonly string text;

		public EnumTextValueAttribute(string text)
		{
			this.text = text;
		}

		public string Text
		{
			get { return text; }
		}
	}
}
