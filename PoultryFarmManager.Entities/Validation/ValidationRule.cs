/*
 * Declares the delegate signature for a validation rule that checks a target object and returns a
 * bool.
 */
using System.Xml.Serialization;

namespace PoultryFarmManager.Entities.Validation
{
	public delegate bool ValidationRuleHandler(object target, ValidationRuleArgs e);
}
