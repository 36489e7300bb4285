using System;

namespace BriteLio.Data.Expressions
{
	/// <summary>
	/// A column of a definition, named by its ColumnName.
	/// </summary>
	[Serializable]
	public class ColumnExpression
	{
		private string columnName;
		public string ColumnName
		{
			get
			{
				return columnName;
			}
		}

		public ColumnExpression(string columnName)
		{
			this.columnName = columnName;
		}
	}
}
