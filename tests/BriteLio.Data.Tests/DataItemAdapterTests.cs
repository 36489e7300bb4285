/*
 * Exercises DataItemAdapter and its generic form DataItemAdapter<Person> against a PostgreSQL
 * people table, where Person items hold values by column name. The constructor truncates the table
 * and restarts its identity, so rows added by Seed get ids 1 to 4. Reads, changes and transactions
 * are checked through item values, row counts from DatabaseFixture, and connection state. The
 * helpers NewPerson and Condition are internal because the other test classes reuse them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BriteLio.Data.Common;
using BriteLio.Data.Expressions;
using BriteLio.Data.Providers.Adapters;
using BriteLio.Data.Providers.Adapters.Generic;
using Xunit;

namespace BriteLio.Data.Tests
{
	[Collection("Database")]
	public class DataItemAdapterTests
	{
		public DataItemAdapterTests()
		{
			DatabaseFixture.Execute("TRUNCATE people RESTART IDENTITY");
		}

		/// <summary>
		/// Salary is 1000 plus age, so a salary checked in a test reveals which age was stored.
		/// </summary>
		internal static Person NewPerson(string name, int age)
		{
			Person person = new Person();
			person["Name"] = name;
			person["Age"] = age;
			person["Salary"] = 1000m + age;
			person["BirthDate"] = new DateTime(2000, 1, 2);
			person["Active"] = true;
			person["Kind"] = 1;
			return person;
		}

		/// <summary>
		/// Builds a caller condition with one input parameter whose value is set in advance; the
		/// source column is null because the value comes straight from the parameter and not from
		/// an item.
		/// </summary>
		internal static CommonCommand Condition(string text, string parameterName, DbType dbType, object value)
		{
			CommonCommand command = new CommonCommand();
			command.CommandText = text;
			CommonParameter parameter = new CommonParameter(parameterName, dbType, ParameterDirection.Input, null, DataRowVersion.Current, false);
			parameter.Value = value;
			command.Parameters.Add(parameter);
			return command;
		}

		private static DataItemAdapter<Person> Seed()
		{
			DataItemAdapter<Person> adapter = new DataItemAdapter<Person>(DatabaseFixture.CreateConnection());
			foreach (string name in new string[] { "Ann", "Bob", "Cid", "Dan" })
				Assert.Equal(1, adapter.Insert(NewPerson(name, 20 + name.Length + name[0] - 'A')));
			return adapter;
		}

		[Fact]
		public void ReadsItemsByKeyConditionAndPage()
		{
			DataItemAdapter<Person> adapter = Seed();

			Person bob = adapter.GetDataByPrimaryKey(2);
			Assert.Equal("Bob", bob["Name"]);
			// Bob's age is 24, so his salary is 1024.
			Assert.Equal(24, bob["Age"]);
			Assert.Equal(1024m, bob["Salary"]);
			Assert.Equal(new DateTime(2000, 1, 2), bob["BirthDate"]);
			Assert.Equal(true, bob["Active"]);
			Assert.Equal(new object[] { 2 }, bob.PrimaryKeys);
			// The non-generic adapter is given the type at run time and fills a Person supplied by
			// the caller.
			DataItemAdapter plain = new DataItemAdapter(typeof(Person), DatabaseFixture.CreateConnection());
			Person filled = new Person();
			Assert.Equal(1, plain.Fill(filled, new object[] { 2 }));
			Assert.Equal("Bob", filled["Name"]);
			// A key with no row fills nothing and returns 0.
			Assert.Equal(0, plain.Fill(new Person(), new object[] { 99 }));

			Person subset = adapter.GetData(new object[] { 3 }, new string[] { "Id", "Name" });
			Assert.Equal("Cid", subset["Name"]);
			// Only Id and Name are read, so Age holds DBNull.Value instead of a number.
			Assert.Equal(DBNull.Value, subset["Age"]);

			Assert.Equal("Dan", adapter.GetDataByCondition(Condition("WHERE [Name] = @name", "@name", DbType.String, "Dan"))["Name"]);
			// Age >= 26 matches only Dan.
			Person byExpression = adapter.GetDataByCondition(new string[] { "Name" }, new ConditionExpression("Age", ">=", 26));
			Assert.Equal("Dan", byExpression["Name"]);
			Assert.Null(adapter.GetDataByCondition(new ConditionExpression("Name", "=", "Nobody")));

			Assert.Equal(new string[] { "Ann", "Bob", "Cid", "Dan" }, adapter.GetDataList().Select(p => (string)p["Name"]));
			// Skip 1, take 2 from the four rows gives Bob and Cid.
			Assert.Equal(new string[] { "Bob", "Cid" }, adapter.GetDataList(1, 2).Select(p => (string)p["Name"]));
			Assert.Equal(new string[] { "Cid", "Dan" }, adapter.GetEnumerator(new string[] { "Name" }, 2, 5).Select(p => (string)p["Name"]));
			// Ann matches LIKE 'A%', and Age < 24 matches only Ann 23, so the OR still returns one
			// row.
			ConditionExpression condition = ConditionExpression.Or(new ConditionExpression("Name", "LIKE", "A%"), new ConditionExpression("Age", "<", 24));
			Assert.Equal(new string[] { "Ann" }, adapter.GetEnumerator(condition).Select(p => (string)p["Name"]));
			// No seeded row matches this condition, so the list is empty.
			Assert.Empty(adapter.GetDataList(new ConditionExpression("Age", true)));

			// The untyped list is still a List<Person>; Age > 23 gives Bob, Cid and Dan.
			IList list = plain.GetDataList(Condition("WHERE [Age] > @age", "@age", DbType.Int32, 23));
			Assert.IsType<List<Person>>(list);
			Assert.Equal(3, list.Count);
			Assert.Equal(2, plain.GetEnumerator(new string[] { "Id" }, 0, 2).Cast<DataItem>().Count());
		}

		[Fact]
		public void ItemsOfANamedDefinitionCarryItsColumns()
		{
			// Only the rows are needed; the adapter Seed returns is not used here.
			Seed();
			// The named definition "Brief" of PersonObject covers only Id and Name, so its items
			// carry just those two columns.
			DataItemAdapter adapter = new DataItemAdapter(typeof(PersonObject), "Brief", DatabaseFixture.CreateConnection());
			DataItem item = adapter.GetDataByPrimaryKey(2);
			Assert.Equal(new string[] { "Id", "Name" }, item.ColumnNames);
			Assert.Equal("Bob", item["Name"]);
			Assert.Equal(4, adapter.GetDataList().Count);
		}

		[Fact]
		public void ChangesItems()
		{
			DataItemAdapter<Person> adapter = Seed();
			Person ann = adapter.GetDataByPrimaryKey(1);
			ann["Name"] = "Anna";
			Assert.Equal(1, adapter.Update(ann));
			Person other = NewPerson("Bobby", 40);
			// Update by key writes every column of the item, so row 2 gets age 40 as well as the
			// new name.
			Assert.Equal(1, adapter.Update(new object[] { 2 }, other));
			other["Name"] = "Cidney";
			// With only Id and Name listed, row 3 keeps its age of 25 while its name changes.
			Assert.Equal(1, adapter.UpdateByPrimaryKey(3, other, new string[] { "Id", "Name" }));
			Assert.Equal("Anna", adapter.GetDataByPrimaryKey(1)["Name"]);
			Assert.Equal(40, adapter.GetDataByPrimaryKey(2)["Age"]);
			Assert.Equal(25, adapter.GetDataByPrimaryKey(3)["Age"]);
			Assert.Equal("Cidney", adapter.GetDataByPrimaryKey(3)["Name"]);

			Person eve = NewPerson("Eve", 50);
			// Eve has no stored key, so Save inserts her as id 5.
			Assert.Equal(1, adapter.Save(eve));
			Person saved = adapter.GetDataByPrimaryKey(5);
			saved["Age"] = 51;
			// Saving a row that already exists updates it, which is why the count stays at 5.
			Assert.Equal(1, adapter.Save(saved));
			Assert.Equal(5L, DatabaseFixture.Count("people"));
			Assert.Equal(51, adapter.GetDataByPrimaryKey(5)["Age"]);

			Assert.True(adapter.Exists(saved));
			Assert.Equal(1, adapter.Delete(saved));
			Assert.False(adapter.ExistsByPrimaryKey(5));
			Assert.Equal(1, adapter.Delete(new object[] { 4 }));
			Assert.Equal(1, adapter.DeleteByPrimaryKey(3));
			// Rows 5, 4 and 3 were deleted, leaving 2.
			Assert.Equal(2L, DatabaseFixture.Count("people"));
		}

		[Fact]
		public void TransactionsRollBackCommitAndRefuseUnknownIDs()
		{
			DataItemAdapter<Person> adapter = new DataItemAdapter<Person>(DatabaseFixture.CreateConnection());

			string id = adapter.BeginTransaction();
			adapter.Insert(NewPerson("Gone", 1), id);
			// The check runs on the same transaction id, so it sees the row that is not yet
			// committed.
			Assert.True(adapter.Adapter.Exists(new object[] { 1 }, id));
			adapter.RollbackTransaction(id);
			Assert.Equal(0L, DatabaseFixture.Count("people"));
			// Once the transaction is rolled back, the adapter's connection is closed.
			Assert.Equal(ConnectionState.Closed, adapter.Connection.State);

			id = adapter.BeginTransaction();
			// An insert without an id joins the open transaction, and the rollback without an id
			// undoes it.
			adapter.Insert(NewPerson("Joins the default one", 2));
			adapter.RollbackTransaction();
			Assert.Equal(0L, DatabaseFixture.Count("people"));

			id = adapter.BeginTransaction(IsolationLevel.ReadCommitted);
			adapter.Insert(NewPerson("Kept", 3), id);
			adapter.CommitTransaction(id);
			Assert.Equal(1L, DatabaseFixture.Count("people"));

			// An unknown transaction id raises ArgumentException.
			Assert.Throws<ArgumentException>(() => adapter.GetDataList("no such transaction"));
			// Committing when no transaction is open raises InvalidOperationException.
			Assert.Throws<InvalidOperationException>(() => adapter.CommitTransaction());
		}

		[Fact]
		public void ParameterlessConstructorsUseTheFirstConfiguredConnection()
		{
			Seed();
			// The parameterless constructors must reach the same database that Seed filled, or the
			// count of 4 and the name Ann would not match.
			Assert.Equal(4, new DataItemAdapter<Person>().GetDataList().Count);
			Assert.Equal("Ann", new DataItemAdapter(typeof(Person)).GetData(new object[] { 1 })["Name"]);
		}
	}
}
