/*
 * Drives the SqlClient provider against a live database. It covers user and record CRUD, Find on
 * where strings and filter collections with paging, GetPaged, BulkInsert, transactions, Save,
 * DeepSave and DeepLoad, Initialize checks, and raw commands. The helpers build unsaved entities,
 * except NewType, which inserts at once with a random id because type ids are supplied by the
 * caller. User and record ids are filled in by Insert. Most calls pass null for the
 * TransactionManager; the transaction tests pass an open one and check what Rollback leaves.
 */
using System;
using System.Collections.Specialized;
using System.Configuration.Provider;
using System.Data;
using System.Data.Common;
using PoultryFarmManager.Data;
using PoultryFarmManager.Data.Bases;
using PoultryFarmManager.Data.SqlClient;
using PoultryFarmManager.Entities;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Xunit;

namespace PoultryFarmManager.Tests
{
	/// <summary>
	/// The users and user records of the SqlClient provider, and the provider itself, through
	/// DataRepository as configured in App.config (useStoredProcedure false). Each test makes its
	/// own rows, told apart by a last name of its own.
	/// </summary>
	public class SqlClientTests
	{
		/// <summary>
		/// One shared generator supplies tags, type ids and mobile numbers.
		/// </summary>
		static readonly Random random = new Random();

		static string Tag()
		{
			// The nine-digit number makes each tag a last name of its own.
			return "Tag" + random.Next(100000000, 999999999);
		}

		static TblUserType NewType()
		{
			TblUserType type = new TblUserType();
			// Random ids from 1000000 up to just under int.MaxValue.
			type.Id = random.Next(1000000, int.MaxValue);
			type.Name = "Buyer";
			Assert.True(DataRepository.TblUserTypeProvider.Insert(null, type));
			return type;
		}

		static TblUsers NewUser(string firstName, string lastName, int userType)
		{
			TblUsers user = new TblUsers();
			user.FirstName = firstName;
			user.LastName = lastName;
			// Seven random digits make each mobile number distinct enough for a Find on it to pick
			// out a single user.
			user.MobileNumber = "0917" + random.Next(1000000, 9999999);
			user.UserType = userType;
			return user;
		}

		static TblUserRecord NewRecord(long userId, decimal paid)
		{
			TblUserRecord record = new TblUserRecord();
			record.UserId = userId;
			record.Date = new DateTime(2024, 3, 5, 8, 15, 0);
			record.TotalWeight = 120.5m;
			record.Pieces = 60;
			record.Price = 95.25m;
			// TotalPrice is 120.5 × 95.25 = 11477.625 rounded up. The balance is the previous 100
			// plus that total less paid, so paying 500 leaves 11077.63.
			record.TotalPrice = 11477.63m;
			record.PreviousBalance = 100m;
			record.Paid = paid;
			record.TotalBalance = 11577.63m - paid;
			record.Description = "Morning sale";
			return record;
		}

		[Fact]
		public void UserAndRecordAreInsertedReadUpdatedAndDeleted()
		{
			TblUsersProviderBase users = DataRepository.TblUsersProvider;
			TblUserRecordProviderBase records = DataRepository.TblUserRecordProvider;
			TblUserType type = NewType();
			TblUsers user = NewUser("Ann", Tag(), type.Id);
			// Insert fills Id from the store, so a positive id shows the row was written.
			Assert.True(users.Insert(null, user));
			Assert.True(user.Id > 0);
			TblUserRecord record = NewRecord(user.Id, 500m);
			Assert.True(records.Insert(null, record));
			Assert.True(record.Id > 0);

			TblUsers read = users.GetById(user.Id);
			Assert.Equal(user.LastName, read.LastName);
			Assert.Equal(user.MobileNumber, read.MobileNumber);
			// MiddleName was never set, so it reads back as null.
			Assert.Null(read.MiddleName);
			TblUserRecord readRecord = records.GetById(record.Id);
			// The time of day round-trips along with the date.
			Assert.Equal(record.Date, readRecord.Date);
			Assert.Equal(11077.63m, readRecord.TotalBalance);

			read.MiddleName = "Marie";
			Assert.True(users.Update(null, read));
			readRecord.Paid = 600m;
			Assert.True(records.Update(null, readRecord));
			Assert.Equal("Marie", users.GetById(user.Id).MiddleName);
			Assert.Equal(600m, records.GetById(record.Id).Paid);

			Assert.Single(users.GetByUserType(type.Id));
			Assert.Equal(record.Id, Assert.Single(records.GetByUserId(user.Id)).Id);

			Assert.True(records.Delete(null, record.Id));
			Assert.True(users.Delete(null, user.Id));
			// Deleting a row that is already gone returns false instead of throwing.
			Assert.False(users.Delete(null, user.Id));
			Assert.Null(users.GetById(user.Id));
			Assert.Null(records.GetById(record.Id));
		}

