using System;
using System.Data;

namespace PoultryFarmManager.Data
{
	/// <summary>
	/// One value of a parameterized filter: the placeholder's name (without the '@'), its type
	/// and its value.
	/// </summary>
	[Serializable]
	public class SqlFilterParameter
	{
		private string _name;
		private DbType _dbType;
		private object _value;

		public SqlFilterParameter(string name, DbType dbType, object value)
		{
			_name = name;
			_dbType = dbType;
			_value = value;
		}

		public string Name
		{
			get { return _name; }
		}

		public DbType DbType
		{
			get { return _dbType; }
		}

		public object Value
		{
			get { return _value; }
		}
	}
}
