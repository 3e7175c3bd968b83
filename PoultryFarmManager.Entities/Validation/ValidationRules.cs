using System.Collections.Generic;

namespace PoultryFarmManager.Entities.Validation
{
	/// <summary>
	/// The rules of one entity, run against it on demand.
	/// </summary>
	public class ValidationRules
	{
		private readonly object target;
		private readonly List<KeyValuePair<ValidationRuleHandler, ValidationRuleArgs>> rules = new List<KeyValuePair<ValidationRuleHandler, ValidationRuleArgs>>();

		public ValidationRules(object target)
		{
			this.target = target;
		}

		public void AddRule(ValidationRuleHandler handler, string propertyName)
		{
			AddRule(handler, new ValidationRuleArgs(propertyName));
		}

		public void AddRule(ValidationRuleHandler handler, ValidationRuleArgs args)
		{
			rules.Add(new KeyValuePair<ValidationRuleHandler, ValidationRuleArgs>(handler, args));
		}

		/// <summary>
		/// Runs every rule and returns the descriptions of those that fail.
		/// </summary>
		public string[] GetBrokenRules()
		{
			List<string> broken = new List<string>();
			foreach (KeyValuePair<ValidationRuleHandler, ValidationRuleArgs> rule in rules)
				if (!rule.Key(target, rule.Value))
					broken.Add(rule.Value.Description);
			return broken.ToArray();
		}
	}
}
