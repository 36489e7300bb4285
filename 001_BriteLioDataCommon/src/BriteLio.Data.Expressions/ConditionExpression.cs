using System;

namespace BriteLio.Data.Expressions
{
	/// <summary>
	/// A WHERE condition: a column compared with a value (=, &lt;&gt;, &lt;, &lt;=, &gt;, &gt;=, LIKE),
	/// a column IS NULL / IS NOT NULL, or two conditions joined by AND or OR.
	/// </summary>
	[Serializable]
	public class ConditionExpression
	{
		private string columnName;
		private string comparison;
		private object value;
		private ConditionExpression left;
		private ConditionExpression right;

		public string ColumnName
		{
			get
			{
				return columnName;
			}
		}

		/// <summary>
		/// The comparison of a column ("=", "LIKE", "IS NULL", ...), or "AND" / "OR" for two joined conditions.
		/// </summary>
		public string Comparison
		{
			get
			{
				return comparison;
			}
		}

		public object Value
		{
			get
			{
				return value;
			}
		}

		public ConditionExpression Left
		{
			get
			{
				return left;
			}
		}

		public ConditionExpression Right
		{
			get
			{
				return right;
			}
		}

		public ConditionExpression(string columnName, string comparison, object value)
		{
			this.columnName = columnName;
			this.comparison = comparison.Trim().ToUpperInvariant();
			this.value = value;
		}

		/// <summary>
		/// A column IS NULL (isNull true) or IS NOT NULL.
		/// </summary>
		public ConditionExpression(string columnName, bool isNull)
			: this(columnName, isNull ? "IS NULL" : "IS NOT NULL", null)
		{
		}

		private ConditionExpression(ConditionExpression left, string comparison, ConditionExpression right)
		{
			this.left = left;
			this.comparison = comparison;
			this.right = right;
		}

		public static ConditionExpression And(ConditionExpression left, ConditionExpression right)
		{
			return new ConditionExpression(left, "AND", right);
		}

		public static ConditionExpression Or(ConditionExpression left, ConditionExpression right)
		{
			return new ConditionExpression(left, "OR", right);
		}
	}
}
