/*
 * Typed people table whose auto-increment Id is the primary key; new rows take -1, -2 and so on
 * until a save writes back the database key.
 */
using System;
using System.Data;

namespace BriteLio.Data.Tests
{
	/// <summary>A typed DataTable over the people table (definition BriteLio.Data.Tests.PersonTable.xml).</summary>
	public class PersonTable : DataTable
	{
		public PersonTable() : base("Person")
		{
			DataColumn id = Columns.Add("Id", typeof(int));
			id.AutoIncrement = true;
			id.AutoIncrementSeed = -1;
			id.AutoIncrementStep = -1;
			Columns.Add("Name", typeof(string));
			Columns.Add("Age", typeof(int));
			Columns.Add("Salary", typeof(decimal));
			Columns.Add("BirthDate", typeof(DateTime));
			Columns.Add("Active", typeof(bool));
			Columns.Add("Kind", typeof(int));
			PrimaryKey = new DataColumn[] { id };
		}
	}
}
