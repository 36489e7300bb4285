namespace BriteLio.Data.Common
{
	/// <summary>
	/// How a DataTable's changed rows are saved.
	/// </summary>
	public enum UpdateBehavior
	{
		/// <summary>Stop at the first failing row.</summary>
		Standard,
		/// <summary>Go on past a failing row (ContinueUpdateOnError).</summary>
		Continue,
		/// <summary>All rows or none.</summary>
		Transactional
	}
}
