using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Configuration.Provider;
using PoultryFarmManager.Data.Bases;

namespace PoultryFarmManager.Data
{
	/// <summary>
	/// Creates the data providers listed in the PoultryFarmManager.Data section of the
	/// application's configuration file on first use, and hands out the default one.
	/// </summary>
	public static class DataRepository
	{
		private static NetTiersProvider _provider;
		private static object syncRoot = new object();

		/// <summary>
		/// The default provider named by the section's defaultProvider.
		/// </summary>
		public static NetTiersProvider Provider
		{
			get
			{
				if (_provider == null)
				{
					lock (syncRoot)
					{
						if (_provider == null)
							_provider = LoadProviders();
					}
				}
				return _provider;
			}
		}

		/// <summary>
		/// Each provider in the section is created from its type and initialised with its name and
		/// a copy of its keys; the default one is returned.
		/// </summary>
		private static NetTiersProvider LoadProviders()
		{
			DataProviderSection section = ConfigurationManager.GetSection("PoultryFarmManager.Data") as DataProviderSection;
			if (section == null)
				throw new ProviderException("Missing PoultryFarmManager.Data configuration section");

			NetTiersProvider defaultProvider = null;
			foreach (ProviderSettings settings in section.Providers)
			{
				NetTiersProvider provider = (NetTiersProvider)Activator.CreateInstance(Type.GetType(settings.Type, true));
				provider.Initialize(settings.Name, new NameValueCollection(settings.Parameters));
				if (settings.Name == section.DefaultProvider)
					defaultProvider = provider;
			}

			if (defaultProvider == null)
				throw new ProviderException("Default provider not found: " + section.DefaultProvider);
			return defaultProvider;
		}

		/// <summary>
		/// The connection strings of the configuration file; a missing name gives null.
		/// </summary>
		public static ConnectionStringSettingsCollection ConnectionStrings
		{
			get { return ConfigurationManager.ConnectionStrings; }
		}

		public static ExpenseCategoryProviderBase ExpenseCategoryProvider
		{
			get { return Provider.ExpenseCategoryProvider; }
		}

		public static ExpenseRecordProviderBase ExpenseRecordProvider
		{
			get { return Provider.ExpenseRecordProvider; }
		}

		public static TblUserRecordProviderBase TblUserRecordProvider
		{
			get { return Provider.TblUserRecordProvider; }
		}

		public static TblUsersProviderBase TblUsersProvider
		{
			get { return Provider.TblUsersProvider; }
		}

		public static TblUserTypeProviderBase TblUserTypeProvider
		{
			get { return Provider.TblUserTypeProvider; }
		}
	}
}
