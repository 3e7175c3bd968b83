using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace PoultryFarmManager.Entities
{
	public static class EntityHelper
	{
		/// <summary>
		/// The text of the member's EnumTextValue attribute, or the member's name when it has none.
		/// </summary>
		public static string GetEnumTextValue(Enum value)
		{
			FieldInfo field = value.GetType().GetField(value.ToString());
			EnumTextValueAttribute attribute = field == null ? null : (EnumTextValueAttribute)Attribute.GetCustomAttribute(field, typeof(EnumTextValueAttribute));
			return attribute == null ? value.ToString() : attribute.Text;
		}

		/// <summary>
		/// A deep copy of the entity and of everything it holds (loaded child lists and their
		/// items included), as serializing and deserializing it would give. An object reached
		/// twice is copied once, and event subscribers are not copied. A field marked
		/// [NonSerialized] is left unset unless it points into the copied objects (a child's
		/// parent list), in which case it points to the copy.
		/// </summary>
		public static T Clone<T>(T entity)
		{
			Dictionary<object, object> copies = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			List<Action> fixUps = new List<Action>();
			T copy = (T)CopyObject(entity, copies, fixUps);
			foreach (Action fixUp in fixUps)
				fixUp();
			return copy;
		}

		private static object CopyObject(object source, Dictionary<object, object> copies, List<Action> fixUps)
		{
			if (source == null)
				return null;
			Type type = source.GetType();
			if (type.IsPrimitive || type.IsEnum || source is string || source is Type || source is Delegate)
				return source;

			object copy;
			if (copies.TryGetValue(source, out copy))
				return copy;

			if (type.IsArray)
			{
				Array array = (Array)((Array)source).Clone();
				copies[source] = array;
				if (!type.GetElementType().IsPrimitive)
					for (int i = 0; i < array.Length; i++)
						array.SetValue(CopyObject(array.GetValue(i), copies, fixUps), i);
				return array;
			}

			copy = RuntimeHelpers.GetUninitializedObject(type);
			copies[source] = copy;
			for (Type t = type; t != null; t = t.BaseType)
			{
				foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = field.GetValue(source);
					if (value is Delegate)
						continue;
					if (field.IsNotSerialized)
					{
						if (value != null && !field.FieldType.IsValueType)
							fixUps.Add(delegate
							{
								object target;
								if (copies.TryGetValue(value, out target))
									field.SetValue(copy, target);
							});
						continue;
					}
					field.SetValue(copy, CopyObject(value, copies, fixUps));
				}
			}
			return copy;
		}
	}
}
