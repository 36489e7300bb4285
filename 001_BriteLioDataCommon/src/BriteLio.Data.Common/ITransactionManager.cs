using System.Data;

namespace BriteLio.Data.Common
{
	/// <summary>
	/// Begins, commits and rolls back transactions, named by opaque IDs.
	/// </summary>
	public interface ITransactionManager
	{
		string BeginTransaction();
		string BeginTransaction(IsolationLevel isolationLevel);
		void CommitTransaction();
		void CommitTransaction(string transactionID);
		void RollbackTransaction();
		void RollbackTransaction(string transactionID);
	}
}
