/*
 * Records, on one member of a column enum, the table column's name, its CLR type and DbType, its
 * key, identity and null flags, and its maximum length. SqlFilterParameterCollection reads the
 * DbType by reflection to type each filter parameter; view columns carry no attribute, so their
 * parameter type comes from the value instead.
 */
using System;
using System.Data;

namespace PoultryFarmManager.Entities
{
	/// <summary>
	/// Describes the table column a column enum member stands for.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class ColumnEnumAttribute : Attribute
	{
		/// <summary>
		/// Every field is readonly and set only by the constructor, so an instance cannot change
		/// after reflection reads it.
		/// </summary>
		private readonly string name;
		private readonly Type systemType;
		private readonly DbType dbType;
		private readonly bool isPrimaryKey;
		private readonly bool isIdentity;
		private readonly bool allowDbNull;
		private readonly int length;

		/// <summary>
		/// Hands on to the seven-argument constructor with a length of -1.
		/// </summary>
		public ColumnEnumAttribute(string name, Type systemType, DbType dbType, bool isPrimaryKey, bool isIdentity, bool allowDbNull)
			: this(name, systemType, dbType, isPrimaryKey, isIdentity, allowDbNull, -1)
		{
		}

		/// <param name="length">The column's maximum length; -1 when it has none.</param>
		public ColumnEnumAttribute(string name, Type systemType, DbType dbType, bool isPrimaryKey, bool isIdentity, bool allowDbNull, int length)
		{
			this.name = name;
			this.systemType = systemType;
			this.dbType = dbType;
			this.isPrimaryKey = isPrimaryKey;
			this.isIdentity = isIdentity;
			this.allowDbNull = allowDbNull;
			this.length = length;
		}

		public string Name { get { return name; } }
		public Type SystemType { get { return systemType; } }
		public DbType DbType { get { return dbType; } }
		public bool IsPrimaryKey { get { return isPrimaryKey; } }
		public bool IsIdentity { get { return isIdentity; } }
		public bool AllowDbNull { get { return allowDbNull; } }
		public int Length { get { return length; } }
	}
}
