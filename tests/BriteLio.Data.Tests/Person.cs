using BriteLio.Data;

namespace BriteLio.Data.Tests
{
	/// <summary>A DataItem bound to its embedded definition BriteLio.Data.Tests.Person.xml (table people).</summary>
	public class Person : DataItem
	{
	}
}
