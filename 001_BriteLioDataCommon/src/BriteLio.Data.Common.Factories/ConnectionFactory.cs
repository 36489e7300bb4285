/*
 * Creates unopened connections through DbProviderFactories, either from a connectionStrings entry
 * of the application configuration or from an explicit provider and connection string. It also
 * translates between provider names and DatabaseType, where only SQL Server is known.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace BriteLio.Data.Common.Factories
{
	/// <summary>
	/// Makes connections from the application's &lt;connectionStrings&gt; (the first entry, or one by name;
	/// its providerName is the provider's invariant name) or from a provider and a connection string.
	/// </summary>
	public static class ConnectionFactory
	{
		public const string SqlServerProviderName = "System.Data.SqlClient";

		/// <summary>
		/// A null name picks the first configured entry. A name that is not configured, or an empty
		/// section, throws ConfigurationErrorsException.
		/// </summary>
		private static ConnectionStringSettings GetConnectionStringSettings(string connectionName)
		{
			ConnectionStringSettings settings = null;
			if (connectionName != null)
				settings = ConfigurationManager.ConnectionStrings[connectionName];
			else if (ConfigurationManager.ConnectionStrings.Count > 0)
				settings = ConfigurationManager.ConnectionStrings[0];
			if (settings == null)
				throw new ConfigurationErrorsException(string.Format("The configuration has no connection string '{0}'.", connectionName));
			return settings;
		}

		public static IDbConnection CreateConnection()
		{
			// The null selects the first entry of the connectionStrings section.
			return CreateConnection((string)null);
		}

		public static IDbConnection CreateConnection(string connectionName)
		{
			ConnectionStringSettings settings = GetConnectionStringSettings(connectionName);
			return CreateConnection(settings.ProviderName, settings.ConnectionString);
		}

		public static IDbConnection CreateConnection(DatabaseType databaseType, string connectionString)
		{
			return CreateConnection(GetProviderName(databaseType), connectionString);
		}

		public static IDbConnection CreateConnection(string providerName, string connectionString)
		{
			// GetFactory throws for a provider name that is not registered. The connection comes
			// back closed.
			IDbConnection connection = DbProviderFactories.GetFactory(providerName).CreateConnection();
			connection.ConnectionString = connectionString;
			return connection;
		}

		public static void GetConnectionSetting(out DatabaseType databaseType, out string providerName)
		{
			GetConnectionSetting(null, out databaseType, out providerName);
		}

		public static void GetConnectionSetting(string connectionName, out DatabaseType databaseType, out string providerName)
		{
			providerName = GetConnectionStringSettings(connectionName).ProviderName;
			databaseType = GetDatabaseType(providerName);
		}

		public static DatabaseType GetDatabaseType(string providerName)
		{
			// Only the exact invariant name System.Data.SqlClient counts, so
			// Microsoft.Data.SqlClient gives Unknown here. The connection overload below
			// recognizes both.
			return providerName == SqlServerProviderName ? DatabaseType.SqlServer : DatabaseType.Unknown;
		}

		public static string GetProviderName(DatabaseType databaseType)
		{
			if (databaseType == DatabaseType.SqlServer)
				return SqlServerProviderName;
			// Every other DatabaseType, Unknown included, throws, so
			// CreateConnection(DatabaseType, string) works only for SqlServer.
			throw new ArgumentException(string.Format("The database type {0} names no provider.", databaseType), "databaseType");
		}

		public static DatabaseType GetDatabaseType(IDbConnection connection)
		{
			// Decides by the full name of the connection's class, so a connection type from either
			// SqlClient namespace gives SqlServer.
			string typeName = connection.GetType().FullName;
			if (typeName.StartsWith("System.Data.SqlClient.") || typeName.StartsWith("Microsoft.Data.SqlClient."))
				return DatabaseType.SqlServer;
			return DatabaseType.Unknown;
		}
	}
}
