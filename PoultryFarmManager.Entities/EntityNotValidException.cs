using System;

namespace PoultryFarmManager.Entities
{
	/// <summary>
	/// Thrown when an entity or list of entities breaks its validation rules and so cannot be
	/// taken through an operation (Insert, Update, Save, Delete, DeepSave).
	/// </summary>
	public class EntityNotValidException : Exception
	{
		public EntityNotValidException(object entity, string operation)
			: this(entity, operation, (string)null)
		{
		}

		public EntityNotValidException(object entity, string operation, string[] errors)
			: this(entity, operation, errors == null ? null : string.Join(Environment.NewLine, errors))
		{
		}

		public EntityNotValidException(object entity, string operation, string error)
			: base(entity.GetType().Name + " is not valid for " + operation + "." + (string.IsNullOrEmpty(error) ? string.Empty : Environment.NewLine + error))
		{
		}
	}
}
