/*
 * Exercises DataTableAdapter on the people table through the typed PersonTable and, in some tests,
 * through the Person definition. It covers reads by columns, condition, key and page, view reads
 * and aggregates, changes by values, and saving a changed table with concurrency checks under each
 * UpdateBehavior. It also covers caller-supplied commands, raw commands and transactions. The
 * constructor empties the table and inserts four people through the adapter itself. Each test
 * therefore starts from Ann 30, Bob 17, Cid 45 and Dan 12, with ids 1 to 4 and salaries of 1000
 * plus the age.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BriteLio.Data.Common;
using BriteLio.Data.Expressions;
using BriteLio.Data.Providers.Adapters;
using Xunit;

namespace BriteLio.Data.Tests
{
	[Collection("Database")]
	public class DataTableAdapterTests
	{
		/// <summary>
		/// The inserted columns leave out Id, so the database assigns it.
		/// </summary>
		private static readonly string[] Columns = new string[] { "Name", "Age", "Salary", "BirthDate", "Active", "Kind" };
		private readonly DataTableAdapter adapter = new DataTableAdapter(typeof(PersonTable), DatabaseFixture.CreateConnection());

		public DataTableAdapterTests()
		{
			DatabaseFixture.Execute("TRUNCATE people RESTART IDENTITY");
			// Insert returns the affected row count, 1 per person, so a failed insert fails the
			// test during setup.
			foreach (object[] person in new object[][] { new object[] { "Ann", 30 }, new object[] { "Bob", 17 }, new object[] { "Cid", 45 }, new object[] { "Dan", 12 } })
				Assert.Equal(1, adapter.Insert(Columns, Values((string)person[0], (int)person[1])));
		}

		private static object[] Values(string name, object age)
		{
			// Salary is 1000 plus an int age, so 30 gives 1030 and 45 gives 1045; any other age,
			// such as null, gives 0. The other values are fixed.
			return new object[] { name, age, age is int ? 1000m + (int)age : 0m, new DateTime(1990, 5, 6), true, 2 };
		}

		private static string[] Names(DataTable dataTable)
		{
			// Deleted rows are skipped because reading their current values throws; rows sort by
			// Id only when the table has that column, otherwise they keep load order.
			IEnumerable<DataRow> rows = dataTable.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted);
			if (dataTable.Columns.Contains("Id"))
				rows = rows.OrderBy(r => r["Id"]);
			return rows.Select(r => (string)r["Name"]).ToArray();
		}

		private static string NameInDatabase(int id)
		{
			// Reads straight from the database under its own column names, bypassing the adapter.
			return (string)DatabaseFixture.Scalar("SELECT full_name FROM people WHERE person_id = " + id);
		}

		[Fact]
		public void LoadsRowsByColumnsConditionKeyAndPage()
		{
			DataTable all = adapter.GetData();
			Assert.IsType<PersonTable>(all);
			Assert.Equal(new string[] { "Ann", "Bob", "Cid", "Dan" }, Names(all));
			// Row 2 is Cid, whose salary is 1000 + 45.
			Assert.Equal(1045m, all.Rows[2]["Salary"]);

			// Start 1 and count 2 skip Ann and take Bob and Cid; only Id and Name are read, so Age
			// is DBNull.
			DataTable page = adapter.GetData(new string[] { "Id", "Name" }, 1, 2);
			Assert.Equal(new string[] { "Bob", "Cid" }, Names(page));
			Assert.Equal(DBNull.Value, page.Rows[0]["Age"]);
			Assert.Equal(new string[] { "Ann", "Cid" }, Names(adapter.GetData(DataItemAdapterTests.Condition("WHERE [Age] > @age", "@age", DbType.Int32, 20))));
			// LIKE '%n' matches names ending in n: Ann and Dan.
			Assert.Equal(new string[] { "Ann", "Dan" }, Names(adapter.GetData(new ColumnExpression[] { new ColumnExpression("Id"), new ColumnExpression("Name") }, new ConditionExpression("Name", "LIKE", "%n"))));
			Assert.Equal(new string[] { "Cid" }, Names(adapter.GetDataByPrimaryKey(3)));

			DataTable plain = new DataTable();
			// A plain DataTable takes whatever columns are read; the key array selects Bob.
			Assert.Equal(1, adapter.Fill(plain, new object[] { 2 }));
			Assert.Equal("Bob", plain.Rows[0]["Name"]);
			// The same table is filled again: Bob (17) and Dan (12) are under 20, and count 5
			// exceeds the two matches.
			Assert.Equal(2, adapter.Fill(plain, new ConditionExpression("Age", "<", 20), 0, 5));

			// An adapter built from the Person definition makes its own table with just the
			// requested columns and Id as primary key.
			DataTable byDefinition = new DataTableAdapter(typeof(Person), DatabaseFixture.CreateConnection()).GetData(new string[] { "Id", "Name" });
			Assert.Equal(new string[] { "Id", "Name" }, byDefinition.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
			Assert.Equal("Id", byDefinition.PrimaryKey.Single().ColumnName);
			Assert.Equal(4, byDefinition.Rows.Count);

			// The adapter resolves .[Person] and the bracketed names; Ids 3 and 4 are Cid and Dan.
			DataTable selected = adapter.ExecuteDataTable(DataItemAdapterTests.Condition("SELECT [Id], [Name] FROM .[Person] WHERE [Id] >= @id", "@id", DbType.Int32, 3));
			Assert.Equal(new string[] { "Cid", "Dan" }, Names(selected));
			Assert.Equal(1, adapter.FillDataTable(plain, DataItemAdapterTests.Condition("SELECT [Id], [Name] FROM .[Person] WHERE [Id] = @id", "@id", DbType.Int32, 1)));
		}

		[Fact]
		public void ReadsThroughTheView()
		{
			// AgeGroup is read through the view; the test expects adult to cover Ann (30) and Cid
			// (45), and minor to cover Bob and Dan.
			ConditionExpression adults = new ConditionExpression("AgeGroup", "=", "adult");
			DataTable view = adapter.GetViewData(adults);
			Assert.Equal(new string[] { "Ann", "Cid" }, Names(view));
			DataTable filled = new DataTable();
			// Of the minors Bob and Dan, start 1 count 1 gives Dan; only Name is read, so Names
			// keeps load order.
			adapter.FillView(filled, new string[] { "Name" }, DataItemAdapterTests.Condition("WHERE [AgeGroup] = @g", "@g", DbType.String, "minor"), 1, 1);
			Assert.Equal(new string[] { "Dan" }, Names(filled));
			Assert.Equal(2, adapter.GetViewDataCount(adults));
			// Adult ages sum to 30 + 45 = 75; Convert.ToInt64 keeps the check independent of the
			// numeric type returned. Max salary is Cid's 1045, min age 30, and the average (30 +
			// 45) / 2 = 37.5.
			Assert.Equal(75L, Convert.ToInt64(adapter.GetViewSumData(new ColumnExpression("Age"), adults)));
			Assert.Equal(1045m, adapter.GetViewMaxData("Salary", DataItemAdapterTests.Condition("WHERE [AgeGroup] = @g", "@g", DbType.String, "adult")));
			Assert.Equal(30, adapter.GetViewMinData(new ColumnExpression("Age"), adults));
			Assert.Equal(37.5m, adapter.GetViewAvgData(new ColumnExpression("Age"), adults));
		}

		[Fact]
		public void ComputesAggregates()
		{
			ConditionExpression young = new ConditionExpression("Age", "<", 20);
			Assert.Equal(4, adapter.GetDataCount());
			Assert.Equal(2, adapter.GetDataCount(young));
			// All ages sum to 30 + 17 + 45 + 12 = 104 and average 26; the young, Bob and Dan, sum
			// to 29.
			Assert.Equal(104L, Convert.ToInt64(adapter.GetSumData("Age")));
			Assert.Equal(29L, Convert.ToInt64(adapter.GetSumData(new ColumnExpression("Age"), young)));
			Assert.Equal(26m, adapter.GetAvgData("Age"));
			Assert.Equal(45, adapter.GetMaxData(new ColumnExpression("Age")));
			Assert.Equal(12, adapter.GetMinData("Age"));
			// The raw condition keeps Bob and Dan, so the max is 17.
			Assert.Equal(17, adapter.GetMaxData("Age", DataItemAdapterTests.Condition("WHERE [Age] < @age", "@age", DbType.Int32, 20)));
		}

		[Fact]
		public void ChangesRowsByValues()
		{
			// Each change call returns its affected row count; here the key array picks Ann.
			Assert.Equal(1, adapter.Update(new object[] { 1 }, new string[] { "Name" }, new object[] { "Anna" }));
			// A null in the dictionary writes NULL, so Bob's Age later reads as DBNull.
			Assert.Equal(1, adapter.UpdateByPrimaryKey(2, new Dictionary<string, object> { { "Name", "Bobby" }, { "Age", null } }));
			// With Id among the names, its value 3 picks Cid's row.
			Assert.Equal(1, adapter.Update(new string[] { "Id", "Name" }, new object[] { 3, "Cidney" }));
			// Age IS NULL now matches only Bob and the name condition only Dan, so 1 + 1 = 2 rows
			// get Kind 7.
			Assert.Equal(2, adapter.Update(new ConditionExpression("Age", "IS NULL", null), new ColumnExpression[] { new ColumnExpression("Kind") }, new object[] { 7 }) + adapter.Update(new ConditionExpression("Name", "=", "Dan"), new ColumnExpression[] { new ColumnExpression("Kind") }, new object[] { 7 }));
			// The second array holds the values to match on Name and the third the new values, so
			// Dan becomes Daniel.
			Assert.Equal(1, adapter.Update(new string[] { "Name" }, new object[] { "Dan" }, new object[] { "Daniel" }));
			Assert.Equal(new string[] { "Anna", "Bobby", "Cidney", "Daniel" }, Names(adapter.GetData()));
			Assert.Equal(DBNull.Value, adapter.GetDataByPrimaryKey(2).Rows[0]["Age"]);
			Assert.Equal(2, adapter.GetDataCount(new ConditionExpression("Kind", "=", 7)));

			// Save with a null key inserts; the identity continues after 4, so Eve gets id 5.
			Assert.Equal(1, adapter.Save(new object[] { null, "Eve", 50, 1m, DateTime.Today, false, 0 }));
			object[] five = new object[] { 5, "Eva", 51, 1m, DateTime.Today, false, 0 };
			DataTableAdapter byDefinition = new DataTableAdapter(typeof(Person), DatabaseFixture.CreateConnection());
			// Saving with the existing key 5, here through an adapter on the Person definition,
			// updates Eve to Eva instead of inserting.
			Assert.Equal(1, byDefinition.Save(five));
			Assert.Equal("Eva", NameInDatabase(5));
			Assert.True(adapter.ExistsByPrimaryKey(5));

			Assert.Equal(1, adapter.DeleteByPrimaryKey(5));
			Assert.False(adapter.Exists(new object[] { 5 }));
			// Matching a null Age finds Bobby, whose age was set to null above.
			Assert.Equal(1, adapter.Delete(new Dictionary<string, object> { { "Name", "Bobby" }, { "Age", null } }));
			Assert.Equal(1, adapter.Delete(new ConditionExpression("Name", "=", "Anna")));
			Assert.Equal(1, adapter.Delete(new string[] { "Name" }, new object[] { "Cidney" }));
			// With no condition Delete removes every remaining row; only Daniel is left, so it
			// returns 1.
			Assert.Equal(1, adapter.Delete());
			Assert.Equal(0L, DatabaseFixture.Count("people"));
		}

		[Fact]
		public void SavesAChangedTableAndRefreshesTheNewKey()
		{
			DataTable table = adapter.GetData();
			table.Rows[0]["Name"] = "Anna";
			table.Rows[1].Delete();
			// The null Id takes the auto-increment value, negative per PersonTable, so it can't
			// clash with a stored key before the save.
			DataRow added = table.Rows.Add(new object[] { null, "Eve", 20, 1m, DateTime.Today, true, 0 });
			Assert.True((int)added["Id"] < 0);

			// 3 = Ann's rename, Bob's delete and Eve's insert.
			Assert.Equal(3, adapter.Update(table));

			// The save writes back the generated key 5 and accepts the row's changes.
			Assert.Equal(5, added["Id"]);
			Assert.Equal(DataRowState.Unchanged, added.RowState);
			Assert.Equal("Anna", NameInDatabase(1));
			Assert.Equal(new string[] { "Anna", "Cid", "Dan", "Eve" }, Names(adapter.GetData()));

			// Bob's deleted row went away on accept, so row 0 is Anna and row 1 is Cid (id 3).
			table.Rows[0]["Name"] = "Ann";
			Assert.Equal(1, adapter.Update(table.Rows[0], new string[] { "Id", "Name" }));
			table.Rows[1]["Age"] = 46;
			Assert.Equal(1, adapter.Update(new DataRow[] { table.Rows[1] }, true));
			Assert.Equal(46, adapter.GetDataByPrimaryKey(3).Rows[0]["Age"]);
		}

		private DataTable ChangeThreeRowsOneUnderneath()
		{
			DataTable table = adapter.GetData();
			// Changes person 2 behind the loaded table: COALESCE turns a null age into 100, and
			// Bob's 17 becomes 117. The loaded rows keep the old age, so a concurrency check fails
			// on row 2 while rows 1 and 3 pass.
			DatabaseFixture.Execute("UPDATE people SET age = COALESCE(age, 0) + 100 WHERE person_id = 2");
			foreach (int id in new int[] { 1, 2, 3 })
				table.Rows.Find(id)["Name"] = "X" + id;
			return table;
		}

		[Fact]
		public void ConcurrencyAndUpdateBehavior()
		{
			DataTable table = ChangeThreeRowsOneUnderneath();
			// Standard stops at the failing row: row 1 is already written, rows 2 and 3 are not.
			Assert.Throws<DBConcurrencyException>(() => adapter.Update(table, true, UpdateBehavior.Standard));
			Assert.Equal(new string[] { "X1", "Bob", "Cid" }, new string[] { NameInDatabase(1), NameInDatabase(2), NameInDatabase(3) });

			table = ChangeThreeRowsOneUnderneath();
			// Continue marks the failing row with errors and goes on to row 3.
			adapter.Update(table, true, UpdateBehavior.Continue);
			Assert.True(table.Rows.Find(2).HasErrors);
			Assert.Equal(new string[] { "X1", "Bob", "X3" }, new string[] { NameInDatabase(1), NameInDatabase(2), NameInDatabase(3) });
			// The second helper call added 100 again: 17 + 100 + 100 = 217.
			Assert.Equal(217, DatabaseFixture.Scalar("SELECT age FROM people WHERE person_id = 2"));

			// Ages are reseeded as NULL, so the helper makes person 2's age 100.
			DatabaseFixture.Execute("TRUNCATE people RESTART IDENTITY; INSERT INTO people (full_name, active, kind) VALUES ('Ann', true, 1), ('Bob', true, 1), ('Cid', true, 1)");
			table = ChangeThreeRowsOneUnderneath();
			// Transactional undoes the whole save on the failure, and the table's changes stay
			// pending.
			Assert.Throws<DBConcurrencyException>(() => adapter.Update(table, true, UpdateBehavior.Transactional));
			Assert.Equal(new string[] { "Ann", "Bob", "Cid" }, new string[] { NameInDatabase(1), NameInDatabase(2), NameInDatabase(3) });
			Assert.Equal(DataRowState.Modified, table.Rows.Find(1).RowState);

			// Restores the null age the table loaded; with the flag false the test expects all
			// three pending rows written and accepted.
			DatabaseFixture.Execute("UPDATE people SET age = NULL WHERE person_id = 2");
			Assert.Equal(3, adapter.Update(table, false, UpdateBehavior.Transactional));
			Assert.Equal(DataRowState.Unchanged, table.Rows.Find(1).RowState);
			Assert.Equal("X2", NameInDatabase(2));
		}

		[Fact]
		public void SavesAColumnSubsetWithTheConcurrencyCheck()
		{
			string[] columns = new string[] { "Id", "Age" };
			DataTable table = adapter.GetData(columns);
			table.Rows.Find(1)["Age"] = 31;
			// Only Id and Age are read and saved, and the check still compares the loaded age with
			// the stored one.
			Assert.Equal(1, adapter.Update(table, columns, true));
			Assert.Equal(31, DatabaseFixture.Scalar("SELECT age FROM people WHERE person_id = 1"));

			table.Rows.Find(2)["Age"] = 18;
			// The stored age changes under the loaded 17, so saving 18 is refused.
			DatabaseFixture.Execute("UPDATE people SET age = 19 WHERE person_id = 2");
			Assert.Throws<DBConcurrencyException>(() => adapter.Update(table, columns, true));
		}

		[Fact]
		public void ReadsSomeColumnsOfAnIncludeDefinition()
		{
			// Uses the Person definition's include named Aged: its select lists age before
			// person_id whatever the requested order, and the resulting table has no Kind column.
			DataTableAdapter included = new DataTableAdapter(typeof(Person), "Aged", DatabaseFixture.CreateConnection());
			System.Data.Common.DataTableMapping mapping;
			Assert.Equal("SELECT age, person_id FROM people", included.CommandBuilder.CommonCommandBuilder.GetSelectCommand(new string[] { "Id", "Age" }, out mapping).CommandText);
			DataTable table = included.GetData(new string[] { "Id", "Age" }, DataItemAdapterTests.Condition("WHERE [Age] = @age", "@age", DbType.Int32, 45));
			Assert.Equal(new object[] { 45, 3 }, new object[] { table.Rows[0]["Age"], table.Rows[0]["Id"] });
			Assert.False(table.Columns.Contains("Kind"));
			// Counts through the view under this include: Ann (30) and Cid (45).
			Assert.Equal(2, included.GetViewDataCount(new ConditionExpression("Age", ">", 20)));
		}

		[Fact]
		public void SavesWithTheCallersOwnCommands()
		{
			DataTable table = adapter.GetData();
			table.Rows[0]["Name"] = "Anna";
			table.Rows[1].Delete();
			// The caller's update uppercases the new name and finds the row by its original Id,
			// and the delete also keys on the original Id; no row was added, so the insert command
			// is null.
			CommonCommand update = new CommonCommand();
			update.CommandText = "UPDATE .[Person] SET [Name] = upper(@name) WHERE [Id] = @id";
			update.Parameters.Add(new CommonParameter("@name", DbType.String, ParameterDirection.Input, "Name", DataRowVersion.Current, false));
			update.Parameters.Add(new CommonParameter("@id", DbType.Int32, ParameterDirection.Input, "Id", DataRowVersion.Original, false));
			CommonCommand delete = new CommonCommand();
			delete.CommandText = "DELETE FROM .[Person] WHERE [Id] = @id";
			delete.Parameters.Add(new CommonParameter("@id", DbType.Int32, ParameterDirection.Input, "Id", DataRowVersion.Original, false));

			// 2 = one update and one delete.
			Assert.Equal(2, adapter.UpdateDataTable(table, null, update, delete));
			Assert.Equal(new string[] { "ANNA", "Cid", "Dan" }, Names(adapter.GetData()));
		}

		[Fact]
		public void RunsRawCommandsWithMappedTokens()
		{
			CommonCommand rename = DataItemAdapterTests.Condition("UPDATE .[Person] SET [Name] = 'Z' WHERE [Age] < @age", "@age", DbType.Int32, 20);
			// The rename hits Bob (17) and Dan (12).
			Assert.Equal(2, adapter.ExecuteNonQueryCommand(rename));
			Assert.Equal(2L, adapter.ExecuteScalarCommand(DataItemAdapterTests.Condition("SELECT COUNT(*) FROM .[Person] WHERE [Name] = @n", "@n", DbType.String, "Z")));
			using (IDataReader reader = adapter.ExecuteReaderCommand(DataItemAdapterTests.Condition("SELECT [Name] FROM .[Person] WHERE [Id] = @id", "@id", DbType.Int32, 1)))
			{
				Assert.True(reader.Read());
				Assert.Equal("Ann", reader.GetString(0));
			}
			// Disposing the reader leaves the adapter's connection closed.
			Assert.Equal(ConnectionState.Closed, adapter.Connection.State);
		}

		[Fact]
		public void WorkUnderATransactionIDRollsBack()
		{
			// Calls with this ID share one transaction: the read sees Eve's insert, five rows, and
			// after deleting Ann and Bob the count is 3; the rollback restores the four seeded
			// people.
			string id = adapter.BeginTransaction();
			adapter.Insert(Columns, Values("Eve", 20), id);
			DataTable table = adapter.GetData(id);
			table.Rows[0].Delete();
			adapter.Update(table, id);
			adapter.Delete(new ConditionExpression("Name", "=", "Bob"), id);
			Assert.Equal(3, adapter.GetDataCount(id));
			adapter.RollbackTransaction(id);
			Assert.Equal(new string[] { "Ann", "Bob", "Cid", "Dan" }, Names(adapter.GetData()));
		}
	}
}
