/*
 * Tests the component-layer static API end to end against a live database. Each test makes its own
 * rows through the private New* helpers, which build an entity with a Create* factory method and
 * call Insert on it. The tests then read the rows back by id, with Find on a where string and
 * through the foreign-key lookups, and run Update and Delete on them. Tag's random suffix keeps
 * names apart, so tests don't see each other's rows. Later tests cover parents loaded on demand,
 * deep save and load, saving a list with removed items, the three views, validation before any
 * data access, and writes under a transaction the caller opens through ConnectionScope.
 */
using System;
using System.Linq;
using PoultryFarmManager.ComponentLayer;
using PoultryFarmManager.Data;
using Xunit;
using E = PoultryFarmManager.Entities;

namespace PoultryFarmManager.Tests
{
	/// <summary>
	/// The library's public face, through the component-layer classes and the configured provider
	/// (entity factory on). Run under stubs/run-with-db.sh.
	/// </summary>
	public class ComponentLayerTests
	{
		/// <summary>
		/// A fixed day shared by every record and expense, so no value depends on the clock.
		/// </summary>
		private static readonly DateTime Day = new DateTime(2024, 5, 1);

		private static string Tag()
		{
			// The "N" format is 32 hex digits with no hyphens; the first eight give a short random
			// suffix for names.
			return Guid.NewGuid().ToString("N").Substring(0, 8);
		}

		private static TblUserType NewType()
		{
			// Type ids are supplied by the caller, so the helper takes the largest existing id
			// plus one. DefaultIfEmpty(0) makes an empty table give 1; with ids 1, 2 and 5 the
			// next is 6.
			int id = TblUserType.GetAll().Select(t => t.Id).DefaultIfEmpty(0).Max() + 1;
			TblUserType type = TblUserType.CreateTblUserType(id, "t" + Tag());
			type.Insert();
			return type;
		}

		private static TblUsers NewUser(int userType)
		{
			// Only the first and last names, the fixed short number string and the user type carry
			// values; the two names get their own random tags.
			TblUsers user = TblUsers.CreateTblUsers("f" + Tag(), null, "l" + Tag(), null, "0300", null, userType);
			user.Insert();
			return user;
		}

		private static TblUserRecord NewRecord(long userId, decimal paid)
		{
			// The balance argument is 50 minus paid, so with paid 20 the stored balance is 30, as
			// TblUserRecordCrudAndGetByUserId reads back.
			TblUserRecord record = TblUserRecord.CreateTblUserRecord(userId, Day, 12.5m, 10, 4m, 50m, 0m, paid, 50m - paid, "r" + Tag());
			record.Insert();
			return record;
		}

		private static ExpenseCategory NewCategory()
		{
			ExpenseCategory category = ExpenseCategory.CreateExpenseCategory("c" + Tag());
			category.Insert();
			return category;
		}

		private static ExpenseRecord NewExpense(long categoryId, decimal cost)
		{
			ExpenseRecord expense = ExpenseRecord.CreateExpenseRecord(categoryId, Day, "e" + Tag(), cost);
			expense.Insert();
			return expense;
		}

		[Fact]
		public void TblUserTypeCrud()
		{
			TblUserType type = NewType();
			Assert.Equal(type.Name, TblUserType.GetById(type.Id).Name);
			// Find takes raw where text; Assert.Single checks that exactly one row matches the new
			// id.
			Assert.Equal(type.Name, Assert.Single(TblUserType.Find("Id = " + type.Id)).Name);
			type.Name = "u" + Tag();
			Assert.True(type.Update());
			Assert.Equal(type.Name, TblUserType.GetById(type.Id).Name);
			Assert.True(type.Delete());
			// GetById gives null for an id with no row rather than throwing.
			Assert.Null(TblUserType.GetById(type.Id));
		}

		[Fact]
		public void TblUsersCrudAndGetByUserType()
		{
			TblUserType type = NewType();
			TblUsers user = NewUser(type.Id);
			Assert.Equal(user.FirstName, TblUsers.GetById(user.Id).FirstName);
			Assert.Equal(user.Id, Assert.Single(TblUsers.Find("Id = " + user.Id)).Id);
			user.Address = "Farm road " + Tag();
			Assert.True(user.Update());
			// Exactly one user is expected because NewType made a type that only this test uses.
			Assert.Equal(user.Address, Assert.Single(TblUsers.GetByUserType(type.Id)).Address);
			Assert.True(user.Delete());
			Assert.Null(TblUsers.GetById(user.Id));
		}

		[Fact]
		public void TblUserRecordCrudAndGetByUserId()
		{
			TblUsers user = NewUser(NewType().Id);
			TblUserRecord record = NewRecord(user.Id, 20m);
			// 30 is the total of 50 from NewRecord less the 20 paid.
			Assert.Equal(30m, TblUserRecord.GetById(record.Id).TotalBalance);
			Assert.Equal(record.Id, Assert.Single(TblUserRecord.Find("UserId = " + user.Id)).Id);
			// Paid and balance are set together so the row still reads 50 total, 50 paid, 0 left.
			record.Paid = 50m;
			record.TotalBalance = 0m;
			Assert.True(record.Update());
			Assert.Equal(0m, Assert.Single(TblUserRecord.GetByUserId(user.Id)).TotalBalance);
			Assert.True(record.Delete());
			Assert.Null(TblUserRecord.GetById(record.Id));
		}

