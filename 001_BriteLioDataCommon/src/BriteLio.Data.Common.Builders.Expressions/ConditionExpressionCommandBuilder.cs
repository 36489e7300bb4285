/*
 * Turns a tree of conditions into the text and parameters of a WHERE clause. GetExpressionCommand
 * starts the text with "WHERE " and walks the tree depth-first, left side before right, through
 * AppendExpression. Every value comparison adds one parameter to the same CommonCommand, and the
 * current parameter count names the next one. DbTypes come from the column map given to the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

using BriteLio.Data.Expressions;

namespace BriteLio.Data.Common.Builders.Expressions
{
	/// <summary>
	/// Writes a ConditionExpression as a "WHERE ..." CommonCommand: columns as [ColumnName] tokens,
	/// values as parameters @c1, @c2, ... typed from the columns' DbTypes.
	/// </summary>
	public class ConditionExpressionCommandBuilder
	{
		public const string PARAMETERNAMEFORMAT = "@c{0}";

		private ConditionExpression conditionExpression;
		private Dictionary<string, DbType> columnsDbTypes;
		private TableExpression tableExpression;

		public TableExpression TableExpression
		{
			get
			{
				return tableExpression;
			}
		}

		public ConditionExpressionCommandBuilder(ConditionExpression conditionExpression, Dictionary<string, DbType> columnsDbTypes, TableExpression tableExpression)
		{
			this.conditionExpression = conditionExpression;
			this.columnsDbTypes = columnsDbTypes;
			this.tableExpression = tableExpression;
		}

		public CommonCommand GetExpressionCommand()
		{
			CommonCommand commonCommand = new CommonCommand();
			StringBuilder commandTextStringBuilder = new StringBuilder("WHERE ");
			AppendExpression(conditionExpression, commonCommand, commandTextStringBuilder);
			commonCommand.CommandText = commandTextStringBuilder.ToString();
			return commonCommand;
		}

		private void AppendExpression(ConditionExpression expression, CommonCommand commonCommand, StringBuilder commandTextStringBuilder)
		{
			// Comparison is matched exactly and case-sensitively, so "and" or "BETWEEN" reach the
			// default branch and throw NotSupportedException.
			switch (expression.Comparison)
			{
				case "AND":
				case "OR":
					// Each side gets its own parentheses, so nesting keeps its grouping. With Name
					// = "x" on the left and Age > 3 on the right, the text is WHERE ([Name] = @c1)
					// AND ([Age] > @c2).
					commandTextStringBuilder.Append("(");
					AppendExpression(expression.Left, commonCommand, commandTextStringBuilder);
					commandTextStringBuilder.AppendFormat(") {0} (", expression.Comparison);
					AppendExpression(expression.Right, commonCommand, commandTextStringBuilder);
					commandTextStringBuilder.Append(")");
					break;
				case "IS NULL":
				case "IS NOT NULL":
					commandTextStringBuilder.AppendFormat("[{0}] {1}", expression.ColumnName, expression.Comparison);
					break;
				case "=":
				case "<>":
				case "<":
				case "<=":
				case ">":
				case ">=":
				case "LIKE":
					// Numbering from the current parameter count keeps names unique across the
					// whole tree: the first value is @c1 and the second @c2, whatever depth they
					// sit at.
					string parameterName = string.Format(PARAMETERNAMEFORMAT, commonCommand.Parameters.Count + 1);
					DbType dbType;
					// A column missing from the map still gets a parameter, typed DbType.Object.
					if (!columnsDbTypes.TryGetValue(expression.ColumnName, out dbType))
						dbType = DbType.Object;
					CommonParameter parameter = new CommonParameter(parameterName, dbType, ParameterDirection.Input, expression.ColumnName, DataRowVersion.Current, false);
					// A null value is sent as DBNull.Value.
					parameter.Value = expression.Value == null ? DBNull.Value : expression.Value;
					commonCommand.Parameters.Add(parameter);
					commandTextStringBuilder.AppendFormat("[{0}] {1} {2}", expression.ColumnName, expression.Comparison, parameterName);
					break;
				default:
					throw new NotSupportedException(string.Format("'{0}' is not a supported comparison.", expression.Comparison));
			}
		}

		/// <summary>
		/// The column names of the expressions, in the same order and of the same length.
		/// </summary>
		public static string[] GetColumnNamesFromColumnExpressions(ColumnExpression[] columnExpressions)
		{
			string[] columnNames = new string[columnExpressions.Length];
			for (int i = 0; i < columnExpressions.Length; i++)
			{
				columnNames[i] = columnExpressions[i].ColumnName;
			}
			return columnNames;
		}
	}
}
