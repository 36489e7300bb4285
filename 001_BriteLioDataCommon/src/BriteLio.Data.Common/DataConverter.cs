namespace BriteLio.Data.Common
{
	/// <summary>
	/// Converts a value read from the database to the type of a property.
	/// </summary>
	public delegate object DataConverter(object value);
}
