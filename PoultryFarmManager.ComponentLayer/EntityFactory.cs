using System;
using System.Reflection;
using PoultryFarmManager.Entities;

namespace PoultryFarmManager.ComponentLayer
{
	/// <summary>
	/// The entity factory the providers use when useEntityFactory is on: it creates the
	/// component-layer class of the given name ("TblUsers", "VWExpenses"), so reads return
	/// component-layer instances.
	/// </summary>
	public class EntityFactory : IEntityFactory
	{
		private Assembly currentEntityAssembly = typeof(EntityFactory).Assembly;

		/// <summary>
		/// The assembly the named classes are looked up in; this one by default.
		/// </summary>
		public Assembly CurrentEntityAssembly
		{
			get { return currentEntityAssembly; }
			set { currentEntityAssembly = value; }
		}

		/// <summary>
		/// Creates the component-layer entity named by typeString, or a defaultType when there is none.
		/// </summary>
		public IEntity CreateEntity(string typeString, Type defaultType)
		{
			return (IEntity)Create(typeString, defaultType);
		}

		/// <summary>
		/// Creates the component-layer view row named by typeString, or a defaultType when there is none.
		/// </summary>
		public object CreateViewEntity(string typeString, Type defaultType)
		{
			return Create(typeString, defaultType);
		}

		private object Create(string typeString, Type defaultType)
		{
			Type type = currentEntityAssembly.GetType(typeof(EntityFactory).Namespace + "." + typeString, false) ?? defaultType;
			return Activator.CreateInstance(type);
		}
	}
}
