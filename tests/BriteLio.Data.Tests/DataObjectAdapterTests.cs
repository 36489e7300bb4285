/*
 * Exercises DataObjectAdapter, which maps table rows onto plain PersonObject properties, against
 * the PostgreSQL people table. Each test starts from an empty table with identity restarted, and
 * Seed inserts four people through the adapter itself. Objects are compared through their ToString
 * form Id|Name|Age|Salary|BirthDate|Active|Kind, so one string covers every property. Property
 * access is checked both through the dynamic proxy and through reflection, and the tests also
 * cover custom object and list factories and value conversions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BriteLio.Data.Expressions;
using BriteLio.Data.Providers.Adapters;
using BriteLio.Data.Providers.Exceptions;
using Xunit;

namespace BriteLio.Data.Tests
{
	[Collection("Database")]
	public class DataObjectAdapterTests
	{
		public DataObjectAdapterTests()
		{
			// Restarting the identity makes the first insert in each test get id 1.
			DatabaseFixture.Execute("TRUNCATE people RESTART IDENTITY");
		}

		private static PersonObject NewPerson(string name, int age)
		{
			PersonObject person = new PersonObject();
			person.Name = name;
			person.Age = age;
			person.Salary = 1000m + age;
			person.BirthDate = new DateTime(2000, 1, 2);
			person.Active = true;
			person.Kind = PersonKind.Staff;
			return person;
		}

		/// <summary>
		/// UseDynamicProxy chooses how properties are reached; the failure test shows that each way
		/// raises a different exception for a missing property.
		/// </summary>
		private static DataObjectAdapter Adapter(bool useDynamicProxy)
		{
			DataObjectAdapter adapter = new DataObjectAdapter(typeof(PersonObject), DatabaseFixture.CreateConnection());
			adapter.UseDynamicProxy = useDynamicProxy;
			return adapter;
		}

		/// <summary>Ann 23, Bob 24, Cid 25, Dan 26 (ids 1-4).</summary>
		private static DataObjectAdapter Seed()
		{
			// Seeding goes through the proxy adapter.
			DataObjectAdapter adapter = Adapter(true);
			foreach (string name in new string[] { "Ann", "Bob", "Cid", "Dan" })
				Assert.Equal(1, adapter.Insert(NewPerson(name, 20 + name.Length + name[0] - 'A')));
			return adapter;
		}

		private static string Names(IEnumerable people)
		{
			return string.Join(",", people.Cast<PersonObject>().Select(p => p.Name));
		}

		private static string Describe(IEnumerable people)
		{
			return string.Join(";", people.Cast<PersonObject>().Select(p => p.ToString()));
		}

		[Fact]
		public void ReadsAnObjectByKeysOrConditionWithAllOrSomeColumns()
		{
			DataObjectAdapter adapter = Seed();

			// Kind prints as its enum name, and Salary is 1000 + age.
			Assert.Equal("2|Bob|24|1024|2000-01-02|True|Staff", adapter.GetDataByPrimaryKey(2).ToString());
			// Only Id and Name are read; Age is nullable and prints empty, and the other
			// properties keep their defaults.
			Assert.Equal("3|Cid||0|0001-01-01|False|0", adapter.GetData(new object[] { 3 }, new string[] { "Id", "Name" }).ToString());
			PersonObject known = new PersonObject();
			known.Id = 4;
			// GetData fills the object passed in and returns that same instance.
			Assert.Same(known, adapter.GetData(known));
			Assert.Equal("Dan", known.Name);
			PersonObject filled = new PersonObject();
			Assert.Equal(1, adapter.Fill(filled, new object[] { 2 }));
			Assert.Equal(1, adapter.Fill(filled, new object[] { 3 }, new string[] { "Id", "Name" }));
			// The first Fill loaded all of Bob, and the second replaced only Id and Name with
			// Cid's, so Bob's age, salary and other values remain.
			Assert.Equal("3|Cid|24|1024|2000-01-02|True|Staff", filled.ToString());
			// An unknown key fills nothing and returns 0, whether or not columns are listed.
			Assert.Equal(0, adapter.Fill(new PersonObject(), new object[] { 99 }));
			Assert.Equal(0, adapter.Fill(new PersonObject(), new object[] { 99 }, new string[] { "Id", "Name" }));

			Assert.Equal("Dan", ((PersonObject)adapter.GetDataByCondition(DataItemAdapterTests.Condition("WHERE [Name] = @name", "@name", DbType.String, "Dan"))).Name);
			// Age >= 25 matches Cid and Dan, and the single-object read returns Cid.
			Assert.Equal("3|Cid||0|0001-01-01|False|0", adapter.GetDataByCondition(new string[] { "Id", "Name" }, new ConditionExpression("Age", ">=", 25)).ToString());
			Assert.Null(adapter.GetDataByCondition(new ConditionExpression("Name", "=", "Nobody")));
		}

		[Fact]
		public void ReadsListsAndEnumeratorsWholeAndPaged()
		{
			DataObjectAdapter adapter = Seed();

			IList all = adapter.GetDataList();
			// The default list type is List<PersonObject>.
			Assert.IsType<List<PersonObject>>(all);
			Assert.Equal("Ann,Bob,Cid,Dan", Names(all));
			Assert.Equal("Bob,Cid", Names(adapter.GetDataList(1, 2)));
			// Age > 23 leaves out Ann.
			Assert.Equal("Bob,Cid,Dan", Names(adapter.GetDataList(DataItemAdapterTests.Condition("WHERE [Age] > @age", "@age", DbType.Int32, 23))));
			// Age > 24 gives Cid and Dan; skipping 1 leaves Dan.
			Assert.Equal("Dan", Names(adapter.GetDataList(new string[] { "Name" }, new ConditionExpression("Age", ">", 24), 1, 5)));
			Assert.Equal("Ann,Bob,Cid,Dan", Names(adapter.GetEnumerator()));
			Assert.Equal("Cid,Dan", Names(adapter.GetEnumerator(new string[] { "Name" }, 2, 5)));
			ConditionExpression condition = ConditionExpression.Or(new ConditionExpression("Name", "LIKE", "A%"), new ConditionExpression("Age", "<", 24));
			// Only Ann is 'A%' or under 24.
			Assert.Equal("Ann", Names(adapter.GetEnumerator(condition)));
		}

		[Fact]
		public void InsertsUpdatesSavesAndDeletes()
		{
			DataObjectAdapter adapter = Seed();
			PersonObject ann = (PersonObject)adapter.GetDataByPrimaryKey(1);
			ann.Name = "Anna";
			Assert.Equal(1, adapter.Update(ann));
			PersonObject other = NewPerson("Bobby", 40);
			other.Id = 99;
			Assert.Equal(1, adapter.Update(new object[] { 2 }, other));
			other.Name = "Cidney";
			// Only Id and Name are written, so Cid keeps age 25 and salary 1025.
			Assert.Equal(1, adapter.UpdateByPrimaryKey(3, other, new string[] { "Id", "Name" }));
			Assert.Equal("1|Anna|23|1023|2000-01-02|True|Staff", adapter.GetDataByPrimaryKey(1).ToString());
			Assert.Equal("2|Bobby|40|1040|2000-01-02|True|Staff", adapter.GetDataByPrimaryKey(2).ToString());
			Assert.Equal("3|Cidney|25|1025|2000-01-02|True|Staff", adapter.GetDataByPrimaryKey(3).ToString());

			// A new object has no stored key, so Save inserts it as id 5.
			Assert.Equal(1, adapter.Save(NewPerson("Eve", 50)));
			PersonObject saved = (PersonObject)adapter.GetDataByPrimaryKey(5);
			saved.Age = 51;
			Assert.Equal(1, adapter.Save(saved));
			Assert.Equal(5L, DatabaseFixture.Count("people"));
			Assert.Equal(51, ((PersonObject)adapter.GetDataByPrimaryKey(5)).Age);
			// Only Name, Active and Kind are inserted; the other columns read back as an empty
			// Age, zero Salary and the minimum date.
			Assert.Equal(1, adapter.Insert(NewPerson("Fay", 60), new string[] { "Name", "Active", "Kind" }));
			Assert.Equal("6|Fay||0|0001-01-01|True|Staff", adapter.GetDataByPrimaryKey(6).ToString());

			Assert.True(adapter.Exists(saved));
			Assert.Equal(1, adapter.Delete(saved));
			Assert.False(adapter.ExistsByPrimaryKey(5));
			Assert.Equal(1, adapter.Delete(new object[] { 4 }));
			// Six rows minus the two deleted leave four.
			Assert.Equal(4L, DatabaseFixture.Count("people"));
		}

		[Fact]
		public void UpdateByConditionChangesTheRowsTheConditionNames()
		{
			DataObjectAdapter adapter = Seed();
			PersonObject zed = NewPerson("Zed", 70);

			// LIKE '%n' matches Ann and Dan, and only Age is written, so both become 70 and keep
			// their names.
			Assert.Equal(2, adapter.UpdateByCondition(zed, new ColumnExpression[] { new ColumnExpression("Age") }, new ConditionExpression("Name", "LIKE", "%n")));
			// Without a column list every column is written, so Bob's row becomes Zed 70 with
			// salary 1070.
			Assert.Equal(1, adapter.UpdateByCondition(zed, new ConditionExpression("Name", "=", "Bob")));

			// Ann, Bob and Dan are now 70, so only Cid is under 70.
			Assert.Equal("Cid", Names(adapter.GetDataList(new ConditionExpression("Age", "<", 70))));
			Assert.Equal("2|Zed|70|1070|2000-01-02|True|Staff", adapter.GetDataByPrimaryKey(2).ToString());
			Assert.Equal("Ann", ((PersonObject)adapter.GetDataByPrimaryKey(1)).Name);
		}

		[Fact]
		public void BothWaysOfReachingPropertiesGiveTheSameObjects()
		{
			DataObjectAdapter proxy = Adapter(true);
			DataObjectAdapter reflection = Adapter(false);
			PersonObject gus = NewPerson("Gus", 30);
			// A null Age and a non-default Kind check that both access paths handle a nullable
			// value and an enum.
			gus.Age = null;
			gus.Kind = PersonKind.Guest;
			Assert.Equal(1, reflection.Insert(gus));
			Assert.Equal(1, proxy.Insert(NewPerson("Pat", 31)));
			string[] idAndKind = new string[] { "Id", "Kind" };

			Assert.Equal("1|Gus||1030|2000-01-02|True|Guest;2|Pat|31|1031|2000-01-02|True|Staff", Describe(proxy.GetDataList()));
			// Both adapters read the same rows and must give identical strings.
			Assert.Equal(Describe(proxy.GetDataList()), Describe(reflection.GetDataList()));
			Assert.Equal(Describe(proxy.GetEnumerator(idAndKind, 0, 5)), Describe(reflection.GetEnumerator(idAndKind, 0, 5)));
			Assert.Equal(proxy.GetDataByPrimaryKey(1).ToString(), reflection.GetDataByPrimaryKey(1).ToString());
			Assert.Equal(proxy.GetData(new object[] { 1 }, idAndKind).ToString(), reflection.GetData(new object[] { 1 }, idAndKind).ToString());
		}

		[Fact]
		public void ADefinitionColumnWithoutAPropertyFails()
		{
			Seed();
			// Person is a DataItem: the columns of its definition (Id, Name, ...) are no properties of it.
			DataObjectAdapter adapter = new DataObjectAdapter(typeof(Person), DatabaseFixture.CreateConnection());

			// Through the proxy a missing property raises ObjectAccessorException; reads and
			// inserts both fail.
			Assert.Throws<ObjectAccessorException>(() => adapter.GetDataByPrimaryKey(1));
			Assert.Throws<ObjectAccessorException>(() => adapter.Insert(new Person()));
			adapter.UseDynamicProxy = false;
			// With reflection the same reads and inserts raise MissingMemberException instead.
			Assert.Throws<MissingMemberException>(() => adapter.GetDataByPrimaryKey(1));
			Assert.Throws<MissingMemberException>(() => adapter.GetDataList());
			Assert.Throws<MissingMemberException>(() => adapter.Insert(new Person()));
		}

		[Fact]
		public void CreateMethodsWhenSetMakeTheObjectsAndTheList()
		{
			DataObjectAdapter adapter = Seed();
			List<PersonObject> made = new List<PersonObject>();
			ArrayList list = new ArrayList();
			// When set, these delegates create each object and the list in place of the defaults,
			// and made records every object created.
			adapter.CreateDataObjectMethod = delegate { PersonObject person = new PersonObject(); made.Add(person); return person; };
			adapter.CreateDataObjectListMethod = delegate { return list; };

			// The adapter returns the very list that the delegate provided.
			Assert.Same(list, adapter.GetDataList(1, 2));
			Assert.Equal(made, list.Cast<PersonObject>());
			Assert.Equal("Bob,Cid", Names(made));
			// A single-object read also goes through the creator: made holds Bob and Cid from the
			// page and then Dan as its third entry.
			Assert.Same(adapter.GetDataByPrimaryKey(4), made[2]);
		}

		[Fact]
		public void ConvertsValuesBetweenTheDatabaseAndThePropertyTypes()
		{
			DataObjectAdapter adapter = Adapter(true);
			PersonObject person = NewPerson("Nil", 0);
			person.Age = null;
			person.Kind = PersonKind.Guest;
			person.Salary = 1234.56m;
			person.BirthDate = new DateTime(1999, 12, 31, 23, 59, 58);
			person.Active = false;
			adapter.Insert(person);

			// Read as text directly from the table: the null Age stays NULL, Guest is stored as 2,
			// and the decimal, timestamp and false come through unchanged.
			Assert.Equal("true|2|1234.56|1999-12-31 23:59:58|false", DatabaseFixture.Scalar("SELECT (age IS NULL)::text || '|' || kind || '|' || salary || '|' || birth_date || '|' || active FROM people"));
			PersonObject read = (PersonObject)adapter.GetDataByPrimaryKey(1);
			Assert.Null(read.Age);
			Assert.Equal(PersonKind.Guest, read.Kind);
			Assert.Equal(1234.56m, read.Salary);
			Assert.Equal(new DateTime(1999, 12, 31, 23, 59, 58), read.BirthDate);
			Assert.False(read.Active);
			// The list read converts values the same way as the single read.
			Assert.Equal(read.ToString(), adapter.GetDataList()[0].ToString());
		}
	}
}
