using System.Collections;

namespace BriteLio.Data.Common
{
	/// <summary>
	/// Creates an object of one type and lists of it.
	/// </summary>
	public interface IObjectCreater
	{
		object CreateObject();
		IList CreateObjectList();
	}
}
