/*
 * Contract for entity keys that load from, and export to, an IDictionary of values.
 */
using System.Collections;
using System.Collections.Generic;


using System.Xml.Serialization;

namespace PoultryFarmManager.Entities
{
	public interface IEntityKey
	{
		void Load(System.Collections.IDictionary values);
		IDictionary ToDictionary();
	}
}
