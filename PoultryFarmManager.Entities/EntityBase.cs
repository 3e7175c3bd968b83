/*
 * Abstract, serializable entity base that adds no members beyond EntityBaseCore.
 */
using System;
using System.Xml.Serialization;

namespace PoultryFarmManager.Entities
{
	[Serializable]
	public abstract class EntityBase: EntityBaseCore
	{
		protected EntityBase()
		{
		}
	}
}