		[Fact]
		public void FindByWhereStringMatchesAndOrAndAnyCaseAndRefusesUnknownColumns()
		{
			TblUsersProviderBase users = DataRepository.TblUsersProvider;
			int userType = NewType().Id;
			string tag = Tag();
			TblUsers ann = NewUser("Ann", tag, userType);
			TblUsers ben = NewUser("Ben", tag, userType);
			users.Insert(null, ann);
			users.Insert(null, ben);
			int count;

			// Values match whatever their case: 'ANN' and the upper-cased tag both find Ann.
			TList<TblUsers> found = users.Find(null, "FirstName = 'ANN' AND LastName = '" + tag.ToUpper() + "'", 0, int.MaxValue, out count);
			Assert.Equal(ann.Id, Assert.Single(found).Id);
			Assert.Equal(1, count);

			found = users.Find(null, "Id = " + ann.Id + " OR MobileNumber = '" + ben.MobileNumber + "'", 0, int.MaxValue, out count);
			// Ann is expected first, being the earlier insert.
			Assert.Equal(new[] { ann.Id, ben.Id }, new[] { found[0].Id, found[1].Id });

			// Find's start is a row offset: start 1 with size 5 skips Ann. The count still reports
			// both matches.
			found = users.Find(null, "UserType = " + userType, 1, 5, out count);
			Assert.Equal(ben.Id, Assert.Single(found).Id);
			Assert.Equal(2, count);

			// A column the table doesn't have is refused with ArgumentException.
			Assert.Throws<ArgumentException>(() => users.Find(null, "Nickname = 'Annie'", 0, 10, out count));
			DataRepository.TblUserRecordProvider.Insert(null, NewRecord(ann.Id, 7m));
			// Date compares including its time, and Description matches regardless of case.
			TList<TblUserRecord> records = DataRepository.TblUserRecordProvider.Find(null, "UserId = " + ann.Id + " AND Date = '2024-03-05 08:15:00' AND Description = 'MORNING SALE'", 0, 10, out count);
			Assert.Equal(7m, Assert.Single(records).Paid);
		}

		[Fact]
		public void FindByFilterCollectionAndGetPagedApplyWhereOrderAndWindow()
		{
			TblUsersProviderBase users = DataRepository.TblUsersProvider;
			int userType = NewType().Id;
			string tag = Tag();
			foreach (string name in new[] { "Cid", "Abe", "Bea" })
				users.Insert(null, NewUser(name, tag, userType));
			int count;

			SqlFilterParameterCollection filter = new SqlFilterParameterCollection();
			// The lower-cased tag still matches the last name, and <> 'abe' also excludes Abe
			// whatever the case. Cid and Bea remain; FirstName DESC puts Cid first and start 1
			// skips it, so Bea is returned with a count of 2.
			filter.Add(TblUsersColumn.LastName, "=", tag.ToLower());
			filter.Add(TblUsersColumn.FirstName, "<>", "abe");
			TList<TblUsers> found = users.Find(null, filter, "FirstName DESC", 1, 5, out count);
			Assert.Equal("Bea", Assert.Single(found).FirstName);
			Assert.Equal(2, count);

			// GetPaged's start is a page index: page 0 of size 2 is Abe and Bea, and page 1 holds
			// only Cid. An offset of 1 would have returned two rows.
			TList<TblUsers> page = users.GetPaged(null, "LastName = '" + tag.ToUpper() + "'", "FirstName", 0, 2, out count);
			Assert.Equal(new[] { "Abe", "Bea" }, new[] { page[0].FirstName, page[1].FirstName });
			Assert.Equal(3, count);
			page = users.GetPaged(null, "LastName = '" + tag + "'", "FirstName", 1, 2, out count);
			Assert.Equal("Cid", Assert.Single(page).FirstName);
		}

