/*
 * Hands out the same TransactionManager for the same connection object, creating it on the first
 * request under a lock, because Add throws on a key that is already present.
 */
using System.Data;
using System.Runtime.CompilerServices;

namespace BriteLio.Data.Common.Factories
{
	/// <summary>
	/// Gives one TransactionManager per connection.
	/// </summary>
	public static class TransactionManagerFactory
	{
		/// <summary>
		/// A ConditionalWeakTable compares keys by reference and does not keep the connection
		/// alive. The manager is dropped once its connection is collected.
		/// </summary>
		private static ConditionalWeakTable<IDbConnection, TransactionManager> managers = new ConditionalWeakTable<IDbConnection, TransactionManager>();

		public static TransactionManager CreateTransactionManager(IDbConnection connection)
		{
			lock (managers)
			{
				TransactionManager transactionManager;
				if (!managers.TryGetValue(connection, out transactionManager))
				{
					transactionManager = new TransactionManager(connection);
					managers.Add(connection, transactionManager);
				}
				return transactionManager;
			}
		}
	}
}
