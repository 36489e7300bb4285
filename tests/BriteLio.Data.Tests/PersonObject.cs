/*
 * Plain object with one field and property per people column. Its ToString joins the values with |
 * so whole objects can be compared as one string.
 */
using System;
using System.Globalization;

namespace BriteLio.Data.Tests
{
	/// <summary>A plain object bound to its embedded definition BriteLio.Data.Tests.PersonObject.xml (table people).</summary>
	public class PersonObject
	{
		private int id;
		private string name;
		private int? age;
		private decimal salary;
		private DateTime birthDate;
		private bool active;
		private PersonKind kind;

		public int Id { get { return id; } set { id = value; } }
		public string Name { get { return name; } set { name = value; } }
		public int? Age { get { return age; } set { age = value; } }
		public decimal Salary { get { return salary; } set { salary = value; } }
		public DateTime BirthDate { get { return birthDate; } set { birthDate = value; } }
		public bool Active { get { return active; } set { active = value; } }
		public PersonKind Kind { get { return kind; } set { kind = value; } }

		public override string ToString()
		{
			// Uses invariant culture, salary to at most two decimals and the date as yyyy-MM-dd:
			// Ann gives 1|Ann|30|1030|1990-05-06|True|Guest, and a null age leaves an empty field.
			return string.Format(CultureInfo.InvariantCulture, "{0}|{1}|{2}|{3:0.##}|{4:yyyy-MM-dd}|{5}|{6}", id, name, age, salary, birthDate, active, kind);
		}
	}
}