		[Fact]
		public void BulkInsertWritesRowsInTheTransactionOrOnItsOwnConnection()
		{
			int userType = NewType().Id;
			string tag = Tag();
			TList<TblUsers> list = new TList<TblUsers>();
			list.Add(NewUser("Dan", tag, userType));
			list.Add(NewUser("Eve", tag, userType));
			TransactionManager tm = DataRepository.Provider.CreateTransaction();
			tm.BeginTransaction();
			// BulkInsert marks the entities Unchanged; the rows are read back only after Commit.
			DataRepository.TblUsersProvider.BulkInsert(tm, list);
			Assert.Equal(EntityState.Unchanged, list[0].EntityState);
			tm.Commit();
			TList<TblUsers> saved = DataRepository.TblUsersProvider.GetByUserType(userType);
			Assert.Equal(2, saved.Count);
			Assert.NotEqual(saved[0].Id, saved[1].Id);

			TList<TblUserRecord> records = new TList<TblUserRecord>();
			records.Add(NewRecord(saved[0].Id, 1m));
			records.Add(NewRecord(saved[0].Id, 2m));
			// With no transaction, the rows are written and visible at once.
			DataRepository.TblUserRecordProvider.BulkInsert(null, records);
			Assert.Equal(2, DataRepository.TblUserRecordProvider.GetByUserId(saved[0].Id).Count);
		}

		[Fact]
		public void RolledBackTransactionLeavesNothing()
		{
			int userType = NewType().Id;
			TransactionManager tm = DataRepository.Provider.CreateTransaction();
			tm.BeginTransaction();
			TblUsers user = NewUser("Fay", Tag(), userType);
			DataRepository.TblUsersProvider.Insert(tm, user);
			TblUserRecord record = NewRecord(user.Id, 5m);
			DataRepository.TblUserRecordProvider.Insert(tm, record);
			// A read through the same transaction sees the uncommitted record.
			Assert.NotNull(DataRepository.TblUserRecordProvider.GetById(tm, record.Id));
			tm.Rollback();
			// After Rollback neither the user nor its record exists.
			Assert.Null(DataRepository.TblUsersProvider.GetById(user.Id));
			Assert.Null(DataRepository.TblUserRecordProvider.GetById(record.Id));
		}

		[Fact]
		public void SaveAndDeepSaveStoreAUserWithItsRecordsAndDeepLoadReadsThemWithItsType()
		{
			TblUserType type = NewType();
			TblUsers user = NewUser("Gus", Tag(), type.Id);
			// Save inserts the new user, then updates it after the edit.
			DataRepository.TblUsersProvider.Save(null, user);
			user.Address = "Purok 3";
			DataRepository.TblUsersProvider.Save(null, user);
			Assert.Equal("Purok 3", DataRepository.TblUsersProvider.GetById(user.Id).Address);

			user.UserTypeSource = type;
			user.TblUserRecordCollection.Add(NewRecord(0, 10m));
			user.TblUserRecordCollection.Add(NewRecord(0, 20m));
			// Both records start with user id 0; DeepSave writes them after the user and gives
			// them its id, as the check on UserId below shows.
			DataRepository.TblUsersProvider.DeepSave(null, user, DeepSaveType.IncludeChildren);

			TblUsers loaded = DataRepository.TblUsersProvider.GetById(user.Id);
			// DeepLoad with IncludeChildren fills both the type and the records.
			DataRepository.TblUsersProvider.DeepLoad(null, loaded, false, DeepLoadType.IncludeChildren);
			Assert.Equal(type.Name, loaded.UserTypeSource.Name);
			Assert.Equal(2, loaded.TblUserRecordCollection.Count);
			Assert.All(loaded.TblUserRecordCollection, r => Assert.Equal(user.Id, r.UserId));

			TransactionManager tm = DataRepository.Provider.CreateTransaction();
			tm.BeginTransaction();
			TblUsers grower = NewUser("Hal", Tag(), 0);
			// The grower has user type 0 and a new, unsaved type as its source. DeepSave inserts
			// that type first and copies its id into UserType.
			grower.UserTypeSource = new TblUserType();
			grower.UserTypeSource.Id = random.Next(1000000, int.MaxValue);
			grower.UserTypeSource.Name = "Grower";
			grower.TblUserRecordCollection.Add(NewRecord(0, 30m));
			DataRepository.TblUsersProvider.DeepSave(tm, grower, DeepSaveType.IncludeChildren);
			Assert.Equal(grower.UserTypeSource.Id, DataRepository.TblUsersProvider.GetById(tm, grower.Id).UserType);
			TblUserRecord record = DataRepository.TblUserRecordProvider.GetById(tm, grower.TblUserRecordCollection[0].Id);
			// DeepLoad of a record fills its user, read within the same transaction.
			DataRepository.TblUserRecordProvider.DeepLoad(tm, record, false, DeepLoadType.IncludeChildren);
			Assert.Equal("Hal", record.UserIdSource.FirstName);
			// The rollback removes the grower, its new type and its record.
			tm.Rollback();
		}

