using System;

namespace BriteLio.Data.Expressions
{
	/// <summary>
	/// A table of a definition, named by its TableName; equal by name.
	/// </summary>
	[Serializable]
	public class TableExpression
	{
		private string tableName;
		public string TableName
		{
			get
			{
				return tableName;
			}
		}

		public TableExpression(string tableName)
		{
			this.tableName = tableName;
		}

		public override bool Equals(object obj)
		{
			TableExpression other = obj as TableExpression;
			return other != null && other.tableName == this.tableName;
		}

		public override int GetHashCode()
		{
			return tableName == null ? 0 : tableName.GetHashCode();
		}
	}
}
