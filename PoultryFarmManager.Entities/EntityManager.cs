using System;
using System.Collections.Concurrent;

namespace PoultryFarmManager.Entities
{
	/// <summary>
	/// Creates entities (through an entity factory when one is given) and, when tracking is on,
	/// keeps one instance per EntityTrackingKey so each row is loaded into the same object.
	/// </summary>
	public static class EntityManager
	{
		private static readonly ConcurrentDictionary<string, object> trackedEntities = new ConcurrentDictionary<string, object>();

		/// <summary>
		/// The tracked entity under key; otherwise a new one (state Added), tracked under key when
		/// enableTracking is on.
		/// </summary>
		public static T LocateOrCreate<T>(string key, string typeString, Type factoryType, bool enableTracking)
			where T : IEntity, new()
		{
			if (!enableTracking)
				return Create<T>(typeString, factoryType);

			T entity = LocateEntity<T>(key, true);
			if (entity != null)
				return entity;

			entity = Create<T>(typeString, factoryType);
			entity.EntityTrackingKey = key;
			object tracked = trackedEntities.GetOrAdd(key, entity);
			// Another thread may have tracked an instance for the key first; that one wins.
			if (!ReferenceEquals(tracked, entity))
				return (T)tracked;
			((EntityBaseCore)(object)entity).IsEntityTracked = true;
			return entity;
		}

		/// <summary>
		/// The tracked entity under key, or null when there is none (or tracking is off).
		/// </summary>
		public static T LocateEntity<T>(string key, bool enableTracking)
			where T : IEntity
		{
			object entity;
			if (enableTracking && trackedEntities.TryGetValue(key, out entity) && entity is T)
				return (T)entity;
			return default(T);
		}

		/// <summary>
		/// A new view row, through the factory when one is given.
		/// </summary>
		public static T CreateViewEntity<T>(string typeString, Type factoryType)
			where T : new()
		{
			if (factoryType == null)
				return new T();
			return (T)((IEntityFactory)Activator.CreateInstance(factoryType)).CreateViewEntity(typeString, typeof(T));
		}

		/// <summary>
		/// Drops the entity under key from tracking.
		/// </summary>
		public static void StopTracking(string key)
		{
			object entity;
			if (trackedEntities.TryRemove(key, out entity))
				((EntityBaseCore)entity).IsEntityTracked = false;
		}

		private static T Create<T>(string typeString, Type factoryType)
			where T : IEntity, new()
		{
			if (factoryType == null)
				return new T();
			return (T)((IEntityFactory)Activator.CreateInstance(factoryType)).CreateEntity(typeString, typeof(T));
		}
	}
}