		[Fact]
		public void InitializeRefusesMissingUseStoredProcedureAndUnknownConnectionStringName()
		{
			NameValueCollection config = new NameValueCollection();
			config.Add("connectionStringName", "PoultryFarmManager");
			config.Add("providerInvariantName", "System.Data.SqlClient");
			// Initialize refuses a config with no useStoredProcedure entry.
			Assert.Throws<ProviderException>(() => new SqlNetTiersProvider().Initialize("Sql", config));

			config = new NameValueCollection();
			config.Add("useStoredProcedure", "false");
			config.Add("connectionStringName", "NoSuchName");
			config.Add("providerInvariantName", "System.Data.SqlClient");
			// A connection string name that isn't configured fails with this exact message.
			Assert.Equal("Missing connection string", Assert.Throws<ProviderException>(() => new SqlNetTiersProvider().Initialize("Sql", config)).Message);
		}

		[Fact]
		public void ProviderRunsTextAndStoredProcedures()
		{
			NetTiersProvider provider = DataRepository.Provider;
			int userType = NewType().Id;
			TblUsers user = NewUser("Hal", Tag(), userType);
			DataRepository.TblUsersProvider.Insert(null, user);
			// Two database functions are made with plain text commands: one returns a type's users
			// ordered by Id, the other sets a user's first name.
			provider.ExecuteNonQuery(CommandType.Text, "CREATE OR REPLACE FUNCTION dbo.UsersOfType(p_type int) RETURNS SETOF dbo.TblUsers"
				+ " LANGUAGE sql AS 'SELECT * FROM dbo.TblUsers WHERE UserType = p_type ORDER BY Id'");
			provider.ExecuteNonQuery(CommandType.Text, "CREATE OR REPLACE FUNCTION dbo.RenameUser(p_id bigint, p_name text) RETURNS void"
				+ " LANGUAGE sql AS 'UPDATE dbo.TblUsers SET FirstName = p_name WHERE Id = p_id'");

			// ExecuteNonQuery returns the affected row count, 1 because the type has one user.
			Assert.Equal(1, provider.ExecuteNonQuery(CommandType.Text, "UPDATE dbo.TblUsers SET Address = 'Here' WHERE UserType = " + userType));
			Assert.Equal("Here", provider.ExecuteScalar(CommandType.Text, "SELECT Address FROM dbo.TblUsers WHERE Id = " + user.Id));
			// ExecuteScalar gives null when no row matches.
			Assert.Null(provider.ExecuteScalar(CommandType.Text, "SELECT Address FROM dbo.TblUsers WHERE Id = -1"));
			Assert.Equal(user.Id, provider.ExecuteDataSet(CommandType.Text, "SELECT Id FROM dbo.TblUsers WHERE Id = " + user.Id).Tables[0].Rows[0][0]);

			// The stored-procedure overloads take the parameter values directly, as strings or as
			// typed values.
			provider.ExecuteNonQuery("dbo.RenameUser", user.Id.ToString(), "Ivy");
			// ExecuteScalar returns the first column of the first row, the user's Id.
			Assert.Equal(user.Id, provider.ExecuteScalar("dbo.UsersOfType", userType.ToString()));
			Assert.Equal(user.Id, provider.ExecuteDataSet("dbo.UsersOfType", userType).Tables[0].Rows[0]["id"]);
			using (IDataReader reader = provider.ExecuteReader("dbo.UsersOfType", userType))
			{
				Assert.True(reader.Read());
				Assert.Equal("Ivy", reader["FirstName"]);
			}
			// Asking a function with no result for a scalar throws InvalidOperationException.
			Assert.Throws<InvalidOperationException>(() => provider.ExecuteScalar("dbo.RenameUser", user.Id));

			TransactionManager tm = provider.CreateTransaction();
			tm.BeginTransaction();
			// The command is built on the transaction's connection string; one parameter name has
			// the @ prefix and one does not, and both are accepted.
			SqlDatabase database = new SqlDatabase(tm.Database.ConnectionString);
			DbCommand command = database.GetStoredProcCommand("dbo.RenameUser");
			database.AddInParameter(command, "@p_id", DbType.Int64, user.Id);
			database.AddInParameter(command, "p_name", DbType.String, "Jo");
			provider.ExecuteNonQuery(tm, command);
			// A reader on the same transaction sees the new name before Rollback.
			using (IDataReader reader = provider.ExecuteReader(tm, CommandType.Text, "SELECT FirstName FROM dbo.TblUsers WHERE Id = " + user.Id))
			{
				reader.Read();
				Assert.Equal("Jo", reader.GetString(0));
			}
			tm.Rollback();
			// The rollback brings back the name set outside the transaction.
			Assert.Equal("Ivy", provider.ExecuteScalar(CommandType.Text, "SELECT FirstName FROM dbo.TblUsers WHERE Id = " + user.Id));
		}
	}
}
