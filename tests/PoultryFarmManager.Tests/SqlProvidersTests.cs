/*
 * Integration tests that drive the user type, user, expense and view providers through
 * DataRepository against a real database. The static helpers insert one fresh row each, with
 * randomized names or ids, and assert that the insert succeeded. Each test builds on those rows
 * and filters or picks by their keys or names, so rows from earlier tests or runs do not change
 * its result. Most tests leave their rows in place. Only the DeepSave test undoes its writes, by
 * rolling back its transaction.
 */
using System;
using System.Linq;
using PoultryFarmManager.Data;
using PoultryFarmManager.Entities;
using Xunit;

namespace PoultryFarmManager.Tests
{
	/// <summary>
	/// The user type, expense and view providers of the SqlClient provider, through DataRepository
	/// as configured in App.config. Each test makes its own rows.
	/// </summary>
	public class SqlProvidersTests
	{
		/// <summary>
		/// One generator is shared by every helper. The assembly-wide setting that turns off
		/// parallel runs keeps it from being used by two tests at once, which matters because
		/// Random is not thread-safe.
		/// </summary>
		static readonly Random random = new Random();

		static string Unique(string prefix)
		{
			// The upper bound is exclusive, so the suffix always has six digits; for example,
			// "Type" becomes "Type482913".
			return prefix + random.Next(100000, 999999);
		}

		static TblUserType NewUserType()
		{
			TblUserType type = new TblUserType();
			// The caller supplies the key for this table. The lower bound of 1000000 lets the
			// rename test use Id - 1 and still get a positive key of at least 999999.
			type.Id = random.Next(1000000, int.MaxValue);
			type.Name = Unique("Type");
			// The first argument is the TransactionManager slot, the same one the DeepSave test
			// fills with tm. Null runs the insert without a caller-owned transaction.
			Assert.True(DataRepository.TblUserTypeProvider.Insert(null, type));
			return type;
		}

		static TblUsers NewUser(int userType, string lastName)
		{
			TblUsers user = new TblUsers();
			user.FirstName = Unique("Ann");
			user.LastName = lastName;
			user.UserType = userType;
			// Id is never set here, yet tests read user.Id afterwards, so a successful Insert must
			// write the generated key back.
			Assert.True(DataRepository.TblUsersProvider.Insert(null, user));
			return user;
		}

		static ExpenseCategory NewCategory()
		{
			ExpenseCategory category = new ExpenseCategory();
			category.Name = Unique("Feed ");
			// Id is never set before the insert; the test that follows requires Insert to fill it
			// with a positive key.
			Assert.True(DataRepository.ExpenseCategoryProvider.Insert(null, category));
			return category;
		}

		static ExpenseRecord NewRecord(long expenseCatId, decimal cost)
		{
			ExpenseRecord record = new ExpenseRecord();
			record.ExpenseCatId = expenseCatId;
			// A fixed time with whole seconds lets the Date read back by GetById compare equal to
			// the value that was sent.
			record.Date = new DateTime(2024, 5, 1, 10, 30, 0);
			record.Description = "bags";
			record.Cost = cost;
			Assert.True(DataRepository.ExpenseRecordProvider.Insert(null, record));
			return record;
		}

		#region Tables

		[Fact]
		public void UserType_InsertGetUpdateWithNewIdDelete()
		{
			var provider = DataRepository.TblUserTypeProvider;
			TblUserType type = NewUserType();
			// After the insert, the entity treats its key as persisted and reports no pending
			// changes.
			Assert.Equal(type.Id, type.OriginalId);
			Assert.Equal(EntityState.Unchanged, type.EntityState);

			TblUserType loaded = provider.GetById(type.Id);
			Assert.Equal(type.Name, loaded.Name);
			int oldId = loaded.Id;
			// The primary key changes here. Update must locate the row by OriginalId, the old key,
			// and then advance OriginalId. For example, with oldId 1500000 the row moves to
			// 1499999, and a lookup of 1500000 returns null.
			loaded.Id = oldId - 1;
			loaded.Name = "Renamed";
			Assert.True(provider.Update(null, loaded));
			Assert.Equal(oldId - 1, loaded.OriginalId);
			Assert.Null(provider.GetById(oldId));
			Assert.Equal("Renamed", provider.GetById(oldId - 1).Name);

			// The next update finds the row under its new Id.
			loaded.Name = "Again";
			Assert.True(provider.Update(null, loaded));
			Assert.Equal("Again", provider.GetById(oldId - 1).Name);

			Assert.True(provider.Delete(null, oldId - 1));
			Assert.Null(provider.GetById(oldId - 1));
			// A delete that matches no row returns false instead of throwing.
			Assert.False(provider.Delete(null, oldId - 1));
		}

