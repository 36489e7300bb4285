/*
 * Describes one column: its name, source name, DbType, nullability and auto-increment flag.
 */
using System;
using System.Data;

namespace BriteLio.Data.Common
{
	/// <summary>
	/// A column definition read from XML.
	/// </summary>
	[Serializable]
	public class DataColumnDefinition
	{
		private string columnName;
		private string sourceName;
		/// <summary>
		/// Until set, a column is DbType.Object, allows DBNull and is not auto-increment.
		/// </summary>
		private DbType dbType = DbType.Object;
		private bool allowDBNull = true;
		private bool autoIncrement;

		public string ColumnName
		{
			get
			{
				return columnName;
			}
		}

		public string SourceName
		{
			get
			{
				return sourceName;
			}
			set
			{
				sourceName = value;
			}
		}

		public DbType DbType
		{
			get
			{
				return dbType;
			}
			set
			{
				dbType = value;
			}
		}

		public bool AllowDBNull
		{
			get
			{
				return allowDBNull;
			}
			set
			{
				allowDBNull = value;
			}
		}

		public bool AutoIncrement
		{
			get
			{
				return autoIncrement;
			}
			set
			{
				autoIncrement = value;
			}
		}

		/// <summary>
		/// ColumnName is fixed here, while the other properties, SourceName included, can be
		/// changed afterward.
		/// </summary>
		public DataColumnDefinition(string columnName, string sourceName)
		{
			this.columnName = columnName;
			this.sourceName = sourceName;
		}
	}
}