		[Fact]
		public void ExpenseCategoryCrud()
		{
			ExpenseCategory category = NewCategory();
			Assert.Equal(category.Name, ExpenseCategory.GetById(category.Id).Name);
			Assert.Equal(category.Id, Assert.Single(ExpenseCategory.Find("Id = " + category.Id)).Id);
			category.Name = "Feed " + Tag();
			Assert.True(category.Update());
			Assert.Equal(category.Name, ExpenseCategory.GetById(category.Id).Name);
			Assert.True(category.Delete());
			Assert.Null(ExpenseCategory.GetById(category.Id));
		}

		[Fact]
		public void ExpenseRecordCrudAndGetByExpenseCatId()
		{
			ExpenseCategory category = NewCategory();
			ExpenseRecord expense = NewExpense(category.Id, 99.5m);
			Assert.Equal(99.5m, ExpenseRecord.GetById(expense.Id).Cost);
			// The lookup by category id in raw where text must find only this expense, since the
			// category is new.
			Assert.Equal(expense.Id, Assert.Single(ExpenseRecord.Find("ExpenseCatId = " + category.Id)).Id);
			expense.Cost = 120m;
			Assert.True(expense.Update());
			Assert.Equal(120m, Assert.Single(ExpenseRecord.GetByExpenseCatId(category.Id)).Cost);
			Assert.True(expense.Delete());
			Assert.Null(ExpenseRecord.GetById(expense.Id));
		}

		[Fact]
		public void LazyParentsLoadAndFollowTheirKey()
		{
			TblUserType type = NewType(), other = NewType();
			// The user is read back by GetById, so UserTypeSource is loaded from the store on
			// first access rather than set by the caller.
			TblUsers user = TblUsers.GetById(NewUser(type.Id).Id);
			Assert.Equal(type.Name, user.UserTypeSource.Name);
			// Changing the key alone must make the next read of UserTypeSource follow it, so the
			// first parent loaded is not kept once the key moves.
			user.UserType = other.Id;
			Assert.Equal(other.Name, user.UserTypeSource.Name);
			// The same holds for a record's user and an expense's category: each Source property
			// reads the row its key names.
			Assert.Equal(user.FirstName, TblUserRecord.GetById(NewRecord(user.Id, 0m).Id).UserIdSource.FirstName);
			ExpenseCategory category = NewCategory();
			Assert.Equal(category.Name, ExpenseRecord.GetById(NewExpense(category.Id, 1m).Id).ExpenseCatIdSource.Name);
		}

		[Fact]
		public void DeepSaveAndDeepLoad()
		{
			TblUserType type = NewType();
			TblUsers user = TblUsers.CreateTblUsers("f" + Tag(), null, "l" + Tag(), null, null, null, type.Id);
			// The child is built with user id 0 and is never inserted on its own. Finding it later
			// under the loaded user shows that DeepSave wrote it and gave it the new user's id.
			user.TblUserRecordCollection.Add(TblUserRecord.CreateTblUserRecord(0, Day, 1m, 1, 1m, 1m, 0m, 1m, 0m, "child"));
			Assert.True(TblUsers.DeepSave(user));

			TblUsers loaded = TblUsers.DeepLoadById(user.Id, false, DeepLoadType.IncludeChildren);
			Assert.Equal(type.Name, loaded.UserTypeSource.Name);
			// DeepLoadById with IncludeChildren fills both the parent type and the child record
			// collection.
			Assert.Equal("child", Assert.Single(loaded.TblUserRecordCollection).Description);
			TblUserType loadedType = TblUserType.GetById(type.Id);
			// DeepLoad on a type fills its users collection; it holds just this user because the
			// type is new.
			TblUserType.DeepLoad(loadedType);
			Assert.Equal(user.Id, Assert.Single(loadedType.TblUsersCollection).Id);
		}

		[Fact]
		public void ListSaveInsertsUpdatesAndDeletesRemovedItems()
		{
			ExpenseCategory category = NewCategory();
			ExpenseRecord kept = NewExpense(category.Id, 1m), dropped = NewExpense(category.Id, 2m);
			// Editing an item, removing one and adding one are all sent by a single Save of the
			// list.
			E.TList<ExpenseRecord> list = ExpenseRecord.GetByExpenseCatId(category.Id);
			list.First(e => e.Id == kept.Id).Cost = 10m;
			// The removed item is not lost: the list keeps it for Save, which deletes its row, so
			// only costs 3 (added) and 10 (edited) remain.
			list.Remove(list.First(e => e.Id == dropped.Id));
			list.Add(ExpenseRecord.CreateExpenseRecord(category.Id, Day, "added", 3m));
			ExpenseRecord.Save(list);
			Assert.Equal(new[] { 3m, 10m }, ExpenseRecord.GetByExpenseCatId(category.Id).Select(e => e.Cost).OrderBy(c => c));
		}