		[Fact]
		public void ExpenseCategory_InsertGetUpdateDelete()
		{
			var provider = DataRepository.ExpenseCategoryProvider;
			ExpenseCategory category = NewCategory();
			Assert.True(category.Id > 0);
			Assert.Equal(category.Name, provider.GetById(category.Id).Name);

			category.Name = "Medicine";
			Assert.True(provider.Update(null, category));
			Assert.Equal("Medicine", provider.GetById(category.Id).Name);

			Assert.True(provider.Delete(null, category.Id));
			Assert.Null(provider.GetById(category.Id));
			Assert.False(provider.Delete(null, category.Id));
		}

		[Fact]
		public void ExpenseRecord_InsertGetUpdateDelete()
		{
			var provider = DataRepository.ExpenseRecordProvider;
			ExpenseCategory category = NewCategory(), other = NewCategory();
			ExpenseRecord record = NewRecord(category.Id, 12.50m);
			Assert.True(record.Id > 0);

			ExpenseRecord loaded = provider.GetById(record.Id);
			// Elements of object arrays compare with Equals, so types must match as well as
			// values: ExpenseCatId against a long Id, and Cost against a decimal.
			Assert.Equal(new object[] { category.Id, record.Date, "bags", 12.50m }, new object[] { loaded.ExpenseCatId, loaded.Date, loaded.Description, loaded.Cost });

			loaded.ExpenseCatId = other.Id;
			// The test expects a null Description to read back as null, not as an empty string.
			loaded.Description = null;
			loaded.Cost = 7m;
			Assert.True(provider.Update(null, loaded));
			loaded = provider.GetById(record.Id);
			Assert.Equal(new object[] { other.Id, null, 7m }, new object[] { loaded.ExpenseCatId, loaded.Description, loaded.Cost });

			Assert.True(provider.Delete(null, record.Id));
			Assert.Null(provider.GetById(record.Id));
		}

		[Fact]
		public void ExpenseRecord_GetByExpenseCatId()
		{
			ExpenseCategory category = NewCategory(), other = NewCategory();
			ExpenseRecord first = NewRecord(category.Id, 1m), second = NewRecord(category.Id, 2m);
			NewRecord(other.Id, 3m);

			int count;
			TList<ExpenseRecord> records = DataRepository.ExpenseRecordProvider.GetByExpenseCatId(null, category.Id, 0, int.MaxValue, out count);
			// No sort is given, and the test expects the rows in insert order. The record in the
			// other category must be left out, and count gives the total of matches.
			Assert.Equal(new[] { first.Id, second.Id }, records.Select(r => r.Id));
			Assert.Equal(2, count);
		}

		[Fact]
		public void ExpenseRecord_FoundByWhereText_Paged_AndByFilter()
		{
			var provider = DataRepository.ExpenseRecordProvider;
			ExpenseCategory category = NewCategory();
			ExpenseRecord cheap = NewRecord(category.Id, 1m), dear = NewRecord(category.Id, 9m);
			int count;

			// Stored "bags" matches 'BAGS', so the test expects a case-insensitive comparison. A
			// clause naming an unknown column must raise ArgumentException.
			TList<ExpenseRecord> found = provider.Find(null, "ExpenseCatId = " + category.Id + " AND Description = 'BAGS'", 0, int.MaxValue, out count);
			Assert.Equal(new[] { cheap.Id, dear.Id }, found.Select(r => r.Id));
			Assert.Throws<ArgumentException>(() => provider.Find(null, "Colour = 'red'", 0, 10, out count));

			// Page index 1 with page size 1, sorted by Cost DESC, orders the rows as dear (9) then
			// cheap (1). Page 0 holds dear and page 1 holds cheap. Count still reports the full
			// total of 2.
			TList<ExpenseRecord> page = provider.GetPaged(null, "ExpenseCatId = " + category.Id, "Cost DESC", 1, 1, out count);
			Assert.Equal(cheap.Id, page.Single().Id);
			Assert.Equal(2, count);

			SqlFilterParameterCollection filter = new SqlFilterParameterCollection();
			// A row must meet both conditions. Both records match the category, and Cost > 5
			// leaves only dear.
			filter.Add(ExpenseRecordColumn.ExpenseCatId, "=", category.Id);
			filter.Add(ExpenseRecordColumn.Cost, ">", 5m);
			Assert.Equal(dear.Id, provider.Find(null, filter, null, 0, 10, out count).Single().Id);
		}

