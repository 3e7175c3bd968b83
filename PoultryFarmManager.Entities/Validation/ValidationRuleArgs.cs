namespace PoultryFarmManager.Entities.Validation
{
	/// <summary>
	/// What a rule checks (the property) and, once broken, why.
	/// </summary>
	public class ValidationRuleArgs
	{
		private string propertyName;
		private string description;

		public ValidationRuleArgs(string propertyName)
		{
			this.propertyName = propertyName;
		}

		public string PropertyName
		{
			get { return propertyName; }
		}

		/// <summary>
		/// Set by the rule when it is broken, naming the property.
		/// </summary>
		public string Description
		{
			get { return description; }
			set { description = value; }
		}
	}
}
