/*
 * Checks the SQL text and parameter lists that CommonCommandBuilder derives from a type's embedded
 * table definition, with no database involved. Each command is flattened by Describe into one
 * string so a single equality covers text, parameter order and parameter settings. The tests cover
 * the default definition of Person, the rewriting of bracketed tokens in caller SQL, the error for
 * a type with no definition, and a named definition with aliases.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BriteLio.Data.Common;
using BriteLio.Data.Common.Builders;
using Xunit;

namespace BriteLio.Data.Tests
{
	public class CommonCommandBuilderTests
	{
		/// <summary>
		/// Renders a command as "text | name:DbType:SourceColumn:SourceVersion" per parameter,
		/// joined by ", ", with ":null" added only when SourceColumnNullMapping is set; a command
		/// without parameters ends in "| ".
		/// </summary>
		private static string Describe(CommonCommand command)
		{
			List<string> parts = new List<string>();
			foreach (CommonParameter p in command.Parameters)
				parts.Add(string.Format("{0}:{1}:{2}:{3}{4}", p.ParameterName, p.DbType, p.SourceColumn, p.SourceVersion, p.SourceColumnNullMapping ? ":null" : ""));
			return command.CommandText + " | " + string.Join(", ", parts);
		}

		[Fact]
		public void WritesTheSqlOfADefinedTable()
		{
			CommonCommandBuilder builder = new CommonCommandBuilder(typeof(Person));
			DataTableMapping mapping;
			const string columns = "person_id, full_name, age, salary, birth_date, active, kind";

			Assert.Equal("SELECT " + columns + " FROM people | ", Describe(builder.GetSelectCommand(out mapping)));
			Assert.Equal("people", mapping.SourceTable);
			Assert.Equal("Person", mapping.DataSetTable);
			Assert.Equal("full_name", mapping.ColumnMappings.GetByDataSetColumn("Name").SourceColumn);

			// The condition select binds the key column to the Original row version, so a changed
			// key still finds its stored row.
			Assert.Equal("SELECT " + columns + " FROM people WHERE person_id = @p1 | @p1:Int32:Id:Original",
				Describe(builder.GetConditionSelectCommand(out mapping)));

			DataTableMapping all = builder.DefaultDataTableMapping;
			// The identity column person_id is left out of the column list, and passing true
			// appends a SELECT of the new key by SCOPE_IDENTITY(); the six parameters follow the
			// column order.
			Assert.Equal("INSERT INTO people (full_name, age, salary, birth_date, active, kind) VALUES (@p1, @p2, @p3, @p4, @p5, @p6); "
				+ "SELECT person_id FROM people WHERE (person_id = SCOPE_IDENTITY()) | "
				+ "@p1:String:Name:Current, @p2:Int32:Age:Current, @p3:Decimal:Salary:Current, @p4:DateTime:BirthDate:Current, @p5:Boolean:Active:Current, @p6:Int32:Kind:Current",
				Describe(builder.GetInsertCommand(all, true)));

			// A mapping limited to Id, Name and Age makes the update set only full_name and age,
			// while Id becomes the key parameter @p3.
			DataTableMapping nameAndAge = builder.GetDataTableMapping(new string[] { "Id", "Name", "Age" });
			Assert.Equal("UPDATE people SET full_name = @p1, age = @p2 WHERE person_id = @p3 | @p1:String:Name:Current, @p2:Int32:Age:Current, @p3:Int32:Id:Original",
				Describe(builder.GetUpdateCommand(nameAndAge, false, false)));

			// With the last argument true, the WHERE clause also compares each set column with its
			// original value; the nullable age needs two parameters, @p5 as the null flag and @p6
			// as the value, so a row whose original age was NULL still matches.
			string concurrency = Describe(builder.GetUpdateCommand(nameAndAge, false, true));
			Assert.StartsWith("UPDATE people SET full_name = @p1, age = @p2 WHERE (person_id = @p3) AND (full_name = @p4) AND ((@p5 = 1 AND age IS NULL) OR (age = @p6)) | ", concurrency);
			Assert.Contains("@p5:Int32:Age:Original:null, @p6:Int32:Age:Original", concurrency);
			Assert.Equal("DELETE FROM people WHERE (person_id = @p1) | @p1:Int32:Id:Original", Describe(builder.GetDeleteCommand(builder.GetDataTableMapping(new string[] { "Id" }), true)));

			Assert.Equal("DELETE FROM people WHERE person_id = @p1 | @p1:Int32:Id:Original", Describe(builder.GetDeleteCommand(all, false)));
			Assert.Equal("SELECT COUNT(*) FROM people | ", Describe(builder.GetDataCountCommand()));
			Assert.Equal("SELECT COUNT(*) FROM people WHERE person_id = @p1 | @p1:Int32:Id:Original", Describe(builder.GetExistsCommand(all)));
		}

		[Fact]
		public void MapsColumnAndTableTokensToSourceNames()
		{
			CommonCommandBuilder builder = new CommonCommandBuilder(typeof(Person));
			CommonCommand condition = new CommonCommand();
			// [Column] tokens become source column names and .[Type] becomes the table name, while
			// the @name parameter and the literal 3 pass through unchanged.
			condition.CommandText = "SELECT [Id] FROM .[Person] WHERE [Name] LIKE @name AND [Age] > 3";
			condition.Parameters.Add(new CommonParameter("@name", DbType.String, ParameterDirection.Input, "Name", DataRowVersion.Current, false));

			CommonCommand mapped = builder.GetMappingCommand(condition);

			Assert.Equal("SELECT person_id FROM people WHERE full_name LIKE @name AND age > 3", mapped.CommandText);
			Assert.Single(mapped.Parameters);
		}

		[Fact]
		public void ATypeWithoutADefinitionNamesTheMissingResource()
		{
			// A type without an embedded definition fails, and the message names the resource it
			// looked for: the type's full name plus ".xml".
			Exception error = Assert.ThrowsAny<Exception>(() => new CommonCommandBuilder(typeof(CommonCommandBuilderTests)));
			Assert.Contains("BriteLio.Data.Tests.CommonCommandBuilderTests.xml", error.Message);
		}

		[Fact]
		public void ReadsANamedDefinitionWithAliases()
		{
			// The named definition "Short" gives full_name the alias person_name and the table the
			// alias p, and the mapping reports these aliases as its source names.
			CommonCommandBuilder builder = new CommonCommandBuilder(typeof(Person), "Short");
			DataTableMapping mapping;

			Assert.Equal("SELECT person_id, full_name AS person_name FROM people p", builder.GetSelectCommand(out mapping).CommandText);
			Assert.Equal("p", mapping.SourceTable);
			Assert.Equal("person_name", mapping.ColumnMappings.GetByDataSetColumn("Name").SourceColumn);
			Assert.Equal(new string[] { "Id" }, builder.GetPrimaryKeyNames());
		}
	}
}
