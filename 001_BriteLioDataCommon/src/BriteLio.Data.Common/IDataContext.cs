namespace BriteLio.Data.Common
{
	/// <summary>
	/// A typed facade over a data provider (DataContext); no member is called through it.
	/// </summary>
	public interface IDataContext
	{
	}
}
