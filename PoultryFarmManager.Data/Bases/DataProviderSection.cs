using System;
using System.Configuration;

namespace PoultryFarmManager.Data.Bases
{
	/// <summary>
	/// The PoultryFarmManager.Data configuration section: the providers (name, type and keys of
	/// each) and the name of the default one.
	/// </summary>
	public class DataProviderSection : ConfigurationSection
	{
		[ConfigurationProperty("defaultProvider")]
		public string DefaultProvider
		{
			get { return (string)base["defaultProvider"]; }
		}

		[ConfigurationProperty("providers")]
		public ProviderSettingsCollection Providers
		{
			get { return (ProviderSettingsCollection)base["providers"]; }
		}
	}
}
