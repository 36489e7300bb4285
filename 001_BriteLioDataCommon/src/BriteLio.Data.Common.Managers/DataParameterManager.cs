using System.Data;
using System.Data.Common;

namespace BriteLio.Data.Common.Managers
{
	public static class DataParameterManager
	{
		/// <summary>
		/// Whether the parameter stands for "the column is null" (SourceColumnNullMapping) rather than a value.
		/// </summary>
		public static bool GetSourceColumnNullMapping(IDbDataParameter parameter)
		{
			DbParameter dbParameter = parameter as DbParameter;
			return dbParameter != null && dbParameter.SourceColumnNullMapping;
		}
	}
}
