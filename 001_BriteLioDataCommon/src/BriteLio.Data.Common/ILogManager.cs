using System.Data;

namespace BriteLio.Data.Common
{
	/// <summary>
	/// Records the commands an adapter runs.
	/// </summary>
	public interface ILogManager
	{
		void WriteLog(IDbCommand command);
	}
}
