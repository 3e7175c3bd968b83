/*
 * Tests the entity classes in memory, with no database. They cover change tracking and property
 * events, validation rules, IEditableObject editing, copies, the generated comparer, key objects,
 * TList and VList, and EntityManager tracking with a custom IEntityFactory. The User helper sets
 * an id and calls AcceptChanges, so the entity starts Unchanged as if read from the store.
 * Removing such an entity from a TList therefore moves it to DeletedItems.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using PoultryFarmManager.Entities;
using Xunit;

namespace PoultryFarmManager.Tests
{
	public class EntitiesTests
	{
		private static TblUsers User(long id, string firstName)
		{
			TblUsers user = TblUsersBase.CreateTblUsers(firstName, null, "Last", null, null, null, 1);
			// AcceptChanges comes after the id is set, so the id is not itself recorded as an
			// edit.
			user.Id = id;
			user.AcceptChanges();
			return user;
		}

		[Fact]
		public void ChangeTracking_NewIsAdded_EditMovesUnchangedToChanged_AcceptChangesClears()
		{
			TblUsers user = new TblUsers();
			List<string> changed = new List<string>();
			user.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

			// The first set on a new entity leaves it Added and raises one PropertyChanged, named
			// after the property.
			user.FirstName = "Ann";
			Assert.Equal(EntityState.Added, user.EntityState);
			Assert.True(user.IsDirty);
			Assert.Equal(new[] { "FirstName" }, changed);

			user.AcceptChanges();
			Assert.Equal(EntityState.Unchanged, user.EntityState);
			Assert.False(user.IsDirty);
			// Assigning the value it already holds records no change: the state stays Unchanged.
			user.FirstName = "Ann";
			Assert.Equal(EntityState.Unchanged, user.EntityState);

			// With events suppressed, the state still moves to Changed, but no second
			// PropertyChanged is raised, so the list still holds one name.
			user.SuppressEntityEvents = true;
			user.FirstName = "Bea";
			Assert.Equal(EntityState.Changed, user.EntityState);
			Assert.Single(changed);
		}

		[Fact]
		public void Validation_NullRequiredName_And_TooLongName_AreBrokenRulesNamedInError()
		{
			TblUsers user = User(1, "Ann");
			Assert.True(user.IsValid);
			// A valid entity reports an empty Error string, not null.
			Assert.Equal(string.Empty, user.Error);

			user.FirstName = null;
			// 201 characters is over the Address limit; MiddleName may be null, so only two rules
			// break.
			user.Address = new string('x', 201);
			user.MiddleName = null;
			Assert.False(user.IsValid);
			// Error joins the broken rules with new lines, FirstName's first and Address's second.
			string[] errors = user.Error.Split(Environment.NewLine);
			Assert.Equal(2, errors.Length);
			Assert.Contains("FirstName", errors[0]);
			Assert.Contains("Address", errors[1]);

			TblUserType type = new TblUserType();
			type.Name = new string('x', 16);
			Assert.False(type.IsValid);
			// An empty name passes, so the type's name rule rejects null but not empty; 16
			// characters is over its limit.
			type.Name = string.Empty;
			Assert.True(type.IsValid);
		}

		[Fact]
		public void EditableObject_CancelEdit_RestoresValues_EndEdit_Keeps()
		{
			TblUsers user = User(1, "Ann");
			IEditableObject edit = user;

			edit.BeginEdit();
			user.FirstName = "Bea";
			// The nested BeginEdit takes no new snapshot. CancelEdit therefore goes back to the
			// state before the first BeginEdit, undoing both the FirstName and the LastName edits.
			edit.BeginEdit();
			user.LastName = "Other";
			edit.CancelEdit();
			Assert.Equal("Ann", user.FirstName);
			Assert.Equal("Last", user.LastName);

			edit.BeginEdit();
			user.FirstName = "Cid";
			// EndEdit drops the snapshot, so the CancelEdit after it restores nothing and the
			// entity stays Changed.
			edit.EndEdit();
			edit.CancelEdit();
			Assert.Equal("Cid", user.FirstName);
			Assert.Equal(EntityState.Changed, user.EntityState);

			ExpenseCategory category = new ExpenseCategory();
			category.ExpenseRecordCollection.Add(new ExpenseRecord());
			IEditableObject categoryEdit = category;
			categoryEdit.BeginEdit();
			category.Name = "Feed";
			// Cancelling an edit of the category leaves its child collection as it was.
			categoryEdit.CancelEdit();
			Assert.Single(category.ExpenseRecordCollection);
		}

		[Fact]
		public void CopyCloneAndDeepCopy_GiveIndependentObjects_DeepCopyWithChildren()
		{
			TblUsers user = User(7, "Ann");
			TblUserRecord record = new TblUserRecord();
			record.Description = "first";
			user.TblUserRecordCollection.Add(record);
			user.FirstName = "Bea";

			// Copy gives equal property values in the Unchanged state, with no children.
			TblUsers copy = user.Copy();
			Assert.True(TblUsersBase.Equals(user, copy));
			Assert.Equal(EntityState.Unchanged, copy.EntityState);
			Assert.Empty(copy.TblUserRecordCollection);
			Assert.IsType<TblUsers>(((ICloneable)user).Clone());

			// DeepCopy keeps the Changed state and the id 7, and copies the children.
			TblUsers deep = user.DeepCopy();
			Assert.NotSame(user, deep);
			Assert.True(TblUsersBase.Equals(user, deep));
			Assert.Equal(EntityState.Changed, deep.EntityState);
			Assert.Equal(7, deep.EntityId.Id);
			// The copy's key object belongs to the copy: changing deep.Id leaves the original at
			// 7, and EntityId.Entity points back to deep.
			deep.Id = 8;
			Assert.Equal(7, user.Id);
			Assert.Same(deep, deep.EntityId.Entity);

			// Each child is a new object whose ParentCollection is the copy's collection.
			TblUserRecord deepRecord = Assert.Single(deep.TblUserRecordCollection);
			Assert.NotSame(record, deepRecord);
			Assert.Equal("first", deepRecord.Description);
			Assert.Same(deep.TblUserRecordCollection, deepRecord.ParentCollection);

			// The copy's rules check the copy, not the original.
			deep.FirstName = null;
			Assert.False(deep.IsValid);
			Assert.True(user.IsValid);
		}

		[Fact]
		public void Comparer_SortsTListByColumn_DefaultIsId_StringsCaseSensitive_NullsFirst()
		{
			// Ids 3, 1, 2 hold names Cid, Bea, Ann.
			TList<TblUsers> list = new TList<TblUsers> { User(3, "Cid"), User(1, "Bea"), User(2, "Ann") };
			List<TblUsers> sorted = new List<TblUsers>(list);

			// By FirstName the order is Ann (2), Bea (1), Cid (3).
			sorted.Sort(new TblUsersComparer(TblUsersColumn.FirstName));
			Assert.Equal(new long[] { 2, 1, 3 }, sorted.ConvertAll(u => u.Id));
			// Without a column the comparer sorts by Id.
			sorted.Sort(new TblUsersComparer());
			Assert.Equal(new long[] { 1, 2, 3 }, sorted.ConvertAll(u => u.Id));

			TblUsersComparer byFirst = new TblUsersComparer(TblUsersColumn.FirstName);
			// "ann" and "Ann" are not equal, so string comparison is case-sensitive.
			Assert.NotEqual(0, byFirst.Compare(User(1, "ann"), User(2, "Ann")));
			TblUsers withMiddle = User(4, "Dan");
			withMiddle.MiddleName = "M";
			// list[0] has a null MiddleName, which sorts before "M".
			Assert.True(new TblUsersComparer(TblUsersColumn.MiddleName).Compare(list[0], withMiddle) < 0);
		}

		[Fact]
		public void Keys_LoadConvertsValues_ToDictionaryRoundTrips_EqualsByTypeAndValue()
		{
			TblUsersKey key = new TblUsersKey();
			// Load reads the "Id" entry and converts it to long, whether it is an int 42 or the
			// string "7"; with no entry the key goes back to 0.
			key.Load(new Hashtable { { "Id", 42 } });
			Assert.Equal(42L, key.Id);
			key.Load(new Hashtable { { "Id", "7" } });
			Assert.Equal(7L, key.Id);
			key.Load(new Hashtable());
			Assert.Equal(0L, key.Id);

			TblUsersKey other = new TblUsersKey();
			// ToDictionary and Load round-trip the value. Equals compares both the key type and
			// the value, so a TblUserRecordKey of 9 differs from a TblUsersKey of 9.
			other.Load(new TblUsersKey(9).ToDictionary());
			Assert.Equal(new TblUsersKey(9), other);
			Assert.NotEqual(new TblUsersKey(8), other);
			Assert.False(new TblUserRecordKey(9).Equals(other));

			TblUsers user = User(5, "Ann");
			// Setting the id through EntityId writes through to the entity's own Id.
			user.EntityId.Id = 6;
			Assert.Equal(6, user.Id);
		}

		[Fact]
		public void TList_RemoveOfStoredItemGoesToDeletedItems_AddedDoesNot_CopyCarriesThem()
		{
			TList<TblUsers> list = new TList<TblUsers>();
			TblUsers stored = User(1, "Ann");
			TblUsers added = new TblUsers();
			// Adding an entity to a TList makes that list its ParentCollection.
			list.Add(stored);
			list.Add(added);
			Assert.Same(list, stored.ParentCollection);

			List<ListChangedEventArgs> notices = new List<ListChangedEventArgs>();
			list.ListChanged += (s, e) => notices.Add(e);
			// Editing an item raises ListChanged as ItemChanged, with NewIndex 1 for the second
			// item.
			added.FirstName = "Bea";
			ListChangedEventArgs notice = Assert.Single(notices);
			Assert.Equal(ListChangedType.ItemChanged, notice.ListChangedType);
			Assert.Equal(1, notice.NewIndex);

			added.FirstName = null;
			// The list is valid only while all its items are; removing the invalid item makes it
			// valid again.
			Assert.False(list.IsValid);
			// Removing an Added item just drops it. Removing a stored item marks it Deleted,
			// clears its ParentCollection and keeps it in DeletedItems.
			list.Remove(added);
			list.Remove(stored);
			Assert.True(list.IsValid);
			Assert.Empty(list);
			Assert.Same(stored, Assert.Single(list.DeletedItems));
			Assert.Equal(EntityState.Deleted, stored.EntityState);
			Assert.Null(stored.ParentCollection);

			// Through a list of the base class and back, as the component layer does.
			list.Add(User(2, "Cid"));
			// Copying through a base-class list keeps both the items and DeletedItems, and each
			// kept item's ParentCollection becomes the new list.
			TList<TblUsers> copy = new TList<TblUsers>(new TList<TblUsersBase>(list));
			Assert.Equal(2, Assert.Single(copy).Id);
			Assert.Same(stored, Assert.Single(copy.DeletedItems));
			Assert.Same(copy, copy[0].ParentCollection);

			VList<VwUsers> views = new VList<VwUsers> { new VwUsers() };
			// A VList built from another VList takes its items.
			Assert.Single(new VList<VwUsers>(views));
		}

		/// <summary>
		/// A subclass that only the test factory creates, so the test can tell which factory built
		/// an entity.
		/// </summary>
		private class SpecialUser : TblUsers { }

		private class Factory : IEntityFactory
		{
			public IEntity CreateEntity(string typeString, Type defaultType)
			{
				// Only the "TblUsers" type string gets the subclass; any other type string gets an
				// instance of the default type.
				return typeString == "TblUsers" ? new SpecialUser() : (IEntity)Activator.CreateInstance(defaultType);
			}

			public object CreateViewEntity(string typeString, Type defaultType)
			{
				// Gives a VwUsers whatever is asked for.
				return new VwUsers();
			}

			public Assembly CurrentEntityAssembly { get; set; }
		}

		[Fact]
		public void EntityManager_LocatesTracksAndStopsTracking()
		{
			// The tracking key is the type name followed by the key value: "TblUsers" and 314.
			string key = EntityLocator.ConstructKeyFromPkItems(typeof(TblUsers), 314L);
			Assert.Equal("TblUsers314", key);

			// With tracking on, the entity is built by the given factory, starts Added and is
			// stored under the key.
			TblUsers user = EntityManager.LocateOrCreate<TblUsers>(key, "TblUsers", typeof(Factory), true);
			Assert.IsType<SpecialUser>(user);
			Assert.Equal(EntityState.Added, user.EntityState);
			Assert.True(user.IsEntityTracked);
			Assert.Equal(key, user.EntityTrackingKey);
			// A later LocateOrCreate returns the same tracked instance even with no factory type.
			// With the flag false, LocateEntity finds nothing and LocateOrCreate builds a new
			// object.
			Assert.Same(user, EntityManager.LocateOrCreate<TblUsers>(key, "TblUsers", null, true));
			Assert.Same(user, EntityManager.LocateEntity<TblUsers>(key, true));
			Assert.Null(EntityManager.LocateEntity<TblUsers>(key, false));
			Assert.NotSame(user, EntityManager.LocateOrCreate<TblUsers>(key, "TblUsers", null, false));

			// A tracked entity that is edited after it was stored leaves tracking.
			user.Id = 314;
			// After AcceptChanges the entity counts as stored, so the edit that follows drops it
			// from tracking.
			user.AcceptChanges();
			user.FirstName = "Edited";
			Assert.False(user.IsEntityTracked);
			Assert.Null(EntityManager.LocateEntity<TblUsers>(key, true));
			// A deep copy of an untracked entity is not tracked either.
			Assert.False(user.DeepCopy().IsEntityTracked);

			// A new instance is tracked under the freed key; StopTracking releases it again.
			TblUsers again = EntityManager.LocateOrCreate<TblUsers>(key, "TblUsers", null, true);
			Assert.NotSame(user, again);
			EntityManager.StopTracking(key);
			Assert.False(again.IsEntityTracked);
			Assert.Null(EntityManager.LocateEntity<TblUsers>(key, true));

			// View entities can also come from the factory, which here always gives a VwUsers.
			Assert.IsType<VwUsers>(EntityManager.CreateViewEntity<VwUsers>("VwUsers", typeof(Factory)));
		}
	}
}