		[Fact]
		public void DeepLoad_CategoryWithItsRecords()
		{
			ExpenseCategory category = NewCategory();
			ExpenseRecord record = NewRecord(category.Id, 4m);
			// A record in another category checks that DeepLoad attaches only this category's
			// children.
			NewRecord(NewCategory().Id, 5m);

			DataRepository.ExpenseCategoryProvider.DeepLoad(null, category, false, DeepLoadType.IncludeChildren);
			Assert.Equal(record.Id, category.ExpenseRecordCollection.Single().Id);
		}

		[Fact]
		public void ExpenseRecord_DeepSaveWithNewCategory_DeepLoadInItsTransaction()
		{
			// Every call in this test passes tm, so reads see rows not yet committed. The Rollback
			// at the end discards both the new category and the new record.
			TransactionManager tm = DataRepository.Provider.CreateTransaction();
			tm.BeginTransaction();
			ExpenseRecord record = new ExpenseRecord();
			record.Date = new DateTime(2024, 5, 2);
			record.Cost = 3m;
			// ExpenseCatId is never set. The reload only finds the category through the record if
			// DeepSave stores the new category and links its key into the record.
			record.ExpenseCatIdSource = new ExpenseCategory();
			record.ExpenseCatIdSource.Name = Unique("Litter ");
			DataRepository.ExpenseRecordProvider.DeepSave(tm, record, DeepSaveType.IncludeChildren);

			ExpenseRecord loaded = DataRepository.ExpenseRecordProvider.GetById(tm, record.Id);
			DataRepository.ExpenseRecordProvider.DeepLoad(tm, loaded, false, DeepLoadType.IncludeChildren);
			Assert.Equal(record.ExpenseCatIdSource.Name, loaded.ExpenseCatIdSource.Name);
			tm.Rollback();
		}

		[Fact]
		public void DeepLoad_UserTypeWithItsUsers()
		{
			TblUserType type = NewUserType();
			TblUsers user = NewUser(type.Id, "Reyes");
			// A user of a different type, which DeepLoad must not attach.
			NewUser(NewUserType().Id, "Cruz");

			DataRepository.TblUserTypeProvider.DeepLoad(null, type, false, DeepLoadType.IncludeChildren);
			Assert.Equal(user.Id, type.TblUsersCollection.Single().Id);
		}

		#endregion

		#region Views

		[Fact]
		public void VWExpenses_ListedFilteredPagedAndFound_WithCategoryName()
		{
			var provider = DataRepository.Provider.VWExpensesProvider;
			ExpenseCategory category = NewCategory();
			ExpenseRecord cheap = NewRecord(category.Id, 1m), dear = NewRecord(category.Id, 9m);
			string where = "ExpenseCatId = " + category.Id;
			int count = 0;

			// GetAll covers rows from every test, so the code picks by Id and requires only a
			// lower bound on count, which comes back through ref.
			Assert.Equal(category.Name, provider.GetAll(null, 0, int.MaxValue, ref count).Single(v => v.Id == dear.Id).ExpenseName);
			Assert.True(count >= 2);

			VList<VWExpenses> rows = provider.Get(null, where, "Cost DESC", 0, int.MaxValue, ref count);
			Assert.Equal(new[] { dear.Id, cheap.Id }, rows.Select(v => v.Id));
			Assert.All(rows, v => Assert.Equal(category.Name, v.ExpenseName));

			// Same paging arithmetic as the table case: page 1 of size 1 under Cost DESC holds the
			// cheaper row.
			Assert.Equal(cheap.Id, provider.GetPaged(null, where, "Cost DESC", 1, 1, ref count).Single().Id);
			Assert.Equal(2, count);

			SqlFilterParameterCollection filter = new SqlFilterParameterCollection();
			filter.Add(VWExpensesColumn.ExpenseName, "=", category.Name);
			filter.Add(VWExpensesColumn.Cost, "<", 5m);
			Assert.Equal(cheap.Id, provider.Find(null, filter, null, 0, 10, ref count).Single().Id);
			// Count reflects the filtered total, not the number of rows in the whole view.
			Assert.Equal(1, count);
		}

