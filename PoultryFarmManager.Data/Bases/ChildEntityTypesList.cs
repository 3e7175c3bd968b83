using System;
using System.Collections.Generic;

namespace PoultryFarmManager.Data.Bases
{
	/// <summary>
	/// Goes along one DeepLoad call: the child type keys the caller named ("List&lt;X&gt;" for a
	/// collection type, "X" otherwise) and what has already been visited, so a parent that loads
	/// its children which load the parent again stops there.
	/// </summary>
	public sealed class ChildEntityTypesList
	{
		private List<string> _typeKeys = new List<string>();
		// The first instance met for an entity type and key; other copies of the same row are
		// not expanded again.
		private Dictionary<string, object> _owners = new Dictionary<string, object>();
		// The properties already loaded on each instance.
		private Dictionary<object, HashSet<string>> _visited = new Dictionary<object, HashSet<string>>(ReferenceEqualityComparer.Instance);

		internal ChildEntityTypesList(Type[] childTypes)
		{
			if (childTypes != null)
				foreach (Type type in childTypes)
					_typeKeys.Add(GetTypeKey(type));
		}

		/// <summary>
		/// "List&lt;X&gt;" for a generic collection of X (TList&lt;X&gt;), else the type's name, so
		/// the ComponentLayer classes map like the entity classes they derive from.
		/// </summary>
		internal static string GetTypeKey(Type type)
		{
			if (type.IsGenericType)
				return "List<" + type.GetGenericArguments()[0].Name + ">";
			return type.Name;
		}

		internal bool IsEmpty
		{
			get { return _typeKeys.Count == 0; }
		}

		internal bool Contains(string typeKey)
		{
			return _typeKeys.Contains(typeKey);
		}

		/// <summary>
		/// Records that the property of the entity is being loaded. False when it was loaded
		/// before, or when another instance of the same row (rowKey) is already being loaded.
		/// rowKey is null for an entity not saved yet, which is known only by its instance.
		/// </summary>
		internal bool Visit(object entity, string rowKey, string propertyName)
		{
			if (rowKey != null)
			{
				object owner;
				if (!_owners.TryGetValue(rowKey, out owner))
					_owners.Add(rowKey, owner = entity);
				if (!ReferenceEquals(owner, entity))
					return false;
			}

			HashSet<string> properties;
			if (!_visited.TryGetValue(entity, out properties))
				_visited.Add(entity, properties = new HashSet<string>());
			return properties.Add(propertyName);
		}
	}
}
