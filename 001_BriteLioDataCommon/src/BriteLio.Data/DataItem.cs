/*
 * Makes a record whose value slots come from the definition that CommonCommandBuilder yields for a
 * type, one slot per column, each starting as DBNull.Value; Clone copies the slots so that two
 * records can then change apart.
 */
using System;
using System.Collections.Generic;

using BriteLio.Data.Common;
using BriteLio.Data.Common.Builders;

namespace BriteLio.Data
{
	/// <summary>
	/// A record bound to the definition of a type: values by column name, DBNull.Value for null.
	/// A subclass binds to its own type.
	/// </summary>
	[Serializable]
	public class DataItem
	{
		private Type dataItemType;
		private DataTableDefinition definition;
		private string[] columnNames;
		private Dictionary<string, object> values;

		public Type DataItemType
		{
			get
			{
				return dataItemType;
			}
		}

		public object this[string columnName]
		{
			get
			{
				return values[columnName];
			}
			set
			{
				values[columnName] = value;
			}
		}

		public string[] ColumnNames
		{
			get
			{
				return columnNames;
			}
		}

		public object[] PrimaryKeys
		{
			get
			{
				// The array follows definition.PrimaryKeys order; a key name that has no matching
				// column throws KeyNotFoundException.
				object[] primaryKeys = new object[definition.PrimaryKeys.Count];
				for (int i = 0; i < primaryKeys.Length; i++)
				{
					primaryKeys[i] = values[definition.PrimaryKeys[i]];
				}
				return primaryKeys;
			}
		}

		protected DataItem()
		{
			// GetType() is the runtime type, so a subclass binds to its own definition.
			Bind(GetType(), null);
		}

		public DataItem(Type dataItemType)
		{
			Bind(dataItemType, null);
		}

		/// <summary>
		/// A record bound to the named definition of a type.
		/// </summary>
		public DataItem(Type dataItemType, string definitionName)
		{
			Bind(dataItemType, definitionName);
		}

		private void Bind(Type type, string definitionName)
		{
			this.dataItemType = type;
			// A null definitionName selects the one-argument builder constructor rather than a
			// named definition.
			this.definition = (definitionName == null ? new CommonCommandBuilder(type) : new CommonCommandBuilder(type, definitionName)).DataTableDefinition;
			this.columnNames = new string[definition.Columns.Count];
			definition.Columns.Keys.CopyTo(this.columnNames, 0);
			this.values = new Dictionary<string, object>();
			foreach (string columnName in this.columnNames)
			{
				this.values.Add(columnName, DBNull.Value);
			}
		}

		public DataItem Clone()
		{
			DataItem dataItem = (DataItem)this.MemberwiseClone();
			// MemberwiseClone shares the definition and the columnNames array, so only the
			// dictionary is copied; the values in it are not deep-copied.
			dataItem.values = new Dictionary<string, object>(this.values);
			return dataItem;
		}
	}
}
