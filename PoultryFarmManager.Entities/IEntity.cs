namespace PoultryFarmManager.Entities
{
	/// <summary>
	/// The state and bookkeeping every table entity offers, whatever its columns.
	/// </summary>
	public interface IEntity
	{
		string TableName { get; }
		string[] TableColumns { get; }
		object ParentCollection { get; set; }
		string EntityTrackingKey { get; set; }
		EntityState EntityState { get; set; }
		bool IsEntityTracked { get; }
		bool SuppressEntityEvents { get; set; }
		bool IsDirty { get; }
		bool IsValid { get; }
		string Error { get; }
		void AcceptChanges();
		void CancelChanges();
	}
}
