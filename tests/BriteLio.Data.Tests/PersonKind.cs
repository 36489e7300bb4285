namespace BriteLio.Data.Tests
{
	/// <summary>The kind of a PersonObject, stored as its number in people.kind.</summary>
	public enum PersonKind
	{
		/// <summary>
		/// These numbers are what people.kind stores; renumbering changes the meaning of existing
		/// rows.
		/// </summary>
		Staff = 1,
		Guest = 2
	}
}
