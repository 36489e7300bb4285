/*
 * Prepares the PostgreSQL test database once for the Database collection and gives tests raw SQL
 * helpers that bypass the adapters, so asserts read the stored state directly. Each helper call
 * opens its own connection.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Npgsql;
using Xunit;

namespace BriteLio.Data.Tests
{
	/// <summary>
	/// Registers Npgsql, creates the test schema once and gives connections and a few SQL helpers.
	/// </summary>
	public class DatabaseFixture
	{
		/// <summary>
		/// An environment variable overrides the local default.
		/// </summary>
		public static readonly string ConnectionString = Environment.GetEnvironmentVariable("BRITELIO_TEST_CONNECTION")
			?? "Host=localhost;Username=britelio;Password=britelio;Database=britelio";

		public DatabaseFixture()
		{
			// Selects Npgsql's legacy timestamp handling of DateTime values before any connection
			// opens.
			AppContext.SetSwitch("Npgsql.EnableLegacyTimestampBehavior", true);
			// Registers the factory with DbProviderFactories under the invariant name Npgsql.
			DbProviderFactories.RegisterFactory("Npgsql", NpgsqlFactory.Instance);
			// schema.sql is read from the test output directory.
			Execute(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")));
		}

		public static IDbConnection CreateConnection()
		{
			return new NpgsqlConnection(ConnectionString);
		}

		public static object Scalar(string sql)
		{
			using (NpgsqlConnection connection = new NpgsqlConnection(ConnectionString))
			{
				connection.Open();
				using (NpgsqlCommand command = new NpgsqlCommand(sql, connection))
					return command.ExecuteScalar();
			}
		}

		public static void Execute(string sql)
		{
			Scalar(sql);
		}

		public static long Count(string table)
		{
			return Convert.ToInt64(Scalar("SELECT COUNT(*) FROM " + table));
		}
	}

	/// <summary>
	/// xUnit creates one DatabaseFixture for all classes in this collection and runs them one after
	/// another.
	/// </summary>
	[CollectionDefinition("Database")]
	public class DatabaseCollection : ICollectionFixture<DatabaseFixture>
	{
	}
}
