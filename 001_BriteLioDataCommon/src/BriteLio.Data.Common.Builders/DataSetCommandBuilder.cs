using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;

using BriteLio.Data.Common.Managers;

namespace BriteLio.Data.Common.Builders
{
	/// <summary>
	/// The table builders of a DataSet type, one per table definition element under the root of its
	/// definition document, and the relations of the typed DataSet.
	/// </summary>
	public class DataSetCommandBuilder
	{
		private Type dataSetType;
		private List<string> tableNames = new List<string>();
		private Dictionary<string, CommonCommandBuilder> tableCommandBuilders = new Dictionary<string, CommonCommandBuilder>();
		private DataRelationCollection relations;

		public Type DataSetType
		{
			get
			{
				return dataSetType;
			}
		}

		/// <summary>
		/// The names of the defined tables, in definition order.
		/// </summary>
		public string[] TableNames
		{
			get
			{
				return tableNames.ToArray();
			}
		}

		public DataRelationCollection Relations
		{
			get
			{
				if (relations == null)
					relations = ((DataSet)Activator.CreateInstance(dataSetType)).Relations;
				return relations;
			}
		}

		public DataSetCommandBuilder(Type dataSetType)
			: this(dataSetType, DefinitionManager.Instance.LoadXmlDocument(dataSetType))
		{
		}

		public DataSetCommandBuilder(Type dataSetType, string definitionName)
			: this(dataSetType, DefinitionManager.Instance.LoadXmlDocument(dataSetType, definitionName))
		{
		}

		private DataSetCommandBuilder(Type dataSetType, XmlElement xmlElement)
		{
			this.dataSetType = dataSetType;
			foreach (XmlNode childNode in xmlElement)
			{
				if (childNode is XmlElement)
				{
					CommonCommandBuilder tableCommandBuilder = new CommonCommandBuilder((XmlElement)childNode);
					tableNames.Add(tableCommandBuilder.DataTableDefinition.TableName);
					tableCommandBuilders.Add(tableCommandBuilder.DataTableDefinition.TableName, tableCommandBuilder);
				}
			}
		}

		public CommonCommandBuilder GetTableCommandBuilder(string tableName)
		{
			return tableCommandBuilders[tableName];
		}
	}
}
