using System;

namespace PoultryFarmManager.Data.Bases
{
	/// <summary>
	/// Builds the parameters for the dynamic Find from conditions on the columns of T, joined by
	/// AND or OR: the WHERE text with @placeholders and one parameter a value.
	/// </summary>
	/// <example>
	/// Append(TblUsersColumn.FirstName, "LIKE", "An%") gives "FirstName LIKE @FirstName0" and the
	/// parameter FirstName0 = "An%"; GetParameters() returns them.
	/// </example>
	public class ParameterizedSqlFilterBuilder<T>
		where T : struct, Enum
	{
		private bool _ignoreCase;
		private bool _useAnd;
		private SqlFilterParameterCollection _parameters = new SqlFilterParameterCollection();

		public ParameterizedSqlFilterBuilder() : this(false, true)
		{
		}

		/// <param name="ignoreCase">Specifies whether to create case-insensitive statements.</param>
		public ParameterizedSqlFilterBuilder(bool ignoreCase) : this(ignoreCase, true)
		{
		}

		/// <param name="ignoreCase">Specifies whether to create case-insensitive statements.</param>
		/// <param name="useAnd">Specifies whether to combine statements using AND or OR.</param>
		public ParameterizedSqlFilterBuilder(bool ignoreCase, bool useAnd)
		{
			_ignoreCase = ignoreCase;
			_useAnd = useAnd;
		}

		/// <summary>
		/// Appends "column op @value"; with ignoreCase a string value is compared as
		/// UPPER(column) op UPPER(@value).
		/// </summary>
		public void Append(T column, string op, object value)
		{
			_parameters.Add(column, op, value, _ignoreCase, _useAnd);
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
		/// The conditions appended so far, for Find(transactionManager, parameters, ...).
		/// </summary>
		public SqlFilterParameterCollection GetParameters()
		{
			return _parameters;
		}
	}
}