		[Fact]
		public void VWUserRecords_ListedFilteredPagedAndFound_WithUserAndTypeNames()
		{
			var provider = DataRepository.Provider.VWUserRecordsProvider;
			TblUserType type = NewUserType();
			TblUsers user = NewUser(type.Id, "Santos");
			TblUserRecord[] records = new TblUserRecord[2];
			for (int i = 0; i < 2; i++)
			{
				records[i] = new TblUserRecord();
				records[i].UserId = user.Id;
				// The dates are one day apart and Pieces are 10 and 11, which fixes the Date DESC
				// order and gives the filter a single match.
				records[i].Date = new DateTime(2024, 6, 1 + i);
				records[i].Pieces = 10 + i;
				Assert.True(DataRepository.TblUserRecordProvider.Insert(null, records[i]));
			}
			string where = "UserId = " + user.Id;
			int count = 0;

			VWUserRecords listed = provider.GetAll(null, 0, int.MaxValue, ref count).Single(v => v.Id == records[0].Id);
			// Pieces is written as 10L because the view column is long. A boxed int 10 is not
			// Equal to a boxed long 10.
			Assert.Equal(new object[] { user.FirstName, "Santos", type.Id, type.Name, 10L }, new object[] { listed.FirstName, listed.LastName, listed.UserTypeId, listed.UserTypeName, listed.Pieces });

			Assert.Equal(new[] { records[1].Id, records[0].Id }, provider.Get(null, where, "Date DESC", 0, int.MaxValue, ref count).Select(v => v.Id));
			Assert.Equal(records[0].Id, provider.GetPaged(null, where, "Date DESC", 1, 1, ref count).Single().Id);
			Assert.Equal(2, count);

			SqlFilterParameterCollection filter = new SqlFilterParameterCollection();
			filter.Add(VWUserRecordsColumn.UserTypeName, "=", type.Name);
			// 11L is the Pieces value of records[1] (10 + 1).
			filter.Add(VWUserRecordsColumn.Pieces, "=", 11L);
			Assert.Equal(records[1].Id, provider.Find(null, filter, null, 0, 10, ref count).Single().Id);
		}

		[Fact]
		public void VwUsers_ListedFilteredPagedAndFound_WithTypeName()
		{
			var provider = DataRepository.Provider.VwUsersProvider;
			TblUserType type = NewUserType();
			TblUsers ana = NewUser(type.Id, "Abad"), ben = NewUser(type.Id, "Bautista");
			string where = "UserType = " + type.Id;
			int count = 0;

			Assert.Equal(type.Name, provider.GetAll(null, 0, int.MaxValue, ref count).Single(v => v.Id == ana.Id).Name);

			VList<VwUsers> rows = provider.Get(null, where, "LastName DESC", 0, int.MaxValue, ref count);
			// Under LastName DESC, Bautista sorts before Abad.
			Assert.Equal(new[] { ben.Id, ana.Id }, rows.Select(v => v.Id));
			Assert.All(rows, v => Assert.Equal(type.Name, v.Name));

			Assert.Equal(ana.Id, provider.GetPaged(null, where, "LastName DESC", 1, 1, ref count).Single().Id);
			Assert.Equal(2, count);

			SqlFilterParameterCollection filter = new SqlFilterParameterCollection();
			filter.Add(VwUsersColumn.Name, "=", type.Name);
			filter.Add(VwUsersColumn.LastName, "=", "Bautista");
			// Unlike the other Find calls, this one passes an explicit sort column instead of
			// null.
			Assert.Equal(ben.Id, provider.Find(null, filter, "Id", 0, 10, ref count).Single().Id);
		}

		#endregion
	}
}
