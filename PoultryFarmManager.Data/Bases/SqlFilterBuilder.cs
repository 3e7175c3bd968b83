using System;
using System.Globalization;
using System.Text;
using PoultryFarmManager.Entities;

namespace PoultryFarmManager.Data.Bases
{
	/// <summary>
	/// Builds the WHERE text (without the WHERE keyword) that GetPaged takes, from conditions
	/// on the columns of T, joined by AND or OR. Values are written as SQL literals.
	/// </summary>
	/// <example>
	/// Append(TblUsersColumn.Id, "&gt;", 3) and Append(TblUsersColumn.Id, "&lt;", 7) give
	/// "Id &gt; 3 AND Id &lt; 7"; ToString() returns the text.
	/// </example>
	public class SqlFilterBuilder<T>
		where T : struct, Enum
	{
		private bool _ignoreCase;
		private bool _useAnd;
		private StringBuilder _filter = new StringBuilder();

		public SqlFilterBuilder() : this(false, true)
		{
		}

		/// <param name="ignoreCase">Specifies whether to create case-insensitive statements.</param>
		public SqlFilterBuilder(bool ignoreCase) : this(ignoreCase, true)
		{
		}

		/// <param name="ignoreCase">Specifies whether to create case-insensitive statements.</param>
		/// <param name="useAnd">Specifies whether to combine statements using AND or OR.</param>
		public SqlFilterBuilder(bool ignoreCase, bool useAnd)
		{
			_ignoreCase = ignoreCase;
			_useAnd = useAnd;
		}

		/// <summary>
		/// Appends "column op value"; with ignoreCase a string value is compared as
		/// UPPER(column) op UPPER(value).
		/// </summary>
		public void Append(T column, string op, object value)
		{
			string columnName = EntityHelper.GetEnumTextValue(column);
			string literal = ToLiteral(value);

			if (_filter.Length > 0)
				_filter.Append(_useAnd ? " AND " : " OR ");
			if (_ignoreCase && value is string)
				_filter.Append("UPPER(" + columnName + ") " + op + " UPPER(" + literal + ")");
			else
				_filter.Append(columnName + " " + op + " " + literal);
		}

		public void AppendEquals(T column, object value)
		{
			Append(column, "=", value);
		}

		public void AppendLike(T column, string value)
		{
			Append(column, "LIKE", value);
		}

		/// <summary>
		/// The WHERE text; empty when nothing was appended.
		/// </summary>
		public override string ToString()
		{
			return _filter.ToString();
		}

		// Strings and dates are quoted (a quote inside doubled), numbers written invariantly.
		private static string ToLiteral(object value)
		{
			if (value == null)
				return "NULL";
			if (value is string)
				return "'" + ((string)value).Replace("'", "''") + "'";
			if (value is DateTime)
				return "'" + ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";
			if (value is IFormattable)
				return ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture);
			return value.ToString();
		}
	}
}
