/*
 * Contract for building an IEntity, or an untyped view object, from a type string and a default
 * type.
 */
using System;
using System.Reflection;


using System.Xml.Serialization;

namespace PoultryFarmManager.Entities
{
	/// <exclude/>	
	public interface IEntityFactory
	{
		IEntity CreateEntity(string typeString, Type defaultType); 
		object CreateViewEntity(string typeString, Type defaultType);
		Assembly CurrentEntityAssembly{get; set;}
	}
}
