namespace BriteLio.Data.Providers.Adapters
{
	/// <summary>
	/// Delegates creation of DataObject
	/// </summary>
	public delegate object CreateDataObjectDelegate();
}