		[Fact]
		public void VWExpensesQueries()
		{
			ExpenseCategory category = NewCategory();
			ExpenseRecord expense = NewExpense(category.Id, 7m);
			string where = "ExpenseCatId = " + category.Id;
			int total;
			// In this view, ExpenseName holds the category's name, as the assertion checks.
			Assert.Equal(category.Name, Assert.Single(VWExpenses.Get(where, null)).ExpenseName);
			// Ordered by Id, starting at 0 with a page size of 10; total receives the count of
			// every match, here 1.
			Assert.Single(VWExpenses.GetPaged(where, "Id", 0, 10, out total));
			Assert.Equal(1, total);
			Assert.Contains(VWExpenses.GetAll(), v => v.Id == expense.Id);
			SqlFilterParameterCollection filter = new SqlFilterParameterCollection();
			// The filter collection carries the category id as a parameter instead of placing it
			// in the text.
			filter.Add(E.VWExpensesColumn.ExpenseCatId, "=", category.Id);
			Assert.Equal(expense.Id, Assert.Single(VWExpenses.Find(filter)).Id);
		}

		[Fact]
		public void VWUserRecordsQueries()
		{
			TblUserType type = NewType();
			TblUsers user = NewUser(type.Id);
			TblUserRecord record = NewRecord(user.Id, 5m);
			string where = "UserId = " + user.Id;
			int total;
			// The view joins the record to its user and the user's type, so UserTypeName is the
			// new type's name.
			Assert.Equal(type.Name, Assert.Single(VWUserRecords.Get(where, null)).UserTypeName);
			Assert.Single(VWUserRecords.GetPaged(where, "Id", 0, 10, out total));
			Assert.Equal(1, total);
			Assert.Contains(VWUserRecords.GetAll(), v => v.Id == record.Id && v.FirstName == user.FirstName);
			SqlFilterParameterCollection filter = new SqlFilterParameterCollection();
			filter.Add(E.VWUserRecordsColumn.UserId, "=", user.Id);
			Assert.Equal(record.Id, Assert.Single(VWUserRecords.Find(filter)).Id);
		}

		[Fact]
		public void VwUsersQueries()
		{
			TblUserType type = NewType();
			TblUsers user = NewUser(type.Id);
			string where = "Id = " + user.Id;
			int total;
			// Name in this view is the user type's name.
			Assert.Equal(type.Name, Assert.Single(VwUsers.Get(where, null)).Name);
			Assert.Single(VwUsers.GetPaged(where, "Id", 0, 10, out total));
			Assert.Equal(1, total);
			Assert.Contains(VwUsers.GetAll(), v => v.Id == user.Id);
			SqlFilterParameterCollection filter = new SqlFilterParameterCollection();
			// Filtering on last name finds one user because every last name carries its own tag.
			filter.Add(E.VwUsersColumn.LastName, "=", user.LastName);
			Assert.Equal(user.Id, Assert.Single(VwUsers.Find(filter)).Id);
		}

		[Fact]
		public void InvalidEntityIsRejectedBeforeAnyDataAccess()
		{
			// A provider call that failed would roll the caller's transaction back.
			TransactionManager tm = ConnectionScope.ValidateOrCreateTransaction();
			try
			{
				// A null first name breaks a required rule, so nothing here should reach the
				// database.
				TblUsers nameless = TblUsers.CreateTblUsers(null, null, "l" + Tag(), null, null, null, 1);
				// Insert checks the rules first and throws EntityNotValidException.
				Assert.Throws<E.EntityNotValidException>(() => nameless.Insert());
				E.TList<TblUsers> list = new E.TList<TblUsers>();
				list.Add(nameless);
				// Inserting a list fails in the same way, and its message contains the invalid
				// entity's Error text.
				E.EntityNotValidException listError = Assert.Throws<E.EntityNotValidException>(() => TblUsers.Insert(list));
				Assert.Contains(nameless.Error, listError.Message);
				// The transaction is still open, which shows no provider call ran and failed.
				Assert.True(tm.IsOpen);
			}
			finally
			{
				// The rollback sits in finally so the transaction is closed even when an assertion
				// fails.
				tm.Rollback();
			}
		}

		[Fact]
		public void WritesUnderACallersTransactionEndWithItsRollback()
		{
			// Inserts made after this call join the open transaction on the current connection
			// scope.
			TransactionManager tm = ConnectionScope.ValidateOrCreateTransaction();
			ExpenseCategory first = ExpenseCategory.CreateExpenseCategory("a" + Tag());
			ExpenseCategory second = ExpenseCategory.CreateExpenseCategory("b" + Tag());
			first.Insert();
			second.Insert();
			// The flag is read before the rollback, so it proves the transaction was still open
			// after both inserts.
			bool stillOpen = ConnectionScope.Current.HasTransaction;
			tm.Rollback();
			Assert.True(stillOpen);
			Assert.False(ConnectionScope.Current.HasTransaction);
			// Both inserts had been given ids, yet after the rollback neither row can be found.
			Assert.Null(ExpenseCategory.GetById(first.Id));
			Assert.Null(ExpenseCategory.GetById(second.Id));
		}
	}
}
