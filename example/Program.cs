/*
 * Sets up a Postgres table for Chore objects, then runs a full cycle on it through one
 * DataContext: insert two chores, query the open ones, mark one done, count, and delete it.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

using BriteLio.Data.Common;
using BriteLio.Data.Expressions;
using BriteLio.Data.Providers;
using Npgsql;

namespace BriteLio.Example
{
	/// <summary>
	/// What a caller of BriteLio does: register the provider, open a DataContext from the configuration,
	/// then create, read, update, count and delete objects.
	/// </summary>
	public static class Program
	{
		public static void Main()
		{
			// Registers Npgsql under the invariant name "Npgsql" before the context is created, so
			// the provider is in place beforehand.
			DbProviderFactories.RegisterFactory("Npgsql", NpgsqlFactory.Instance);
			DataContext context = new DataContext();

			CommonCommand create = new CommonCommand();
			// Dropping the table first gives every run an empty table, so the counts are always
			// "Done chores: 1 of 2" and "Chores left: 1".
			create.CommandText = "DROP TABLE IF EXISTS example_chores; "
				+ "CREATE TABLE example_chores (chore_id serial PRIMARY KEY, title text NOT NULL, done boolean NOT NULL)";
			context.ExecuteNoQuery(create);
			Console.WriteLine("Created table example_chores");

			foreach (string title in new string[] { "Write the report", "Water the plants" })
			{
				// Done keeps the bool default false, so both new rows match the query below.
				Chore chore = new Chore();
				chore.Title = title;
				Console.WriteLine("Inserted '{0}': {1} row", title, context.Insert(chore));
			}

			IList<Chore> open = context.QueryForList<Chore>(new ConditionExpression("Done", "=", false));
			foreach (Chore chore in open)
				Console.WriteLine("Read #{0} '{1}' done={2}", chore.Id, chore.Title, chore.Done);

			// Indexing needs at least one row; this object carries the Id loaded from the
			// database.
			Chore first = open[0];
			first.Done = true;
			Console.WriteLine("Updated #{0} to done: {1} row", first.Id, context.Update(first));
			Console.WriteLine("Done chores: {0} of {1}", context.GetCount<Chore>(new ConditionExpression("Done", "=", true)), context.GetCount<Chore>());

			Console.WriteLine("Deleted #{0}: {1} row", first.Id, context.Delete(first));
			Console.WriteLine("Chores left: {0}", context.GetCount<Chore>());
		}
	}
}
