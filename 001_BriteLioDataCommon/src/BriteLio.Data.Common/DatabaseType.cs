namespace BriteLio.Data.Common
{
	/// <summary>
	/// The database dialect a connection speaks.
	/// </summary>
	public enum DatabaseType
	{
		Unknown = 0,
		/// <summary>SQL Server, the dialect CommonCommandBuilder writes (invariant name System.Data.SqlClient).</summary>
		SqlServer
	}
}
