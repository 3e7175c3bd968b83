/*
 * Checks three ways of building filter text, none of which touches a database.
 * SqlFilterParameterCollection joins conditions with AND and gives each value a typed, named
 * parameter. The ParameterBuilder classes fill the same kind of collection and can join with OR
 * and ignore the case of strings. The FilterBuilder classes write the values straight into the
 * where text as literals. Each parameter is named after its column followed by the condition's
 * zero-based position.
 */
using System;
using System.Data;
using PoultryFarmManager.Data;
using PoultryFarmManager.Data.Bases;
using PoultryFarmManager.Entities;
using Xunit;

namespace PoultryFarmManager.Tests
{
	public class FilterBuilderTests
	{
		[Fact]
		public void ParameterCollectionAddJoinsByAndWithTypedParameters()
		{
			SqlFilterParameterCollection parameters = new SqlFilterParameterCollection();
			// An empty collection gives an empty expression, not null.
			Assert.Equal("", parameters.FilterExpression);
			parameters.Add(TblUsersColumn.FirstName, "=", "Ann");
			parameters.Add(TblUsersColumn.UserType, ">", 1);
			// View columns carry no ColumnEnum: the value's type gives the DbType.
			parameters.Add(VWExpensesColumn.Cost, "<", 5.5m);

			// Position suffixes run 0, 1, 2 across different columns, so two conditions on one
			// column still get distinct names.
			Assert.Equal("FirstName = @FirstName0 AND UserType > @UserType1 AND Cost < @Cost2", parameters.FilterExpression);
			Assert.Equal(3, parameters.Count);
			Assert.Equal(("FirstName0", DbType.String, (object)"Ann"), (parameters[0].Name, parameters[0].DbType, parameters[0].Value));
			// UserType's column gives Int32, and the value is kept as given.
			Assert.Equal(("UserType1", DbType.Int32, (object)1), (parameters[1].Name, parameters[1].DbType, parameters[1].Value));
			Assert.Equal(DbType.Decimal, parameters[2].DbType);
		}

		[Fact]
		public void ParameterBuilderJoinsByOrAndIgnoresCaseOfStrings()
		{
			// With these two flags the builder joins with OR and wraps string comparisons in UPPER
			// on both sides; the numeric UserType is left unwrapped.
			TblUsersParameterBuilder builder = new TblUsersParameterBuilder(true, false);
			builder.AppendEquals(TblUsersColumn.FirstName, "ann");
			builder.Append(TblUsersColumn.UserType, ">", 1);
			SqlFilterParameterCollection parameters = builder.GetParameters();

			Assert.Equal("UPPER(FirstName) = UPPER(@FirstName0) OR UserType > @UserType1", parameters.FilterExpression);
			Assert.Equal(new[] { "FirstName0", "UserType1" }, new[] { parameters[0].Name, parameters[1].Name });
			// Case is ignored in the SQL only; the parameter value stays "ann".
			Assert.Equal("ann", parameters[0].Value);

			// The default builder joins with AND and leaves strings as they are; AppendLike writes
			// LIKE.
			ExpenseRecordParameterBuilder byDefault = new ExpenseRecordParameterBuilder();
			byDefault.AppendLike(ExpenseRecordColumn.Description, "feed%");
			byDefault.AppendEquals(ExpenseRecordColumn.ExpenseCatId, 2L);
			Assert.Equal("Description LIKE @Description0 AND ExpenseCatId = @ExpenseCatId1", byDefault.GetParameters().FilterExpression);
		}

		[Fact]
		public void FilterBuilderWritesWhereTextWithLiterals()
		{
			TblUsersFilterBuilder and = new TblUsersFilterBuilder();
			Assert.Equal("", and.ToString());
			and.Append(TblUsersColumn.Id, ">", 3);
			and.Append(TblUsersColumn.Id, "<", 7);
			and.AppendEquals(TblUsersColumn.LastName, "Smith");
			// Strings are quoted and numbers written bare, joined by AND.
			Assert.Equal("Id > 3 AND Id < 7 AND LastName = 'Smith'", and.ToString());

			VWUserRecordsFilterBuilder or = new VWUserRecordsFilterBuilder(true, false);
			or.AppendEquals(VWUserRecordsColumn.FirstName, "O'Neil");
			or.AppendLike(VWUserRecordsColumn.LastName, "sm%");
			or.Append(VWUserRecordsColumn.TotalPrice, ">=", 1.5m);
			or.Append(VWUserRecordsColumn.Date, "<", new DateTime(2024, 3, 1));
			// The quote in O'Neil is doubled, the decimal is written bare, and the DateTime
			// becomes a quoted yyyy-MM-dd HH:mm:ss.fff string.
			Assert.Equal("UPPER(FirstName) = UPPER('O''Neil') OR UPPER(LastName) LIKE UPPER('sm%') OR TotalPrice >= 1.5 OR Date < '2024-03-01 00:00:00.000'", or.ToString());
		}
	}
}
