/*
 * Covers DataProvider across its families of calls: typed DataTables and views, aggregates,
 * DataItems, plain objects, DataSets linked by relation, raw commands, and one transaction
 * spanning several families. Each test reseeds people with Ann 30, Bob 17, Cid 45 and Dan 12, ids
 * 1 to 4, and the expected values are traced from those rows. The provider runs on a transaction
 * manager over a fixture connection with the "Npgsql" provider name.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using BriteLio.Data.Common;
using BriteLio.Data.Common.Factories;
using BriteLio.Data.Expressions;
using BriteLio.Data.Providers;
using Xunit;

namespace BriteLio.Data.Tests
{
	[Collection("Database")]
	public class DataProviderTests
	{
		/// <summary>
		/// One provider per test, created with its own transaction manager, so transactions begun
		/// in one test do not reach another.
		/// </summary>
		private readonly DataProvider provider = new DataProvider(TransactionManagerFactory.CreateTransactionManager(DatabaseFixture.CreateConnection()), new LogManager(), DatabaseType.Unknown, "Npgsql");
		private static readonly ConditionExpression Adults = new ConditionExpression("Age", ">=", 18);

		public DataProviderTests()
		{
			Seed();
		}

		/// <summary>Ann 30, Bob 17, Cid 45, Dan 12 (ids 1-4), salaries 1000 + age.</summary>
		internal static void Seed()
		{
			// birth_date is not inserted, so it stays NULL in every seeded row.
			DatabaseFixture.Execute("TRUNCATE people RESTART IDENTITY; INSERT INTO people (full_name, age, salary, active, kind) VALUES "
				+ "('Ann', 30, 1030, true, 1), ('Bob', 17, 1017, true, 1), ('Cid', 45, 1045, true, 1), ('Dan', 12, 1012, true, 1)");
		}

		private static string Names(DataTable dataTable)
		{
			// Sorts rows by Id, so the names follow ids regardless of fetch order.
			return string.Join(",", dataTable.Select("", "Id").Select(r => (string)r["Name"]));
		}

		private static string Names(IEnumerable people)
		{
			// Accepts lists of either family: DataItems are read by column name and PersonObjects
			// by property.
			return string.Join(",", people.Cast<object>().Select(p => p is DataItem ? (string)((DataItem)p)["Name"] : ((PersonObject)p).Name));
		}

		private static ColumnExpression[] IdAndName()
		{
			return new ColumnExpression[] { new ColumnExpression("Id"), new ColumnExpression("Name") };
		}

		[Fact]
		public void LoadsAndSavesDataTables()
		{
			PersonTable adults = provider.GetDataTable<PersonTable>(Adults);
			Assert.Equal("Ann,Cid", Names(adults));
			Assert.Equal("Bob", Names(provider.GetDataTable(typeof(PersonTable), new object[] { 2 })));

			DataTable subset = new DataTable();
			// Filling a plain table with only Id and Name returns 4 rows and creates just those
			// two columns.
			Assert.Equal(4, provider.Fill<PersonTable>(subset, IdAndName()));
			Assert.Equal(new string[] { "Id", "Name" }, subset.Columns.Cast<DataColumn>().Select(c => c.ColumnName));

			adults.Rows[0]["Name"] = "Anna";
			adults.Rows[1].Delete();
			// One renamed row and one deleted row (Cid) make 2 affected rows.
			Assert.Equal(2, provider.Update(adults));
			PersonTable all = new PersonTable();
			provider.Fill(all);
			Assert.Equal("Anna,Bob,Dan", Names(all));
		}

		[Fact]
		public void ReadsViews()
		{
			// The view's AgeGroup is "minor" for Bob 17 and Dan 12.
			Assert.Equal("Bob,Dan", Names(provider.GetViewData<PersonTable>(new ConditionExpression("AgeGroup", "=", "minor"))));
			PersonTable page = new PersonTable();
			// The adults are Ann and Cid; skip 1 leaves Cid.
			Assert.Equal(1, provider.FillView(page, IdAndName(), Adults, 1, 5));
			Assert.Equal("Cid", Names(page));
			Assert.Equal(2, provider.GetViewDataCount(typeof(PersonTable), Adults));
		}

		[Fact]
		public void ComputesAggregates()
		{
			// Adults are 30 + 45 = 75; the sum is converted to long because its numeric type is
			// left to the database.
			Assert.Equal(75L, Convert.ToInt64(provider.GetSumData<PersonTable>(new ColumnExpression("Age"), Adults)));
			Assert.Equal(45, provider.GetMaxData(typeof(PersonTable), "Age"));
			Assert.Equal(2, provider.GetDataCount<PersonTable>(Adults));
		}

		[Fact]
		public void ReadsAndChangesDataItems()
		{
			Person eve = DataItemAdapterTests.NewPerson("Eve", 50);
			// Eve is inserted as id 5 after the four seeded rows.
			Assert.Equal(1, provider.InsertDataItem(eve));
			Person read = (Person)provider.GetDataItemByPrimaryKey<Person>(5);
			Assert.Equal("Eve", read["Name"]);
			read["Age"] = 51;
			Assert.Equal(1, provider.UpdateDataItem(typeof(Person), read));
			// Age > 40 gives Cid 45 and Eve, who is now 51.
			Assert.Equal("Cid,Eve", Names(provider.GetDataItemList<Person>(IdAndName(), new ConditionExpression("Age", ">", 40))));
			// Only Id and Name are read, so Age is DBNull.Value.
			Assert.Equal(DBNull.Value, provider.GetDataItem<Person>(new object[] { 5 }, IdAndName())["Age"]);
			Assert.Equal(1, provider.DeleteDataItem<Person>(read));
			Assert.False(provider.ExistsDataItem(read));
		}

		[Fact]
		public void ReadsAndChangesPlainObjects()
		{
			PersonObject eve = new PersonObject();
			eve.Name = "Eve";
			eve.Age = 50;
			Assert.Equal(1, provider.InsertDataObject(eve));
			PersonObject read = provider.GetDataObjectByPrimaryKey<PersonObject>(5);
			// Only Name and Age were set, so Salary, BirthDate, Active and Kind read back as
			// defaults.
			Assert.Equal("5|Eve|50|0|0001-01-01|False|0", read.ToString());
			read.Age = 51;
			Assert.Equal(1, provider.SaveDataObject(typeof(PersonObject), read));
			Assert.Equal("Cid,Eve", Names(provider.GetDataObjectList<PersonObject>(IdAndName(), new ConditionExpression("Age", ">", 40))));
			Assert.Equal("5|Eve||0|0001-01-01|False|0", provider.GetDataObject<PersonObject>(new object[] { 5 }, IdAndName()).ToString());
			Assert.Equal(1, provider.DeleteDataObject<PersonObject>(read));
			Assert.False(provider.ExistsDataObject(read));
		}

		[Fact]
		public void LoadsSavesAndDeletesDataSetsByRelation()
		{
			DatabaseFixture.Execute("TRUNCATE orders, order_lines RESTART IDENTITY; INSERT INTO orders (customer) VALUES ('Acme'), ('Zeta'); "
				+ "INSERT INTO order_lines (order_id, product, quantity) VALUES (1, 'Bolt', 5), (2, 'Gear', 1)");
			// Loads order 1 together with its related lines, so only Acme's Bolt line is present.
			OrderDataSet acme = provider.GetDataByRelation<OrderDataSet>("Order", new object[] { 1 }, null, false);
			Assert.Equal("Bolt", acme.Tables["OrderLine"].Rows.Cast<DataRow>().Single()["Product"]);
			// Adds a line to order 1 with the first value left null; the update inserts it as one
			// row.
			acme.Tables["OrderLine"].Rows.Add(null, 1, "Nut", 2);
			Assert.Equal(1, provider.Update(acme));
			// The whole DataSet now holds both original lines and the new one.
			Assert.Equal(3, provider.GetDataSet(typeof(OrderDataSet)).Tables["OrderLine"].Rows.Count);
			// Deleting order 2 by relation also removes its single line, giving 2 affected rows.
			Assert.Equal(2, provider.DeleteByRelationByPrimaryKey(typeof(OrderDataSet), new TableExpression("Order"), 2));
			Assert.Equal(1L, DatabaseFixture.Count("orders"));
		}

		[Fact]
		public void RunsRawCommands()
		{
			// Age < 18 matches Bob and Dan, setting their kind to 2.
			Assert.Equal(2, provider.ExecuteDataTableNonQueryCommand<PersonTable>(DataItemAdapterTests.Condition("UPDATE .[Person] SET [Kind] = 2 WHERE [Age] < @age", "@age", DbType.Int32, 18)));
			Assert.Equal(2L, provider.ExecuteDataTableScalarCommand(typeof(PersonTable), DataItemAdapterTests.Condition("SELECT COUNT(*) FROM .[Person] WHERE [Kind] = @kind", "@kind", DbType.Int32, 2)));
			CommonCommand select = DataItemAdapterTests.Condition("SELECT [Id], [Name] FROM .[Person] WHERE [Kind] = @kind ORDER BY [Id]", "@kind", DbType.Int32, 2);
			Assert.Equal("Bob,Dan", Names(provider.ExecuteDataTable<PersonTable>(select)));
			// The kind 2 rows are Bob and Dan; skipping 1 leaves Dan.
			Assert.Equal("Dan", Names(provider.ExecuteDataTable(typeof(PersonTable), select, 1, 5)));
			using (IDataReader reader = provider.ExecuteDataTableReaderCommand<PersonTable>(select))
			{
				Assert.True(reader.Read());
				// Column 1 of the select is Name.
				Assert.Equal("Bob", reader.GetString(1));
			}
		}

		[Fact]
		public void ATransactionOfTheProviderRollsBackWorkOfEveryFamily()
		{
			string id = provider.BeginTransaction();
			Assert.Equal(1, provider.InsertDataItem(DataItemAdapterTests.NewPerson("Eve", 50), id));
			// A DataObject delete joins the same transaction as the DataItem insert above.
			Assert.Equal(1, provider.DeleteDataObjectByPrimaryKey<PersonObject>(1, id));
			// Inside the transaction the count is 4 + 1 inserted − 1 deleted = 4.
			Assert.Equal(4, provider.GetDataCount(typeof(PersonTable), id));
			provider.RollbackTransaction(id);
			// After the rollback both the insert and the delete are undone, and the original four
			// rows are back.
			Assert.Equal("Ann,Bob,Cid,Dan", Names(provider.GetDataTable<PersonTable>(IdAndName())));
		}
	}
}
