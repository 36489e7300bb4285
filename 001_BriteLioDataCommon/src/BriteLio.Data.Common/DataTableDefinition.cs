/*
 * Holds one table definition as plain mutable state: table and source names, an optional included
 * definition, columns keyed by name and the list of primary key column names, all filled in by
 * other code after construction.
 */
using System;
using System.Collections.Generic;

namespace BriteLio.Data.Common
{
	/// <summary>
	/// A table definition read from XML: names, columns in definition order, primary key names.
	/// </summary>
	[Serializable]
	public class DataTableDefinition
	{
		private string tableName;
		private string sourceName;
		private DataTableDefinition includeDefinition;
		private Dictionary<string, DataColumnDefinition> columns = new Dictionary<string, DataColumnDefinition>();
		/// <summary>
		/// Key column names in key order; DataItem.PrimaryKeys reads the record's values in this
		/// same order.
		/// </summary>
		private List<string> primaryKeys = new List<string>();

		public string TableName
		{
			get
			{
				return tableName;
			}
			set
			{
				tableName = value;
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

		public DataTableDefinition IncludeDefinition
		{
			get
			{
				return includeDefinition;
			}
			set
			{
				includeDefinition = value;
			}
		}

		public Dictionary<string, DataColumnDefinition> Columns
		{
			get
			{
				return columns;
			}
		}

		public List<string> PrimaryKeys
		{
			get
			{
				return primaryKeys;
			}
		}

		public DataTableDefinition()
		{
		}
	}
}
