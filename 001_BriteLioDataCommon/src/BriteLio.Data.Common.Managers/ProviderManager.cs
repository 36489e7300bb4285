/*
 * Reports whether DbProviderFactories has a factory registered under an invariant name.
 */
using System.Data.Common;

namespace BriteLio.Data.Common.Managers
{
	/// <summary>
	/// Answers which ADO.NET providers DbProviderFactories knows.
	/// </summary>
	public class ProviderManager
	{
		private static readonly ProviderManager instance = new ProviderManager();
		public static ProviderManager Instance
		{
			get
			{
				return instance;
			}
		}

		public bool ProviderExists(string providerName)
		{
			DbProviderFactory factory;
			// A null name answers false without asking DbProviderFactories.
			return providerName != null && DbProviderFactories.TryGetFactory(providerName, out factory);
		}
	}
}
