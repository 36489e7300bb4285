/*
 * Runs DataContext against a PostgreSQL database through the Npgsql provider name, covering
 * aggregates, object and table queries, changes, raw commands and shared transactions. The
 * constructor reseeds the people table before each test with Ann 30, Bob 17, Cid 45 and Dan 12
 * (ids 1 to 4), so every expected value below is traced from those rows. The tests share the
 * "Database" collection so they do not run in parallel against the same tables. The last test
 * compares a configured context with a direct Npgsql count instead of changing data.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using BriteLio.Data.Common;
using BriteLio.Data.Expressions;
using BriteLio.Data.Providers;
using Npgsql;
using Xunit;

namespace BriteLio.Data.Tests
{
	[Collection("Database")]
	public class DataContextTests
	{
		/// <summary>
		/// Each test gets its own context on the fixture's connection string; it opens and closes
		/// connections itself, as the closed-state check in the null/empty test shows.
		/// </summary>
		private readonly DataContext context = new DataContext("Npgsql", DatabaseFixture.ConnectionString);
		/// <summary>
		/// Matches Ann 30 and Cid 45 among the seeded rows.
		/// </summary>
		private static readonly ConditionExpression Adults = new ConditionExpression("Age", ">=", 18);

		public DataContextTests()
		{
			// Truncates and refills people, restarting identities, so inserts in a test start at
			// id 5.
			DataProviderTests.Seed();
		}

		private static string Names(IEnumerable<PersonObject> people)
		{
			// Sorts by Id first, so the expected strings follow insertion order whatever order the
			// query returned.
			return string.Join(",", people.OrderBy(p => p.Id).Select(p => p.Name));
		}

		private static string Names(DataTable dataTable)
		{
			// Keeps the table's row order, so callers that need an order must ask for it in their
			// SQL.
			return string.Join(",", dataTable.Rows.Cast<DataRow>().Select(r => (string)r["Name"]));
		}

		private static PersonObject NewPerson(string name, int age)
		{
			PersonObject person = new PersonObject();
			person.Name = name;
			person.Age = age;
			person.Active = true;
			person.Kind = PersonKind.Staff;
			return person;
		}

		private static CommonCommand Command(string text)
		{
			CommonCommand command = new CommonCommand();
			command.CommandText = text;
			return command;
		}

		[Fact]
		public void ComputesAggregatesAndExistence()
		{
			ColumnExpression age = new ColumnExpression("Age");
			// Worked from the seed: count 4, adults 2, sum 30+17+45+12 = 104, adult average
			// (30+45)/2 = 37.5, max 45, adult min 30.
			Assert.Equal(4, context.GetCount<PersonObject>());
			Assert.Equal(2, context.GetCount<PersonObject>(Adults));
			// The sum is converted to long because the returned numeric type is left to the
			// database.
			Assert.Equal(104L, Convert.ToInt64(context.GetSum<PersonObject>(age)));
			Assert.Equal(37.5m, context.GetAvg<PersonObject>(age, Adults));
			Assert.Equal(45, context.GetMax<PersonObject>(age));
			Assert.Equal(30, context.GetMin<PersonObject>(age, Adults));
			Assert.True(context.Exists<PersonObject>(new ConditionExpression("Name", "=", "Dan")));
			Assert.False(context.Exists<PersonObject>(new ConditionExpression("Name", "=", "Eve")));
		}

		[Fact]
		public void QueriesObjectsAndTables()
		{
			ColumnExpression name = new ColumnExpression("Name");
			Assert.Equal("Ann,Bob,Cid,Dan", Names(context.Query<PersonObject>()));
			// The adults are Ann and Cid; skipping 1 and taking up to 5 leaves Cid.
			Assert.Equal("Cid", Names(context.Query<PersonObject>(Adults, 1, 5)));
			// Only Name is selected, so the object prints default values for every other field,
			// including Id 0.
			Assert.Equal("0|Ann||0|0001-01-01|False|0", context.Query<PersonObject>(Adults, name).First().ToString());
			Assert.Equal("Ann,Bob,Cid,Dan", Names(context.QueryForList<PersonObject>()));
			Assert.Equal("Ann,Cid", Names(context.QueryForList<PersonObject>(Adults)));
			// Age > 12 matches Ann, Bob and Cid; skipping 1 and taking 2 gives Bob and Cid.
			Assert.Equal("Bob,Cid", Names(context.QueryForList<PersonObject>(new ConditionExpression("Age", ">", 12), 1, 2, name)));

			PersonTable table = (PersonTable)context.QueryForDataTable<PersonTable>();
			Assert.Equal("Ann,Bob,Cid,Dan", Names(table));
			DataTable subset = context.QueryForDataTable<PersonObject>(Adults, name);
			// Selecting only Name builds a table with that single column.
			Assert.Equal(new string[] { "Name" }, subset.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
			Assert.Equal("Ann,Cid", Names(subset));
			Assert.Equal("Cid", Names(context.QueryForDataTable<PersonTable>(Adults, 1, 5)));
		}

		[Fact]
		public void ReadsAndChangesObjects()
		{
			PersonObject known = new PersonObject();
			known.Id = 2;
			Assert.Equal("Bob", context.GetData(known).Name);
			Assert.Equal("Cid", context.GetData<PersonObject>(3).Name);
			// Only Id and Name are read, so Age stays empty and the remaining fields keep their
			// defaults.
			Assert.Equal("4|Dan||0|0001-01-01|False|0", context.GetData<PersonObject>(new object[] { 4 }, new ColumnExpression("Id"), new ColumnExpression("Name")).ToString());
			Assert.Equal("Cid", context.GetData<PersonObject>(new ConditionExpression("Age", ">", 40)).Name);
			// The caller's SQL names the type with .[PersonObject] and columns in brackets; the
			// builder maps these to the people table before running it.
			Assert.Equal("Ann", context.GetData<PersonObject>(DataItemAdapterTests.Condition("SELECT [Id], [Name] FROM .[PersonObject] WHERE [Age] = @age", "@age", DbType.Int32, 30)).Name);

			PersonObject eve = NewPerson("Eve", 50);
			// Eve becomes id 5 because the seed restarted the identity after the four rows.
			Assert.Equal(1, context.Insert(eve));
			PersonObject saved = context.GetData<PersonObject>(5);
			saved.Age = 51;
			Assert.Equal(1, context.Save(saved));
			// Save of an object without a stored key inserts it, giving Fay id 6.
			Assert.Equal(1, context.Save(NewPerson("Fay", 60)));
			saved.Name = "Eva";
			Assert.Equal(1, context.Update(saved, new ColumnExpression("Name")));
			Assert.Equal(1, context.Update<PersonObject>(1, NewPerson("Anna", 31)));
			// Age < 18 matches Bob 17 and Dan 12, and only Name is written, so both keep their
			// ages.
			Assert.Equal(2, context.Update(NewPerson("Minor", 0), new ConditionExpression("Age", "<", 18), new ColumnExpression("Name")));
			Assert.Equal(1, context.Update<PersonObject>(new object[] { 2 }, NewPerson("Bobby", 18), new ColumnExpression("Name")));
			Assert.Equal("Anna,Bobby,Cid,Minor,Eva,Fay", Names(context.QueryForList<PersonObject>()));
			// Ages follow from the updates above: Anna 31 from the full update of id 1, Bob and
			// Dan unchanged, Eva 51, Fay 60.
			Assert.Equal("31,17,45,12,51,60", string.Join(",", context.QueryForList<PersonObject>().OrderBy(p => p.Id).Select(p => p.Age)));

			Assert.True(context.Exists(saved));
			Assert.Equal(1, context.Delete(saved));
			Assert.False(context.Exists<PersonObject>(5));
			Assert.Equal(1, context.Delete<PersonObject>(6));
			Assert.Equal(1, context.Delete<PersonObject>(new ConditionExpression("Name", "=", "Minor")));
			Assert.Equal("Anna,Bobby,Cid", Names(context.QueryForList<PersonObject>()));
		}

		[Fact]
		public void MapsTheCallersSelectOntoObjectsAndTables()
		{
			CommonCommand select = Command("SELECT [Id], [Name], [Age] FROM .[PersonObject] WHERE [Age] > 15 ORDER BY [Id]");
			// Rows print as Id|Name|Age|Salary|BirthDate|Active|Kind; only Id, Name and Age are
			// selected, so the rest print defaults.
			Assert.Equal("1|Ann|30|0|0001-01-01|False|0;2|Bob|17|0|0001-01-01|False|0;3|Cid|45|0|0001-01-01|False|0", string.Join(";", context.ExecuteQuery<PersonObject>(select)));
			// Age > 15 gives Ann, Bob and Cid; skip 1, take 5 leaves Bob and Cid.
			Assert.Equal("Bob,Cid", Names(context.ExecuteQuery<PersonObject>(select, 1, 5)));
			Assert.Equal("Ann,Bob,Cid", Names(context.ExecuteForList<PersonObject>(select)));
			Assert.Equal("Ann", Names(context.ExecuteForList<PersonObject>(select, 0, 1)));

			Assert.Equal("Bob,Cid", Names(context.ExecuteForDataTable<PersonObject>(select, 1, 5)));
			// The alias is quoted because PostgreSQL folds unquoted identifiers to lower case, and
			// Names reads the column "Name".
			DataTable raw = context.ExecuteForDataTable(Command("SELECT full_name AS \"Name\" FROM people ORDER BY person_id"));
			Assert.Equal("Ann,Bob,Cid,Dan", Names(raw));
			// Skipping 3 of the four rows leaves Dan.
			Assert.Equal("Dan", Names(context.ExecuteForDataTable(Command("SELECT full_name AS \"Name\" FROM people ORDER BY person_id"), 3, 5)));

			DataTable table = context.CreateDataTable<PersonObject>(new ColumnExpression("Id"), new ColumnExpression("Name"));
			// The table was created with only Id and Name, and filling it with the adults gives
			// Ann and Cid.
			Assert.Equal(2, context.FillDataTable<PersonObject>(table, Adults, new ColumnExpression("Id"), new ColumnExpression("Name")));
			table.Rows[0]["Name"] = "Anna";
			// Only the renamed row is changed, so one row is written, and the direct scalar read
			// confirms it reached the database.
			Assert.Equal(1, context.UpdateDataTable<PersonObject>(table, new ColumnExpression("Id"), new ColumnExpression("Name")));
			Assert.Equal("Anna", DatabaseFixture.Scalar("SELECT full_name FROM people WHERE person_id = 1"));
		}

		[Fact]
		public void RunsRawCommandsInsideARolledBackTransaction()
		{
			// The caller opens this connection, so the context runs on it without opening or
			// closing it.
			IDbConnection connection = DatabaseFixture.CreateConnection();
			connection.Open();
			DataContext onOpenConnection = new DataContext(connection);
			// The second context is built on the first one's transaction manager, so its commands
			// join the same transaction.
			DataContext sharing = new DataContext(onOpenConnection.TransactionManager);

			string id = onOpenConnection.BeginTransaction();
			// Age < 18 matches Bob and Dan.
			Assert.Equal(2, onOpenConnection.ExecuteNoQuery(Command("UPDATE people SET kind = 2 WHERE age < 18")));
			Assert.Equal(1, sharing.ExecuteNoQuery<PersonObject>(Command("DELETE FROM .[PersonObject] WHERE [Name] = 'Ann'")));
			// PostgreSQL returns COUNT(*) as bigint, so the scalar comes back as long.
			Assert.Equal(2L, sharing.ExecuteScalar(Command("SELECT COUNT(*) FROM people WHERE kind = 2")));
			// Ann was deleted through the other context inside the same transaction, so only 3
			// rows remain visible.
			Assert.Equal(3L, onOpenConnection.ExecuteScalar<PersonObject>(Command("SELECT COUNT(*) FROM .[PersonObject]")));
			using (IDataReader reader = sharing.ExecuteReader<PersonObject>(Command("SELECT [Name] FROM .[PersonObject] WHERE [Kind] = 2 ORDER BY [Id]")))
			{
				Assert.True(reader.Read());
				Assert.Equal("Bob", reader.GetString(0));
			}
			using (IDataReader reader = onOpenConnection.ExecuteReader(Command("SELECT COUNT(*) FROM people")))
			{
				Assert.True(reader.Read());
				Assert.Equal(3L, reader.GetInt64(0));
			}
			Assert.Equal("Bob,Cid,Dan", Names(sharing.ExecuteForDataTable(Command("SELECT full_name AS \"Name\" FROM people ORDER BY person_id"))));
			// The rollback goes through the sharing context using the id that the first context
			// returned, which works because both share one manager.
			sharing.RollbackTransaction(id);

			// After the rollback the caller's connection is still open, and the following count
			// shows all four rows back with kind 1.
			Assert.Equal(ConnectionState.Open, connection.State);
			Assert.Equal(4, onOpenConnection.GetCount<PersonObject>(new ConditionExpression("Kind", "=", 1)));
			connection.Close();
		}

		[Fact]
		public void ReadsOfNothingOrOfAPageGiveNullOrEmptyAndCloseTheConnection()
		{
			CommonCommand select = Command("SELECT [Id], [Name] FROM .[PersonObject] ORDER BY [Id]");
			// A condition that matches nothing yields null instead of an object.
			Assert.Null(context.GetData<PersonObject>(new ConditionExpression("Name", "=", "Nobody")));
			Assert.Null(context.GetData<PersonObject>(Command("SELECT [Id] FROM .[PersonObject] WHERE [Id] = 99")));
			Assert.Equal("Ann", context.GetData<PersonObject>(select).Name);
			// Skipping 4 of four rows gives an empty list, and taking 0 gives an empty sequence.
			Assert.Empty(context.ExecuteForList<PersonObject>(select, 4, 2));
			Assert.Empty(context.ExecuteQuery<PersonObject>(select, 0, 0));
			// After these reads the context's own connection is left closed.
			Assert.Equal(ConnectionState.Closed, context.Connection.State);
		}

		[Fact]
		public void ContextsFromTheConfigurationReadItsDatabase()
		{
			// The configured database is the shared one: only read it, and compare with a plain count.
			string connectionString = ConfigurationManager.ConnectionStrings["britelio"].ConnectionString;
			// Counted with a plain Npgsql connection so the expectation does not depend on
			// DataContext.
			long count;
			using (NpgsqlConnection connection = new NpgsqlConnection(connectionString))
			{
				connection.Open();
				using (NpgsqlCommand command = new NpgsqlCommand("SELECT COUNT(*) FROM people", connection))
					count = (long)command.ExecuteScalar();
			}
			// The parameterless context and the one named "second" must both reach a database with
			// this same people count.
			Assert.Equal(count, new DataContext().GetCount<PersonObject>());
			Assert.Equal(count, new DataContext("second").GetCount<PersonObject>());
		}
	}
}
