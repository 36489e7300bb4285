using System.Data;
using System.Data.Common;

using BriteLio.Data.Common.Builders;

namespace BriteLio.Data.Common.Factories
{
	/// <summary>
	/// Makes data adapters of the connection's provider (or, failing that, of the named provider)
	/// whose select command is a CommonCommand on the connection.
	/// </summary>
	public class DataAdapterFactory
	{
		private IDbConnection connection;
		private string providerName;

		public DataAdapterFactory(IDbConnection connection, DatabaseType databaseType, string providerName)
		{
			this.connection = connection;
			this.providerName = providerName;
		}

		public IDataAdapter CreateDataAdapter(CommonCommand command)
		{
			DbProviderFactory factory = null;
			DbConnection dbConnection = connection as DbConnection;
			if (dbConnection != null)
				factory = DbProviderFactories.GetFactory(dbConnection);
			if (factory == null)
				factory = DbProviderFactories.GetFactory(providerName);
			DbDataAdapter dataAdapter = factory.CreateDataAdapter();
			dataAdapter.SelectCommand = (DbCommand)CommandBuilder.CreateCommand(connection, command);
			return dataAdapter;
		}
	}
}
