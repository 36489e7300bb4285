using System.Collections;

namespace BriteLio.Data.Providers.Adapters
{
	/// <summary>
	/// Delegates creation of DataObject list
	/// </summary>
	public delegate IList CreateDataObjectListDelegate();
}
