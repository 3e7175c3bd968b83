using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;
using PoultryFarmManager.Entities;

namespace PoultryFarmManager.Data
{
	/// <summary>
	/// The conditions of a dynamic Find: the WHERE text with an @placeholder for each value
	/// (FilterExpression) and the values themselves.
	/// </summary>
	/// <example>
	/// Add(TblUsersColumn.FirstName, "=", "Ann") and Add(TblUsersColumn.UserType, "&gt;", 1) give
	/// "FirstName = @FirstName0 AND UserType &gt; @UserType1".
	/// </example>
	[Serializable]
	public class SqlFilterParameterCollection
	{
		private List<SqlFilterParameter> _parameters = new List<SqlFilterParameter>();
		private StringBuilder _filterExpression = new StringBuilder();

		public int Count
		{
			get { return _parameters.Count; }
		}

		public SqlFilterParameter this[int index]
		{
			get { return _parameters[index]; }
		}

		/// <summary>
		/// The WHERE text (without the WHERE keyword); empty when no condition was added.
		/// </summary>
		public string FilterExpression
		{
			get { return _filterExpression.ToString(); }
		}

		/// <summary>
		/// Adds the condition "column op @value", joined to the others by AND.
		/// </summary>
		public void Add(Enum column, string op, object value)
		{
			Add(column, op, value, false, true);
		}

		/// <summary>
		/// Adds a condition joined by AND or OR; with ignoreCase a string value is compared as
		/// UPPER(column) op UPPER(@value).
		/// </summary>
		internal void Add(Enum column, string op, object value, bool ignoreCase, bool useAnd)
		{
			string columnName = EntityHelper.GetEnumTextValue(column);
			string name = columnName + _parameters.Count;

			if (_filterExpression.Length > 0)
				_filterExpression.Append(useAnd ? " AND " : " OR ");
			if (ignoreCase && value is string)
				_filterExpression.Append("UPPER(" + columnName + ") " + op + " UPPER(@" + name + ")");
			else
				_filterExpression.Append(columnName + " " + op + " @" + name);

			_parameters.Add(new SqlFilterParameter(name, GetDbType(column, value), value));
		}

		/// <summary>
		/// The column's DbType from its ColumnEnum attribute; view columns have none, so the
		/// value's type decides.
		/// </summary>
		private static DbType GetDbType(Enum column, object value)
		{
			FieldInfo field = column.GetType().GetField(column.ToString());
			ColumnEnumAttribute attribute = field == null ? null : (ColumnEnumAttribute)Attribute.GetCustomAttribute(field, typeof(ColumnEnumAttribute));
			if (attribute != null)
				return attribute.DbType;

			switch (Convert.GetTypeCode(value))
			{
				case TypeCode.Boolean: return DbType.Boolean;
				case TypeCode.Int16: return DbType.Int16;
				case TypeCode.Int32: return DbType.Int32;
				case TypeCode.Int64: return DbType.Int64;
				case TypeCode.Single: return DbType.Single;
				case TypeCode.Double: return DbType.Double;
				case TypeCode.Decimal: return DbType.Decimal;
				case TypeCode.DateTime: return DbType.DateTime;
				case TypeCode.String: return DbType.String;
				default: return DbType.Object;
			}
		}
	}
}
