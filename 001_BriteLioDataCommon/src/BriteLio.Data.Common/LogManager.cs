using System.Data;
using System.Diagnostics;

namespace BriteLio.Data.Common
{
	/// <summary>
	/// Writes the text of each command to System.Diagnostics.Trace.
	/// </summary>
	public class LogManager : ILogManager
	{
		public virtual void WriteLog(IDbCommand command)
		{
			Trace.WriteLine(command.CommandText, "BriteLio");
		}
	}
}
