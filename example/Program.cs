/*
 * Records sales and feed expenses through the component layer's static factories and each entity's
 * own Insert, Update and Delete, and then prints what the queries and views return. The order
 * matters: the user type is inserted before the user that takes buyer.Id, and the user and the
 * expense category are inserted before the records that read their Id. All the changes are made
 * before any query runs, so every printout shows the data after the update and the deletes, as far
 * as those calls read the store. Print takes each query's rows along with a lambda that formats
 * one row.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using PoultryFarmManager.ComponentLayer;
using PoultryFarmManager.Data;

namespace PoultryFarmManager.Example
{
	/// <summary>
	/// Records a buyer's sales and the farm's feed expenses through the component layer, then
	/// reads them back. The provider and its connection come from PoultryFarmManager.Example.dll.config.
	/// </summary>
	internal static class Program
	{
		private static void Main()
		{
			// Decimals and dates joined into strings then print the same on any machine, for
			// example 250.5 rather than 250,5.
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;

			// A user type's key is chosen by the caller: the next free one.
			int typeId = 1;
			// The key is one more than the highest stored key, or 1 when there are none: with keys
			// 1 and 3 stored, typeId becomes 4, and a gap such as 2 is never reused.
			foreach (TblUserType existing in TblUserType.GetAll())
				typeId = Math.Max(typeId, existing.Id + 1);
			TblUserType buyer = TblUserType.CreateTblUserType(typeId, "Buyer");
			buyer.Insert();

			TblUsers user = TblUsers.CreateTblUsers("Amina", null, "Yusuf", null, "0300-1234567", "Farm road 4", buyer.Id);
			user.Insert();

			// The amounts agree with each other: 250.5 × 410 = 102705, and 102705 − 100000 = 2705,
			// the figure the second sale starts from, so 2705 + 74700 − 70000 = 7405.
			TblUserRecord firstSale = TblUserRecord.CreateTblUserRecord(user.Id, new DateTime(2024, 3, 1), 250.5m, 120, 410m, 102705m, 0m, 100000m, 2705m, "First sale");
			TblUserRecord secondSale = TblUserRecord.CreateTblUserRecord(user.Id, new DateTime(2024, 3, 8), 180m, 90, 415m, 74700m, 2705m, 70000m, 7405m, "Second sale");
			firstSale.Insert();
			secondSale.Insert();

			ExpenseCategory feed = ExpenseCategory.CreateExpenseCategory("Feed");
			feed.Insert();
			ExpenseRecord starter = ExpenseRecord.CreateExpenseRecord(feed.Id, new DateTime(2024, 3, 2), "Starter feed, 20 bags", 56000m);
			ExpenseRecord grower = ExpenseRecord.CreateExpenseRecord(feed.Id, new DateTime(2024, 3, 9), "Grower feed, 15 bags", 43500m);
			starter.Insert();
			grower.Insert();

			// The buyer settles the first sale; the second sale and the grower feed are cancelled.
			firstSale.Paid = 102705m;
			// Both Paid and TotalBalance are set by hand before the single Update.
			firstSale.TotalBalance = 0m;
			firstSale.Update();
			secondSale.Delete();
			starter.Cost = 54000m;
			starter.Update();
			grower.Delete();

			Print("TblUsers.GetAll", TblUsers.GetAll(), u => u.Id + " " + u.FirstName + " " + u.LastName + ", type " + u.UserType);
			// The filter is plain text made by joining strings, for example ExpenseCatId = 5.
			Print("ExpenseRecord.Find(\"ExpenseCatId = " + feed.Id + "\")", ExpenseRecord.Find("ExpenseCatId = " + feed.Id), e => e.Date.ToString("yyyy-MM-dd") + " " + e.Description + ": " + e.Cost);
			Print("TblUsers.GetByUserType(" + buyer.Id + ")", TblUsers.GetByUserType(buyer.Id), u => u.FirstName + " " + u.LastName + " (" + u.UserTypeSource.Name + ")");

			// The loop below reads UserTypeSource and TblUserRecordCollection, which it expects
			// this deep load to have filled.
			TblUsers loaded = TblUsers.DeepLoadById(user.Id, false, DeepLoadType.IncludeChildren);
			Console.WriteLine("TblUsers.DeepLoadById(" + user.Id + "): " + loaded.FirstName + " " + loaded.LastName + ", type " + loaded.UserTypeSource.Name);
			// With the ComponentLayer namespace imported, a bare TblUserRecord means that layer's
			// class, so the entity type must be written out in full.
			foreach (PoultryFarmManager.Entities.TblUserRecord record in loaded.TblUserRecordCollection)
				Console.WriteLine("  " + record.Date.ToString("yyyy-MM-dd") + " " + record.Description + ": total " + record.TotalPrice + ", paid " + record.Paid + ", balance " + record.TotalBalance);

			Print("VwUsers.GetAll", VwUsers.GetAll(), v => v.FirstName + " " + v.LastName + " (" + v.Name + ")");
			Print("VWUserRecords.GetAll", VWUserRecords.GetAll(), v => v.Date.ToString("yyyy-MM-dd") + " " + v.FirstName + " " + v.LastName + " (" + v.UserTypeName + "): " + v.TotalWeight + " kg, balance " + v.TotalBalance);
			Print("VWExpenses.GetAll", VWExpenses.GetAll(), v => v.Date.ToString("yyyy-MM-dd") + " " + v.ExpenseName + ": " + v.Description + ", " + v.Cost);
		}

		/// <summary>
		/// Writes the call as a heading and then one indented line per row; a query that returns no
		/// rows prints only the heading.
		/// </summary>
		private static void Print<T>(string call, IEnumerable<T> rows, Func<T, string> line)
		{
			Console.WriteLine(call + ":");
			foreach (T row in rows)
				Console.WriteLine("  " + line(row));
		}
	}
}
