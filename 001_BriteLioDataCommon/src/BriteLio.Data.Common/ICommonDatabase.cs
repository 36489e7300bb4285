using System.Data;

namespace BriteLio.Data.Common
{
	/// <summary>
	/// Runs commands on a connection, inside its open transaction if there is one.
	/// </summary>
	public interface ICommonDatabase
	{
		int ExecuteNonQueryCommand(IDbCommand command);
		IDataReader ExecuteReaderCommand(IDbCommand command);
		object ExecuteScalarCommand(IDbCommand command);
		int ExecuteNonQueryCommand(CommonCommand commonCommand);
		IDataReader ExecuteReaderCommand(CommonCommand commonCommand);
		object ExecuteScalarCommand(CommonCommand commonCommand);
	}
}
