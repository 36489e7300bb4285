/*
 * Builds SQL command text and parameter lists for one table described by an XML definition
 * element, and builds the DataTableMapping needed to map result columns back to their definition
 * names. A constructor loads or receives the element and parses it once into a DataTableDefinition
 * and a ColumnName-to-DbType map. Select text, mappings and the auto-increment lookups read the
 * element's children directly, while the other builders take source names, types, nullability and
 * keys from the parsed definition. Insert or update builders and the WHERE builders share a
 * running parameter counter, so positional "@pN" names continue from the SET clause into the WHERE
 * clause. Caller-written conditions use "[ColumnName]" and ".[TableName]" tokens, which are
 * rewritten to source names before they are appended. View variants also use a view definition
 * built from ViewColumn elements on first use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Reflection;
using System.Text;
using System.Xml;

using BriteLio.Common.Reflection;
using BriteLio.Data.Common.Managers;

namespace BriteLio.Data.Common.Builders
{
	/// <summary>
	/// Each instance stays bound to one definition element. The parsed definition and the type map
	/// are fixed at construction, while the view definition and the default mapping are built on
	/// first use and then cached.
	/// </summary>
	public class CommonCommandBuilder
	{
		public const string CONDITIONCOMMANDAPPENDTEXT = " ";
		public const string COMMONCOMMAND_PARAMETER_PREFIX = "@";
		public const string PARAMETERNAMEFORMAT = "@p{0}";

		private bool useColumnsForParameterNames = false;

		/// <summary>
		/// Exact match through Array.IndexOf with default string equality, so the comparison is
		/// case-sensitive. A null array makes Array.IndexOf throw ArgumentNullException.
		/// </summary>
		public static bool ContainsValue(string[] stringArray, string value)
		{
			return (Array.IndexOf(stringArray, value) >= 0);
		}

		/// <summary>
		/// Cuts off the trailing separator left by the append loops: 2 characters for ", " and 5
		/// for " AND ". The builder is changed in place and returned. The builder must hold at
		/// least length characters, or StringBuilder.Remove throws ArgumentOutOfRangeException.
		/// </summary>
		public static StringBuilder RemoveEnd(ref StringBuilder stringBuilder, int length)
		{
			return stringBuilder.Remove(stringBuilder.Length - length, length);
		}

		/// <summary>
		/// Type the definition was loaded for. It supplies the assembly searched when IncludeType
		/// has no assembly part, and the type used to load included elements. The XmlElement
		/// constructor leaves it null.
		/// </summary>
		protected Type definitionType;
		/// <summary>
		/// Raw definition element. Select text, mappings, key positions and auto-increment lookups
		/// scan its DataColumn children again on every call instead of using the parsed definition.
		/// </summary>
		private XmlElement xmlElement;
		/// <summary>
		/// Parsed from xmlElement at construction. Insert, update, delete, aggregate and condition
		/// builders take source names, DbTypes, nullability and primary keys from it.
		/// </summary>
		private DataTableDefinition dataTableDefinition;
		/// <summary>
		/// Maps ColumnName to DbType for this element's own DataColumn entries only; columns of an
		/// included definition are not in it.
		/// </summary>
		private Dictionary<string, DbType> dbTypes;
		/// <summary>
		/// View form of the same element, built from its ViewColumn children. It stays null until
		/// the DataViewDefinition property is first read.
		/// </summary>
		private DataTableDefinition dataViewDefinition;
		public Type DefinitionType
		{
			get
			{
				return definitionType;
			}
		}
		public XmlElement XmlElement
		{
			get
			{
				return xmlElement;
			}
		}
		public DataTableDefinition DataTableDefinition
		{
			get
			{
				return dataTableDefinition;
			}
		}
		public Dictionary<string, DbType> DbTypes
		{
			get
			{
				return dbTypes;
			}
		}
		/// <summary>
		/// First read parses the element's ViewColumn children and caches the result; the parsed
		/// view is not rebuilt after that.
		/// </summary>
		public DataTableDefinition DataViewDefinition
		{
			get
			{
				if (dataViewDefinition == null)
					dataViewDefinition = GenerateDataViewDefinition(this.definitionType, xmlElement);
				return dataViewDefinition;
			}
		}
		public bool UseColumnsForParameterNames
		{
			get
			{
				return useColumnsForParameterNames;
			}
			set
			{
				useColumnsForParameterNames = value;
			}
		}

		/// <summary>
		/// Loads the definition element for the type through DefinitionManager, then parses it.
		/// xmlElement must be set before GenerateDataTableDefinition reads it, and the definition
		/// must exist before GenerateDbTypes walks its Columns.
		/// </summary>
		public CommonCommandBuilder(Type type)
		{
			this.xmlElement = DefinitionManager.Instance.LoadXmlDocument(type);
			this.definitionType = type;
			this.dataTableDefinition = GenerateDataTableDefinition(type, this.xmlElement);
			this.dbTypes = GenerateDbTypes(this.dataTableDefinition);
		}

		/// <summary>
		/// Same sequence as the Type constructor, but passes name to DefinitionManager so a named
		/// definition of that type is loaded.
		/// </summary>
		public CommonCommandBuilder(Type type, string name)
		{
			this.xmlElement = DefinitionManager.Instance.LoadXmlDocument(type, name);
			this.definitionType = type;
			this.dataTableDefinition = GenerateDataTableDefinition(type, this.xmlElement);
			this.dbTypes = GenerateDbTypes(this.dataTableDefinition);
		}

		/// <summary>
		/// Uses the given element directly and leaves definitionType unset; the definition and the
		/// type map are parsed the same way as in the other constructors.
		/// </summary>
		public CommonCommandBuilder(XmlElement xmlElement)
		{
			this.xmlElement = xmlElement;
			this.dataTableDefinition = GenerateDataTableDefinition(null, this.xmlElement);
			this.dbTypes = GenerateDbTypes(this.dataTableDefinition);
		}

		/// <summary>
		/// Resolves the table alias by fallback: SourceAlias if present, else SourceName, else
		/// TableName. For TableName Orders with only SourceName T_ORDER, it returns T_ORDER. The
		/// TableName attribute is required, because its Value is read before any check.
		/// </summary>
		public virtual string GetDataTableSourceAlias()
		{
			string dataTableName = this.xmlElement.Attributes["TableName"].Value.Trim();
			string dataTableSourceName = dataTableName;
			if (this.xmlElement.Attributes["SourceName"] != null)
				dataTableSourceName = this.xmlElement.Attributes["SourceName"].Value.Trim();
			string dataTableSourceAlias = dataTableSourceName;
			if (this.xmlElement.Attributes["SourceAlias"] != null)
				dataTableSourceAlias = this.xmlElement.Attributes["SourceAlias"].Value.Trim();
			return dataTableSourceAlias;
		}

		/// <summary>
		/// Without an appended condition this text targets every row of the parsed SourceName.
		/// </summary>
		public virtual string BuildDeleteCommandText()
		{
			return string.Format("DELETE FROM {0}", this.dataTableDefinition.SourceName);
		}

		/// <summary>
		/// Definitions that carry IncludeDefinition are handed to the include-aware builder.
		/// Otherwise the FROM text and the table mapping are made first, so that
		/// AppendColumnCommandText can add one column mapping per DataColumn, in element order,
		/// while it writes the column list. Example: Id, and Total with SourceName AMT and
		/// SourceAlias T, over T_ORDER give "SELECT Id, AMT AS T FROM T_ORDER", followed by any
		/// AddtionCommand text.
		/// </summary>
		public virtual string BuildSelectCommandText(out DataTableMapping dataTableMapping)
		{
			if (HasIncludeDefinition(this.xmlElement))
				return this.BuildIncludeDefinitionSelectCommandText(out dataTableMapping);
			string fromCommandText = BuildFromCommandText(this.xmlElement, out dataTableMapping);
			StringBuilder selectCommandTextStringBuilder = new StringBuilder();
			selectCommandTextStringBuilder.Append("SELECT ");
			foreach (XmlNode childNode in this.xmlElement)
			{
				if (childNode is XmlElement)
				{
					XmlElement childXmlElement = childNode as XmlElement;
					if (childXmlElement.Name == "DataColumn")
					{
						string dataColumnColumnName = childXmlElement.Attributes["ColumnName"].Value.Trim();
						AppendColumnCommandText(dataColumnColumnName, childXmlElement, ref selectCommandTextStringBuilder, ref dataTableMapping);
						selectCommandTextStringBuilder.Append(", ");
					}
				}
			}
			// Drops the ", " after the last column; this expects at least one DataColumn to have
			// been written.
			RemoveEnd(ref selectCommandTextStringBuilder, 2);
			selectCommandTextStringBuilder.Append(fromCommandText);
			AppendAddtionCommandText(this.xmlElement, ref selectCommandTextStringBuilder);
			return selectCommandTextStringBuilder.ToString();
		}

		/// <summary>
		/// Same as the full select, but only DataColumn elements whose ColumnName is in columnNames
		/// are written. Output order follows the XML, not the array, and names absent from the
		/// definition are ignored. The returned mapping holds only the selected columns, and insert
		/// and update later iterate exactly those mappings.
		/// </summary>
		public virtual string BuildSelectCommandText(string[] columnNames, out DataTableMapping dataTableMapping)
		{
			if (HasIncludeDefinition(this.xmlElement))
				return this.BuildIncludeDefinitionSelectCommandText(columnNames, out dataTableMapping);
			string fromCommandText = BuildFromCommandText(this.xmlElement, out dataTableMapping);
			StringBuilder selectCommandTextStringBuilder = new StringBuilder();
			selectCommandTextStringBuilder.Append("SELECT ");
			foreach (XmlNode childNode in this.xmlElement)
			{
				if (childNode is XmlElement)
				{
					XmlElement childXmlElement = childNode as XmlElement;
					if (childXmlElement.Name == "DataColumn")
					{
						string dataColumnColumnName = childXmlElement.Attributes["ColumnName"].Value.Trim();
						if (ContainsValue(columnNames, dataColumnColumnName))
						{
							AppendColumnCommandText(dataColumnColumnName, childXmlElement, ref selectCommandTextStringBuilder, ref dataTableMapping);
							selectCommandTextStringBuilder.Append(", ");
						}
					}
				}
			}
			// Requires at least one entry of columnNames to match a DataColumn, so that a
			// separator exists to remove.
			RemoveEnd(ref selectCommandTextStringBuilder, 2);
			selectCommandTextStringBuilder.Append(fromCommandText);
			AppendAddtionCommandText(this.xmlElement, ref selectCommandTextStringBuilder);
			return selectCommandTextStringBuilder.ToString();
		}

		/// <summary>
		/// Computes the FROM text and the DataTableMapping together, so both agree on how the table
		/// is named in the result. TableName Orders with SourceName dbo.T_ORDER and SourceAlias o
		/// gives " FROM dbo.T_ORDER o" and maps source table "o" to "Orders". Without SourceAlias
		/// it gives " FROM dbo.T_ORDER" and maps "dbo.T_ORDER". The leading space lets the text
		/// follow the column list directly.
		/// </summary>
		private static string BuildFromCommandText(XmlElement xmlElement, out DataTableMapping dataTableMapping)
		{
			string fromCommandText;
			string dataTableName = xmlElement.Attributes["TableName"].Value.Trim();
			string dataTableSourceName = dataTableName;
			if (xmlElement.Attributes["SourceName"] != null)
				dataTableSourceName = xmlElement.Attributes["SourceName"].Value.Trim();
			string dataTableSourceAlias = dataTableSourceName;
			if (xmlElement.Attributes["SourceAlias"] != null)
				dataTableSourceAlias = xmlElement.Attributes["SourceAlias"].Value.Trim();
			if (dataTableSourceName == dataTableSourceAlias)
			{
				fromCommandText = string.Format(" FROM {0}", dataTableSourceName);
				dataTableMapping = new DataTableMapping(dataTableSourceName, dataTableName);
			}
			else
			{
				fromCommandText = string.Format(" FROM {0} {1}", dataTableSourceName, dataTableSourceAlias);
				dataTableMapping = new DataTableMapping(dataTableSourceAlias, dataTableName);
			}
			return fromCommandText;
		}

		/// <summary>
		/// Writes one select-list entry and its matching column mapping. When SourceAlias differs
		/// from the source name, the result column carries the alias, so the alias becomes the
		/// mapping's source column. For example, ColumnName Total with SourceName AMT and
		/// SourceAlias T writes "AMT AS T" and maps T to Total. Without SourceName, the ColumnName
		/// itself is selected and mapped to itself.
		/// </summary>
		private static void AppendColumnCommandText(string dataColumnColumnName, XmlElement childXmlElement, ref StringBuilder selectCommandTextStringBuilder, ref DataTableMapping dataTableMapping)
		{
			string dataColumnSourceName = dataColumnColumnName;
			if (childXmlElement.Attributes["SourceName"] != null)
				dataColumnSourceName = childXmlElement.Attributes["SourceName"].Value.Trim();
			string dataColumnSourceAlias = dataColumnSourceName;
			if (childXmlElement.Attributes["SourceAlias"] != null)
				dataColumnSourceAlias = childXmlElement.Attributes["SourceAlias"].Value.Trim();
			if (dataColumnSourceName == dataColumnSourceAlias)
			{
				selectCommandTextStringBuilder.Append(dataColumnSourceName);
				dataTableMapping.ColumnMappings.Add(dataColumnSourceName, dataColumnColumnName);
			}
			else
			{
				selectCommandTextStringBuilder.AppendFormat("{0} AS {1}", dataColumnSourceName, dataColumnSourceAlias);
				dataTableMapping.ColumnMappings.Add(dataColumnSourceAlias, dataColumnColumnName);
			}
		}

		/// <summary>
		/// Appends the AddtionCommand attribute verbatim: untrimmed, with no separator added. The
		/// attribute text therefore needs its own leading space, as in " ORDER BY Id", to stay
		/// apart from the FROM clause.
		/// </summary>
		private static void AppendAddtionCommandText(XmlElement xmlElement, ref StringBuilder selectCommandTextStringBuilder)
		{
			if (xmlElement.Attributes["AddtionCommand"] != null)
			{
				selectCommandTextStringBuilder.Append(xmlElement.Attributes["AddtionCommand"].Value);
			}
		}

		public static DbType GetWellKnownDbType(string dataType)
		{
			return TypeManager.GetWellKnownDbType(dataType);
		}

		/// <summary>
		/// Parses a definition element into a DataTableDefinition. An IncludeDefinition attribute
		/// is resolved first and parsed recursively into IncludeDefinition, so TableName can be
		/// inherited from it; its columns stay in the nested definition and are not merged into
		/// Columns. Each DataColumn child becomes a column keyed by ColumnName, with SourceName
		/// defaulting to ColumnName. PrimaryKey, AllowDBNull, AutoIncrement and DataType are
		/// applied only when present.
		/// </summary>
		public static DataTableDefinition GenerateDataTableDefinition(Type type, XmlElement xmlElement)
		{
			DataTableDefinition dataTableDefinition = new DataTableDefinition();
			if (xmlElement.Attributes["IncludeDefinition"] != null)
			{
				string includeDefinitionName = xmlElement.Attributes["IncludeDefinition"].Value.Trim();
				if (xmlElement.Attributes["IncludeType"] != null)
				{
					string includeTypeName = xmlElement.Attributes["IncludeType"].Value.Trim();
					Assembly includeTypeAssembly;
					// IncludeType written as "file,Type" loads the assembly from the file part
					// with Assembly.LoadFrom, and the part after the first comma is used as the
					// type name; any further comma-separated parts are not read.
					if (includeTypeName.IndexOf(",") >= 0)
					{
						string[] includeTypeNameParts = includeTypeName.Split(',');
						includeTypeAssembly = Assembly.LoadFrom(includeTypeNameParts[0]);
						includeTypeName = includeTypeNameParts[1];
					}
					else
					{
						// Without a comma, the type name is looked up in the assembly of the type
						// being defined.
						includeTypeAssembly = type.Assembly;
					}
					Type includeType = includeTypeAssembly.GetType(includeTypeName);
					// The included element is parsed by this same method, so includes nested
					// inside it are resolved the same way.
					XmlElement includeXmlElement = DefinitionManager.Instance.LoadXmlDocument(includeType, includeDefinitionName);
					DataTableDefinition includeDefinition = GenerateDataTableDefinition(includeType, includeXmlElement);
					dataTableDefinition.IncludeDefinition = includeDefinition;
				}
				else
				{
					XmlElement includeXmlElement = DefinitionManager.Instance.LoadXmlDocument(type, includeDefinitionName);
					DataTableDefinition includeDefinition = GenerateDataTableDefinition(type, includeXmlElement);
					dataTableDefinition.IncludeDefinition = includeDefinition;
				}
			}
			// TableName comes from the attribute, else from the included definition, else stays
			// null.
			string dataTableName = null;
			if (xmlElement.Attributes["TableName"] != null)
			{
				dataTableName = xmlElement.Attributes["TableName"].Value.Trim();
			}
			else
			{
				if (dataTableDefinition.IncludeDefinition != null)
					dataTableName = dataTableDefinition.IncludeDefinition.TableName;
			}
			dataTableDefinition.TableName = dataTableName;
			// With an include, SourceName stays null unless this element gives one. A plain
			// definition defaults it to TableName, so TableName Orders without SourceName yields
			// SourceName Orders.
			if (dataTableDefinition.IncludeDefinition != null)
			{
				string sourceName = null;
				if (xmlElement.Attributes["SourceName"] != null)
				{
					sourceName = xmlElement.Attributes["SourceName"].Value.Trim();
				}
				dataTableDefinition.SourceName = sourceName;
			}
			else
			{
				string sourceName = dataTableName;
				if (xmlElement.Attributes["SourceName"] != null)
				{
					sourceName = xmlElement.Attributes["SourceName"].Value.Trim();
				}
				dataTableDefinition.SourceName = sourceName;
			}
			// Only direct child elements named DataColumn are read; comments, text nodes and
			// elements with other names are skipped.
			foreach (XmlNode childNode in xmlElement)
			{
				if (childNode is XmlElement)
				{
					XmlElement childXmlElement = childNode as XmlElement;
					if (childXmlElement.Name == "DataColumn")
					{
						string dataColumnColumnName = childXmlElement.Attributes["ColumnName"].Value.Trim();
						string dataColumnSourceName = dataColumnColumnName;
						if (childXmlElement.Attributes["SourceName"] != null)
						{
							dataColumnSourceName = childXmlElement.Attributes["SourceName"].Value.Trim();
						}
						DataColumnDefinition dataColumnDefinition = new DataColumnDefinition(dataColumnColumnName, dataColumnSourceName);
						// Boolean.Parse accepts "true" or "false" in any case and throws
						// FormatException for other text. Only true adds the ColumnName to
						// PrimaryKeys, which keeps element order.
						if (childXmlElement.Attributes["PrimaryKey"] != null)
						{
							bool primaryKey = Boolean.Parse(childXmlElement.Attributes["PrimaryKey"].Value);
							if (primaryKey)
								dataTableDefinition.PrimaryKeys.Add(dataColumnColumnName);
						}
						if (childXmlElement.Attributes["AllowDBNull"] != null)
						{
							dataColumnDefinition.AllowDBNull = Boolean.Parse(childXmlElement.Attributes["AllowDBNull"].Value);
						}
						if (childXmlElement.Attributes["AutoIncrement"] != null)
						{
							dataColumnDefinition.AutoIncrement = Boolean.Parse(childXmlElement.Attributes["AutoIncrement"].Value);
						}
						if (childXmlElement.Attributes["DataType"] != null)
						{
							// The DataType text is trimmed and converted by TypeManager. Without
							// it, the column keeps the DbType it started with.
							dataColumnDefinition.DbType = GetWellKnownDbType(childXmlElement.Attributes["DataType"].Value.Trim());
						}
						// Columns are keyed by ColumnName, the key that every builder in this
						// class uses to look them up.
						dataTableDefinition.Columns.Add(dataColumnColumnName, dataColumnDefinition);
					}
				}
			}
			return dataTableDefinition;
		}

		/// <summary>
		/// Parses the same element in view form. It reads ViewColumn children instead of
		/// DataColumn, records no primary keys, and takes its source name from
		/// GetDataViewDefinitionSourceName, where ViewName wins. Any include is still parsed in
		/// table form by GenerateDataTableDefinition.
		/// </summary>
		public static DataTableDefinition GenerateDataViewDefinition(Type type, XmlElement xmlElement)
		{
			DataTableDefinition dataTableDefinition = new DataTableDefinition();
			if (xmlElement.Attributes["IncludeDefinition"] != null)
			{
				string includeDefinitionName = xmlElement.Attributes["IncludeDefinition"].Value.Trim();
				if (xmlElement.Attributes["IncludeType"] != null)
				{
					string includeTypeName = xmlElement.Attributes["IncludeType"].Value.Trim();
					Assembly includeTypeAssembly;
					if (includeTypeName.IndexOf(",") >= 0)
					{
						string[] includeTypeNameParts = includeTypeName.Split(',');
						includeTypeAssembly = Assembly.LoadFrom(includeTypeNameParts[0]);
						includeTypeName = includeTypeNameParts[1];
					}
					else
					{
						includeTypeAssembly = type.Assembly;
					}
					Type includeType = includeTypeAssembly.GetType(includeTypeName);
					XmlElement includeXmlElement = DefinitionManager.Instance.LoadXmlDocument(includeType, includeDefinitionName);
					DataTableDefinition includeDefinition = GenerateDataTableDefinition(includeType, includeXmlElement);
					dataTableDefinition.IncludeDefinition = includeDefinition;
				}
				else
				{
					XmlElement includeXmlElement = DefinitionManager.Instance.LoadXmlDocument(type, includeDefinitionName);
					DataTableDefinition includeDefinition = GenerateDataTableDefinition(type, includeXmlElement);
					dataTableDefinition.IncludeDefinition = includeDefinition;
				}
			}
			string dataTableName = null;
			if (xmlElement.Attributes["TableName"] != null)
			{
				dataTableName = xmlElement.Attributes["TableName"].Value.Trim();
			}
			else
			{
				if (dataTableDefinition.IncludeDefinition != null)
					dataTableName = dataTableDefinition.IncludeDefinition.TableName;
			}
			dataTableDefinition.TableName = dataTableName;
			if (dataTableDefinition.IncludeDefinition != null)
			{
				// With an include the default is null, so only a SourceName or ViewName on this
				// element sets the view source.
				dataTableDefinition.SourceName = GetDataViewDefinitionSourceName(xmlElement, null);
			}
			else
			{
				dataTableDefinition.SourceName = GetDataViewDefinitionSourceName(xmlElement, dataTableName);
			}
			foreach (XmlNode childNode in xmlElement)
			{
				if (childNode is XmlElement)
				{
					XmlElement childXmlElement = childNode as XmlElement;
					// Only ViewColumn children count in the view form; DataColumn children belong
					// to the table definition and are skipped here.
					if (childXmlElement.Name == "ViewColumn")
					{
						string dataColumnColumnName = childXmlElement.Attributes["ColumnName"].Value.Trim();
						string dataColumnSourceName = dataColumnColumnName;
						if (childXmlElement.Attributes["SourceName"] != null)
						{
							dataColumnSourceName = childXmlElement.Attributes["SourceName"].Value.Trim();
						}
						DataColumnDefinition dataColumnDefinition = new DataColumnDefinition(dataColumnColumnName, dataColumnSourceName);
						if (childXmlElement.Attributes["AllowDBNull"] != null)
						{
							dataColumnDefinition.AllowDBNull = Boolean.Parse(childXmlElement.Attributes["AllowDBNull"].Value);
						}
						if (childXmlElement.Attributes["AutoIncrement"] != null)
						{
							dataColumnDefinition.AutoIncrement = Boolean.Parse(childXmlElement.Attributes["AutoIncrement"].Value);
						}
						if (childXmlElement.Attributes["DataType"] != null)
						{
							dataColumnDefinition.DbType = GetWellKnownDbType(childXmlElement.Attributes["DataType"].Value.Trim());
						}
						dataTableDefinition.Columns.Add(dataColumnColumnName, dataColumnDefinition);
					}
				}
			}
			return dataTableDefinition;
		}

		/// <summary>
		/// Picks ViewName, then SourceName, then defaultValue. TableName Orders, SourceName T_ORDER
		/// and ViewName V_ORDER give V_ORDER. Dropping ViewName gives T_ORDER, and dropping both
		/// gives the default: Orders for a plain definition, null with an include.
		/// </summary>
		private static string GetDataViewDefinitionSourceName(XmlElement xmlElement, string defaultValue)
		{
			string dataViewSourceName = defaultValue;
			if (xmlElement.Attributes["SourceName"] != null)
				dataViewSourceName = xmlElement.Attributes["SourceName"].Value.Trim();
			string dataViewName = dataViewSourceName;
			if (xmlElement.Attributes["ViewName"] != null)
				dataViewName = xmlElement.Attributes["ViewName"].Value.Trim();
			return dataViewName;
		}

		/// <summary>
		/// Looks up by DataSet column name, which here is the ColumnName, not the source or alias
		/// name.
		/// </summary>
		public static DataColumnMapping GetDataColumnMapping(DataTableMapping dataTableMapping, string columnName)
		{
			return dataTableMapping.ColumnMappings.GetByDataSetColumn(columnName);
		}

		/// <summary>
		/// Returns the result-set column name for a ColumnName; this is the SourceAlias when the
		/// select list used one.
		/// </summary>
		public static string GetDataColumnSourceColumn(DataTableMapping dataTableMapping, string columnName)
		{
			return dataTableMapping.ColumnMappings.GetByDataSetColumn(columnName).SourceColumn;
		}

		/// <summary>
		/// Builds only the table-level mapping, with the same SourceName and SourceAlias rules as
		/// BuildFromCommandText but no FROM text. GetDataTableMapping pairs it with
		/// AppendColumnMapping.
		/// </summary>
		protected static void BuildDataTableMapping(XmlElement xmlElement, out DataTableMapping dataTableMapping)
		{
			string dataTableName = xmlElement.Attributes["TableName"].Value.Trim();
			string dataTableSourceName = dataTableName;
			if (xmlElement.Attributes["SourceName"] != null)
				dataTableSourceName = xmlElement.Attributes["SourceName"].Value.Trim();
			string dataTableSourceAlias = dataTableSourceName;
			if (xmlElement.Attributes["SourceAlias"] != null)
				dataTableSourceAlias = xmlElement.Attributes["SourceAlias"].Value.Trim();
			if (dataTableSourceName == dataTableSourceAlias)
			{
				dataTableMapping = new DataTableMapping(dataTableSourceName, dataTableName);
			}
			else
			{
				dataTableMapping = new DataTableMapping(dataTableSourceAlias, dataTableName);
			}
		}

		/// <summary>
		/// Adds the same column mapping that AppendColumnCommandText adds, without writing select
		/// text. A mapping built here therefore matches a select built from the same element.
		/// </summary>
		protected static void AppendColumnMapping(string dataColumnColumnName, XmlElement childXmlElement, ref DataTableMapping dataTableMapping)
		{
			string dataColumnSourceName = dataColumnColumnName;
			if (childXmlElement.Attributes["SourceName"] != null)
				dataColumnSourceName = childXmlElement.Attributes["SourceName"].Value.Trim();
			string dataColumnSourceAlias = dataColumnSourceName;
			if (childXmlElement.Attributes["SourceAlias"] != null)
				dataColumnSourceAlias = childXmlElement.Attributes["SourceAlias"].Value.Trim();
			if (dataColumnSourceName == dataColumnSourceAlias)
			{
				dataTableMapping.ColumnMappings.Add(dataColumnSourceName, dataColumnColumnName);
			}
			else
			{
				dataTableMapping.ColumnMappings.Add(dataColumnSourceAlias, dataColumnColumnName);
			}
		}

		/// <summary>
		/// Backing field for DefaultDataTableMapping. It is filled on first read and then kept for
		/// the life of the builder.
		/// </summary>
		private DataTableMapping _defaultDataTableMapping = null;
		/// <summary>
		/// Mapping over every DataColumn. The condition builders fall back to it when no
		/// concurrency check is made, so each primary key finds its mapping even when the caller's
		/// mapping covers only some columns.
		/// </summary>
		public DataTableMapping DefaultDataTableMapping
		{
			get
			{
				if (this._defaultDataTableMapping == null)
				{
					this._defaultDataTableMapping = GetDataTableMapping();
				}
				return this._defaultDataTableMapping;
			}
		}

		/// <summary>
		/// Mapping for every DataColumn in element order, matching the select list of
		/// BuildSelectCommandText for a definition without an include.
		/// </summary>
		public virtual DataTableMapping GetDataTableMapping()
		{
			DataTableMapping dataTableMapping;
			BuildDataTableMapping(this.xmlElement, out dataTableMapping);
			foreach (XmlNode childNode in this.xmlElement)
			{
				if (childNode is XmlElement)
				{
					XmlElement childXmlElement = childNode as XmlElement;
					if (childXmlElement.Name == "DataColumn")
					{
						string dataColumnColumnName = childXmlElement.Attributes["ColumnName"].Value.Trim();
						AppendColumnMapping(dataColumnColumnName, childXmlElement, ref dataTableMapping);
					}
				}
			}
			return dataTableMapping;
		}

		/// <summary>
		/// Subset mapping: only DataColumn elements whose ColumnName is listed, in XML order.
		/// </summary>
		public virtual DataTableMapping GetDataTableMapping(string[] columnNames)
		{
			DataTableMapping dataTableMapping;
			BuildDataTableMapping(this.xmlElement, out dataTableMapping);
			foreach (XmlNode childNode in this.xmlElement)
			{
				if (childNode is XmlElement)
				{
					XmlElement childXmlElement = childNode as XmlElement;
					if (childXmlElement.Name == "DataColumn")
					{
						string dataColumnColumnName = childXmlElement.Attributes["ColumnName"].Value.Trim();
						if (ContainsValue(columnNames, dataColumnColumnName))
						{
							AppendColumnMapping(dataColumnColumnName, childXmlElement, ref dataTableMapping);
						}
					}
				}
			}
			return dataTableMapping;
		}

		/// <summary>
		/// Takes the parsed PrimaryKeys list, and falls back to scanning DataColumn elements when
		/// there is no definition. The names are copied into a new array in element order, so
		/// callers cannot alter the definition's key list through the result.
		/// </summary>
		public virtual string[] GetPrimaryKeyNames()
		{
			List<string> primaryKeyNames = new List<string>();
			if (this.dataTableDefinition != null)
			{
				primaryKeyNames = this.dataTableDefinition.PrimaryKeys;
			}
			else
			{
				foreach (XmlNode childNode in this.xmlElement)
				{
					if (childNode is XmlElement)
					{
						XmlElement childXmlElement = childNode as XmlElement;
						if (childXmlElement.Name == "DataColumn")
						{
							if (childXmlElement.Attributes["PrimaryKey"] != null)
							{
								bool primaryKey = Boolean.Parse(childXmlElement.Attributes["PrimaryKey"].Value);
								if (primaryKey)
								{
									string dataColumnColumnName = childXmlElement.Attributes["ColumnName"].Value.Trim();
									primaryKeyNames.Add(dataColumnColumnName);
								}
							}
						}
					}
				}
			}
			string[] result = new string[primaryKeyNames.Count];
			primaryKeyNames.CopyTo(result);
			return result;
		}

		/// <summary>
		/// Zero-based positions of the primary keys, counted among DataColumn elements only; other
		/// child nodes do not advance the counter. DataColumns Id (PrimaryKey true), Name and Code
		/// (PrimaryKey true) give [0, 2].
		/// </summary>
		public virtual int[] GetPrimaryKeysIndex()
		{
			List<int> result = new List<int>();
			int i = 0;
			foreach (XmlNode childNode in this.xmlElement)
			{
				if (childNode is XmlElement)
				{
					XmlElement childXmlElement = childNode as XmlElement;
					if (childXmlElement.Name == "DataColumn")
					{
						if (childXmlElement.Attributes["PrimaryKey"] != null)
						{
							bool primaryKey = Boolean.Parse(childXmlElement.Attributes["PrimaryKey"].Value);
							if (primaryKey)
							{
								result.Add(i);
							}
						}
						i++;
					}
				}
			}
			int[] arrays = new int[result.Count];
			result.CopyTo(arrays);
			return arrays;
		}

		/// <summary>
		/// Returns the ColumnName of the first DataColumn with AutoIncrement true, or null if there
		/// is none. Insert and update treat only this column as the identity; any later
		/// AutoIncrement column is handled like an ordinary column.
		/// </summary>
		public virtual string GetAutoIncrementColumn()
		{
			foreach (XmlNode childNode in this.xmlElement)
			{
				if (childNode is XmlElement)
				{
					XmlElement childXmlElement = childNode as XmlElement;
					if (childXmlElement.Name == "DataColumn")
					{
						if (childXmlElement.Attributes["AutoIncrement"] != null)
						{
							bool autoIncrement = Boolean.Parse(childXmlElement.Attributes["AutoIncrement"].Value);
							if (autoIncrement)
							{
								return childXmlElement.Attributes["ColumnName"].Value.Trim();
							}
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Position of that same first auto-increment column among DataColumn elements, or -1 when
		/// there is none. AutoIncrement on the second DataColumn gives 1.
		/// </summary>
		public virtual int GetAutoIncrementColumnIndex()
		{
			int indexColumn = 0;
			foreach (XmlNode childNode in this.xmlElement)
			{
				if (childNode is XmlElement)
				{
					XmlElement childXmlElement = childNode as XmlElement;
					if (childXmlElement.Name == "DataColumn")
					{
						if (childXmlElement.Attributes["AutoIncrement"] != null)
						{
							bool autoIncrement = Boolean.Parse(childXmlElement.Attributes["AutoIncrement"].Value);
							if (autoIncrement)
							{
								return indexColumn;
							}
						}
						indexColumn++;
					}
				}
			}
			return -1;
		}

		/// <summary>
		/// Primary key columns report false whatever their AllowDBNull says, so the concurrency
		/// condition compares them with plain equality. Other columns return the parsed AllowDBNull
		/// of their definition. columnName must be a ColumnName of this definition.
		/// </summary>
		public virtual bool ColumnAllowDBNull(string columnName)
		{
			if (ContainsValue(this.GetPrimaryKeyNames(), columnName))
			{
				return false;
			}
			else
			{
				return this.dataTableDefinition.Columns[columnName].AllowDBNull;
			}
		}

		public virtual void BuildNormalConditionCommand(DataTableMapping dataTableMapping, CommonCommand commonCommand, ref StringBuilder commandTextStringBuilder, ref int parameterNo)
		{
			string[] primaryKeyNames = this.GetPrimaryKeyNames();
			foreach (string columnName in primaryKeyNames)
			{
				// The positional name is formed and the counter advanced before the naming mode is
				// checked, so later numbers come out the same in either mode.
				string parameterName = string.Format(PARAMETERNAMEFORMAT, parameterNo);
				++parameterNo;
				if (this.useColumnsForParameterNames)
				{
					parameterName = string.Format("@Original_{0}", columnName);
				}
				DataColumnMapping dataColumnMapping = GetDataColumnMapping(dataTableMapping, columnName);
				DataColumnDefinition dataColumnDefinition = this.dataTableDefinition.Columns[columnName];
				// The parameter binds to the mapping's DataSet column, which is the ColumnName,
				// and takes its type from the parsed DataType.
				commonCommand.Parameters.Add(new CommonParameter(parameterName, dataColumnDefinition.DbType, ParameterDirection.Input, dataColumnMapping.DataSetColumn, DataRowVersion.Original, false));
				commandTextStringBuilder.AppendFormat("{0} = {1}", dataColumnDefinition.SourceName, parameterName);
				commandTextStringBuilder.Append(" AND ");
			}
			// The trailing " AND " (5 characters) is removed only when a key was written; with no
			// keys, nothing is appended.
			if (primaryKeyNames.Length > 0)
				RemoveEnd(ref commandTextStringBuilder, 5);
		}

		public virtual void BuildCheckConcurrencyConditionCommand(DataTableMapping dataTableMapping, CommonCommand commonCommand, ref StringBuilder commandTextStringBuilder, ref int parameterNo)
		{
			if (this.useColumnsForParameterNames)
			{
				foreach (DataColumnMapping dataColumnMapping in dataTableMapping.ColumnMappings)
				{
					string columnName = dataColumnMapping.DataSetColumn;
					DataColumnDefinition dataColumnDefinition = dataTableDefinition.Columns[columnName];
					bool columnAllowDBNull = this.ColumnAllowDBNull(columnName);
					if (columnAllowDBNull)
					{
						string parameterNameIsNull = string.Format("@IsNull_{0}", columnName);
						string parameterName = string.Format("@Original_{0}", columnName);
						// The flag parameter is an Int32 bound to the same DataSet column and
						// passes true as the last constructor argument; the value parameter passes
						// false.
						commonCommand.Parameters.Add(new CommonParameter(parameterNameIsNull, DbType.Int32, ParameterDirection.Input, dataColumnMapping.DataSetColumn, DataRowVersion.Original, true));
						commonCommand.Parameters.Add(new CommonParameter(parameterName, dataColumnDefinition.DbType, ParameterDirection.Input, dataColumnMapping.DataSetColumn, DataRowVersion.Original, false));
						commandTextStringBuilder.AppendFormat("(({0} = 1 AND {1} IS NULL) OR ({1} = {2}))", parameterNameIsNull, dataColumnDefinition.SourceName, parameterName);
						commandTextStringBuilder.Append(" AND ");
					}
					else
					{
						string parameterName = string.Format("@Original_{0}", columnName);
						commonCommand.Parameters.Add(new CommonParameter(parameterName, dataColumnDefinition.DbType, ParameterDirection.Input, dataColumnMapping.DataSetColumn, DataRowVersion.Original, false));
						commandTextStringBuilder.AppendFormat("({0} = {1})", dataColumnDefinition.SourceName, parameterName);
						commandTextStringBuilder.Append(" AND ");
					}
				}
				// The last " AND " is removed without a check, so the mapping must contain at
				// least one column.
				RemoveEnd(ref commandTextStringBuilder, 5);
			}
			else
			{
				foreach (DataColumnMapping dataColumnMapping in dataTableMapping.ColumnMappings)
				{
					string columnName = dataColumnMapping.DataSetColumn;
					DataColumnDefinition dataColumnDefinition = dataTableDefinition.Columns[columnName];
					bool columnAllowDBNull = this.ColumnAllowDBNull(columnName);
					if (columnAllowDBNull)
					{
						string parameterNameIsNull = string.Format(PARAMETERNAMEFORMAT, parameterNo);
						++parameterNo;
						string parameterName = string.Format(PARAMETERNAMEFORMAT, parameterNo);
						++parameterNo;
						commonCommand.Parameters.Add(new CommonParameter(parameterNameIsNull, DbType.Int32, ParameterDirection.Input, dataColumnMapping.DataSetColumn, DataRowVersion.Original, true));
						commonCommand.Parameters.Add(new CommonParameter(parameterName, dataColumnDefinition.DbType, ParameterDirection.Input, dataColumnMapping.DataSetColumn, DataRowVersion.Original, false));
						commandTextStringBuilder.AppendFormat("(({0} = 1 AND {1} IS NULL) OR ({1} = {2}))", parameterNameIsNull, dataColumnDefinition.SourceName, parameterName);
						commandTextStringBuilder.Append(" AND ");
					}
					else
					{
						string parameterName = string.Format(PARAMETERNAMEFORMAT, parameterNo);
						++parameterNo;
						commonCommand.Parameters.Add(new CommonParameter(parameterName, dataColumnDefinition.DbType, ParameterDirection.Input, dataColumnMapping.DataSetColumn, DataRowVersion.Original, false));
						commandTextStringBuilder.AppendFormat("({0} = {1})", dataColumnDefinition.SourceName, parameterName);
						commandTextStringBuilder.Append(" AND ");
					}
				}
				RemoveEnd(ref commandTextStringBuilder, 5);
			}
		}

		/// <summary>
		/// Wraps one of the two WHERE builders in a new CommonCommand. Its text starts with "WHERE
		/// ", and its parameters are the ones that builder added. parameterNo continues from the
		/// caller, so a preceding SET clause and this WHERE never reuse a number.
		/// </summary>
		public virtual CommonCommand BuildConditionCommand(DataTableMapping dataTableMapping, bool checkConcurrency, ref int parameterNo)
		{
			CommonCommand conditionCommand = new CommonCommand();
			StringBuilder conditionCommandStringBuilder = new StringBuilder();
			conditionCommandStringBuilder.Append("WHERE ");
			if (checkConcurrency)
			{
				this.BuildCheckConcurrencyConditionCommand(dataTableMapping, conditionCommand, ref conditionCommandStringBuilder, ref parameterNo);
			}
			else
			{
				this.BuildNormalConditionCommand(dataTableMapping, conditionCommand, ref conditionCommandStringBuilder, ref parameterNo);
			}
			conditionCommand.CommandText = conditionCommandStringBuilder.ToString();
			return conditionCommand;
		}

		/// <summary>
		/// Appends a query that reads back the identity value just inserted, using SQL Server's
		/// SCOPE_IDENTITY(). When the mapping's table name differs from the source name it is used
		/// as the FROM alias. When the mapping's source column differs, the column is written with
		/// "AS" so the returned name matches the mapping. Source T_ORDER, alias o, column ID mapped
		/// as OrderId gives "SELECT ID AS OrderId FROM T_ORDER o WHERE (ID = SCOPE_IDENTITY())".
		/// </summary>
		public virtual void GenerateAutoIncrementCommand(DataTableMapping dataTableMapping, ref StringBuilder autoIncrementStringBuilder, DataColumnMapping dataColumnMapping, DataColumnDefinition dataColumnDefinition)
		{
			if (dataTableMapping.SourceTable == this.dataTableDefinition.SourceName)
			{
				if (dataColumnMapping.SourceColumn == dataColumnDefinition.SourceName)
				{
					autoIncrementStringBuilder.AppendFormat("SELECT {0} FROM {1} WHERE ({0} = SCOPE_IDENTITY())", dataColumnDefinition.SourceName, this.dataTableDefinition.SourceName);
				}
				else
				{
					autoIncrementStringBuilder.AppendFormat("SELECT {0} AS {1} FROM {2} WHERE ({0} = SCOPE_IDENTITY())", dataColumnDefinition.SourceName, dataColumnMapping.SourceColumn, this.dataTableDefinition.SourceName);
				}
			}
			else
			{
				if (dataColumnMapping.SourceColumn == dataColumnDefinition.SourceName)
				{
					autoIncrementStringBuilder.AppendFormat("SELECT {0} FROM {1} {2} WHERE ({0} = SCOPE_IDENTITY())", dataColumnDefinition.SourceName, this.dataTableDefinition.SourceName, dataTableMapping.SourceTable);
				}
				else
				{
					autoIncrementStringBuilder.AppendFormat("SELECT {0} AS {1} FROM {2} {3} WHERE ({0} = SCOPE_IDENTITY())", dataColumnDefinition.SourceName, dataColumnMapping.SourceColumn, this.dataTableDefinition.SourceName, dataTableMapping.SourceTable);
				}
			}
		}

		/// <summary>
		/// Joins the texts with a single space, then copies each condition parameter into
		/// commonCommand, which is changed and returned. Both commands end up holding the same
		/// parameter objects. No renaming is done, so the condition must already use source names.
		/// </summary>
		public virtual CommonCommand AppendConditionCommand(CommonCommand commonCommand, CommonCommand conditionCommand)
		{
			commonCommand.CommandText = string.Format("{0}{1}{2}", commonCommand.CommandText, CONDITIONCOMMANDAPPENDTEXT, conditionCommand.CommandText);
			foreach (CommonParameter parameter in conditionCommand.Parameters)
			{
				commonCommand.Parameters.Add(parameter);
			}
			return commonCommand;
		}

		public virtual CommonCommand AppendMappingCommand(CommonCommand commonCommand, CommonCommand conditionCommand)
		{
			string conditionCommandText = conditionCommand.CommandText;
			string tableFullName = string.Format(".[{0}]", this.dataTableDefinition.TableName);
			string sourcetableFullName = this.dataTableDefinition.SourceName;
			conditionCommandText = conditionCommandText.Replace(tableFullName, sourcetableFullName);
			foreach (string columnName in this.dataTableDefinition.Columns.Keys)
			{
				string columnFullName = string.Format("[{0}]", columnName);
				string sourceColumnFullName = this.dataTableDefinition.Columns[columnName].SourceName;
				conditionCommandText = conditionCommandText.Replace(columnFullName, sourceColumnFullName);
			}
			commonCommand.CommandText = string.Format("{0}{1}{2}", commonCommand.CommandText, CONDITIONCOMMANDAPPENDTEXT, conditionCommandText);
			foreach (CommonParameter parameter in conditionCommand.Parameters)
			{
				commonCommand.Parameters.Add(parameter);
			}
			return commonCommand;
		}

		/// <summary>
		/// Applies the same rewriting as AppendMappingCommand to a whole command and returns a new
		/// command. The input keeps its text, and the parameter objects are shared between the two.
		/// </summary>
		public virtual CommonCommand GetMappingCommand(CommonCommand commonCommand)
		{
			CommonCommand resultCommand = new CommonCommand();
			string resultCommandText = commonCommand.CommandText;
			string tableFullName = string.Format(".[{0}]", this.dataTableDefinition.TableName);
			string sourcetableFullName = this.dataTableDefinition.SourceName;
			resultCommandText = resultCommandText.Replace(tableFullName, sourcetableFullName);
			foreach (string columnName in this.dataTableDefinition.Columns.Keys)
			{
				string columnFullName = string.Format("[{0}]", columnName);
				string sourceColumnFullName = this.dataTableDefinition.Columns[columnName].SourceName;
				resultCommandText = resultCommandText.Replace(columnFullName, sourceColumnFullName);
			}
			resultCommand.CommandText = resultCommandText;
			foreach (CommonParameter parameter in commonCommand.Parameters)
			{
				resultCommand.Parameters.Add(parameter);
			}
			return resultCommand;
		}

		/// <summary>
		/// Plain select with no WHERE; dataTableMapping tells how the result columns map back to
		/// ColumnNames.
		/// </summary>
		public CommonCommand GetSelectCommand(out DataTableMapping dataTableMapping)
		{
			CommonCommand commonCommand = new CommonCommand();
			commonCommand.CommandText = BuildSelectCommandText(out dataTableMapping);
			return commonCommand;
		}

		public CommonCommand GetSelectCommand(string[] columnNames, out DataTableMapping dataTableMapping)
		{
			CommonCommand commonCommand = new CommonCommand();
			commonCommand.CommandText = BuildSelectCommandText(columnNames, out dataTableMapping);
			return commonCommand;
		}

		/// <summary>
		/// Select whose condition is written with "[ColumnName]" tokens; the tokens are rewritten
		/// to source names before the condition is appended.
		/// </summary>
		public CommonCommand GetSelectCommand(CommonCommand conditionCommand, out DataTableMapping dataTableMapping)
		{
			CommonCommand commonCommand = new CommonCommand();
			commonCommand.CommandText = BuildSelectCommandText(out dataTableMapping);
			return AppendMappingCommand(commonCommand, conditionCommand);
		}

		public CommonCommand GetSelectCommand(string[] columnNames, CommonCommand conditionCommand, out DataTableMapping dataTableMapping)
		{
			CommonCommand commonCommand = new CommonCommand();
			commonCommand.CommandText = BuildSelectCommandText(columnNames, out dataTableMapping);
			return AppendMappingCommand(commonCommand, conditionCommand);
		}

		public CommonCommand GetDeleteCommand()
		{
			CommonCommand commonCommand = new CommonCommand();
			commonCommand.CommandText = BuildDeleteCommandText();
			return commonCommand;
		}

		/// <summary>
		/// DELETE with a WHERE numbered from 1. With checkConcurrency, the caller's mapping decides
		/// which columns are compared. Without it, only primary keys are used, looked up through
		/// DefaultDataTableMapping.
		/// </summary>
		public CommonCommand GetDeleteCommand(DataTableMapping dataTableMapping, bool checkConcurrency)
		{
			int parameterNo = 1;
			CommonCommand commonCommand = GetDeleteCommand();
			CommonCommand conditionCommand = this.BuildConditionCommand(checkConcurrency ? dataTableMapping : this.DefaultDataTableMapping, checkConcurrency, ref parameterNo);
			return AppendConditionCommand(commonCommand, conditionCommand);
		}

		/// <summary>
		/// DELETE followed by a caller condition rewritten to source names; its parameters are
		/// appended as given.
		/// </summary>
		public CommonCommand GetDeleteCommand(CommonCommand conditionCommand)
		{
			CommonCommand commonCommand = new CommonCommand();
			commonCommand.CommandText = BuildDeleteCommandText();
			return AppendMappingCommand(commonCommand, conditionCommand);
		}

		public CommonCommand GetInsertCommand(DataTableMapping dataTableMapping, bool getAutoIncrementValue)
		{
			CommonCommand commonCommand = new CommonCommand();
			StringBuilder commandTextStringBuilder = new StringBuilder();
			commandTextStringBuilder.AppendFormat("INSERT INTO {0} ", this.dataTableDefinition.SourceName);
			StringBuilder columnnameStringBuilder = new StringBuilder();
			StringBuilder columnvalueStringBuilder = new StringBuilder();
			string autoIncrementColumn = GetAutoIncrementColumn();
			if (autoIncrementColumn != null)
			{
				StringBuilder autoIncrementStringBuilder = new StringBuilder();
				if (this.useColumnsForParameterNames)
				{
					foreach (DataColumnMapping dataColumnMapping in dataTableMapping.ColumnMappings)
					{
						string columnName = dataColumnMapping.DataSetColumn;
						DataColumnDefinition dataColumnDefinition = dataTableDefinition.Columns[columnName];
						// DataSetColumn holds the ColumnName, which is what GetAutoIncrementColumn
						// returns, so the two can be compared directly.
						if (dataColumnMapping.DataSetColumn != autoIncrementColumn)
						{
							columnnameStringBuilder.Append(dataColumnDefinition.SourceName);
							columnnameStringBuilder.Append(", ");
							string parameterName = string.Format("@{0}", columnName);
							columnvalueStringBuilder.Append(parameterName);
							commonCommand.Parameters.Add(new CommonParameter(parameterName, dataColumnDefinition.DbType, ParameterDirection.Input, dataColumnMapping.DataSetColumn, DataRowVersion.Current, false));
							columnvalueStringBuilder.Append(", ");
						}
						else
						{
							if (getAutoIncrementValue)
							{
								this.GenerateAutoIncrementCommand(dataTableMapping, ref autoIncrementStringBuilder, dataColumnMapping, dataColumnDefinition);
							}
						}
					}
					// These removals need at least one mapped column besides the auto-increment
					// one.
					RemoveEnd(ref columnnameStringBuilder, 2);
					RemoveEnd(ref columnvalueStringBuilder, 2);
				}
				else
				{
					// The local counter starts at 1 and counts only the columns written, so
					// skipping the auto-increment column leaves no gap in the numbering.
					int i = 1;
					foreach (DataColumnMapping dataColumnMapping in dataTableMapping.ColumnMappings)
					{
						string columnName = dataColumnMapping.DataSetColumn;
						DataColumnDefinition dataColumnDefinition = dataTableDefinition.Columns[columnName];
						if (dataColumnMapping.DataSetColumn != autoIncrementColumn)
						{
							columnnameStringBuilder.Append(dataColumnDefinition.SourceName);
							columnnameStringBuilder.Append(", ");
							string parameterName = string.Format(PARAMETERNAMEFORMAT, i);
							columnvalueStringBuilder.Append(parameterName);
							commonCommand.Parameters.Add(new CommonParameter(parameterName, dataColumnDefinition.DbType, ParameterDirection.Input, dataColumnMapping.DataSetColumn, DataRowVersion.Current, false));
							i++;
							columnvalueStringBuilder.Append(", ");
						}
						else
						{
							if (getAutoIncrementValue)
							{
								this.GenerateAutoIncrementCommand(dataTableMapping, ref autoIncrementStringBuilder, dataColumnMapping, dataColumnDefinition);
							}
						}
					}
					RemoveEnd(ref columnnameStringBuilder, 2);
					RemoveEnd(ref columnvalueStringBuilder, 2);
				}
				if (getAutoIncrementValue)
				{
					// AppendFormat calls ToString on the builders. The identity query is empty
					// when the auto-increment column is not in the mapping, since it is only
					// generated inside the loop.
					commandTextStringBuilder.AppendFormat("({0}) VALUES ({1}); {2}", columnnameStringBuilder, columnvalueStringBuilder, autoIncrementStringBuilder);
				}
				else
				{
					commandTextStringBuilder.AppendFormat("({0}) VALUES ({1})", columnnameStringBuilder, columnvalueStringBuilder);
				}
			}
			else
			{
				if (this.useColumnsForParameterNames)
				{
					foreach (DataColumnMapping dataColumnMapping in dataTableMapping.ColumnMappings)
					{
						string columnName = dataColumnMapping.DataSetColumn;
						DataColumnDefinition dataColumnDefinition = dataTableDefinition.Columns[columnName];
						columnnameStringBuilder.Append(dataColumnDefinition.SourceName);
						columnnameStringBuilder.Append(", ");
						string parameterName = string.Format("@{0}", columnName);
						columnvalueStringBuilder.Append(parameterName);
						commonCommand.Parameters.Add(new CommonParameter(parameterName, dataColumnDefinition.DbType, ParameterDirection.Input, dataColumnMapping.DataSetColumn, DataRowVersion.Current, false));
						columnvalueStringBuilder.Append(", ");
					}
					RemoveEnd(ref columnnameStringBuilder, 2);
					RemoveEnd(ref columnvalueStringBuilder, 2);
				}
				else
				{
					int i = 1;
					foreach (DataColumnMapping dataColumnMapping in dataTableMapping.ColumnMappings)
					{
						string columnName = dataColumnMapping.DataSetColumn;
						DataColumnDefinition dataColumnDefinition = dataTableDefinition.Columns[columnName];
						columnnameStringBuilder.Append(dataColumnDefinition.SourceName);
						columnnameStringBuilder.Append(", ");
						string parameterName = string.Format(PARAMETERNAMEFORMAT, i);
						columnvalueStringBuilder.Append(parameterName);
						commonCommand.Parameters.Add(new CommonParameter(parameterName, dataColumnDefinition.DbType, ParameterDirection.Input, dataColumnMapping.DataSetColumn, DataRowVersion.Current, false));
						i++;
						columnvalueStringBuilder.Append(", ");
					}
					RemoveEnd(ref columnnameStringBuilder, 2);
					RemoveEnd(ref columnvalueStringBuilder, 2);
				}
				commandTextStringBuilder.AppendFormat("({0}) VALUES ({1})", columnnameStringBuilder, columnvalueStringBuilder);
			}
			commonCommand.CommandText = commandTextStringBuilder.ToString();
			return commonCommand;
		}

		public CommonCommand GetUpdateCommand(DataTableMapping dataTableMapping, bool updateAutoIncrementValue, ref int parameterNo)
		{
			CommonCommand commonCommand = new CommonCommand();
			StringBuilder commandTextStringBuilder = new StringBuilder();
			commandTextStringBuilder.AppendFormat("UPDATE {0} SET ", this.dataTableDefinition.SourceName);
			string autoIncrementColumn = GetAutoIncrementColumn();
			// The auto-increment column is skipped only when the definition has one and the caller
			// did not ask to update it.
			if (autoIncrementColumn != null && !updateAutoIncrementValue)
			{
				if (this.useColumnsForParameterNames)
				{
					foreach (DataColumnMapping dataColumnMapping in dataTableMapping.ColumnMappings)
					{
						if (dataColumnMapping.DataSetColumn != autoIncrementColumn)
						{
							string columnName = dataColumnMapping.DataSetColumn;
							DataColumnDefinition dataColumnDefinition = dataTableDefinition.Columns[columnName];
							string parameterName = string.Format("@{0}", columnName);
							commandTextStringBuilder.AppendFormat("{0} = {1}", dataColumnDefinition.SourceName, parameterName);
							commonCommand.Parameters.Add(new CommonParameter(parameterName, dataColumnDefinition.DbType, ParameterDirection.Input, dataColumnMapping.DataSetColumn, DataRowVersion.Current, false));
							commandTextStringBuilder.Append(", ");
						}
					}
					// Needs at least one mapped column other than the auto-increment one.
					RemoveEnd(ref commandTextStringBuilder, 2);
				}
				else
				{
					foreach (DataColumnMapping dataColumnMapping in dataTableMapping.ColumnMappings)
					{
						if (dataColumnMapping.DataSetColumn != autoIncrementColumn)
						{
							string columnName = dataColumnMapping.DataSetColumn;
							DataColumnDefinition dataColumnDefinition = dataTableDefinition.Columns[columnName];
							string parameterName = string.Format(PARAMETERNAMEFORMAT, parameterNo);
							commandTextStringBuilder.AppendFormat("{0} = {1}", dataColumnDefinition.SourceName, parameterName);
							commonCommand.Parameters.Add(new CommonParameter(parameterName, dataColumnDefinition.DbType, ParameterDirection.Input, dataColumnMapping.DataSetColumn, DataRowVersion.Current, false));
							parameterNo++;
							commandTextStringBuilder.Append(", ");
						}
					}
					RemoveEnd(ref commandTextStringBuilder, 2);
				}
			}
			else
			{
				if (this.useColumnsForParameterNames)
				{
					foreach (DataColumnMapping dataColumnMapping in dataTableMapping.ColumnMappings)
					{
						string columnName = dataColumnMapping.DataSetColumn;
						DataColumnDefinition dataColumnDefinition = dataTableDefinition.Columns[columnName];
						string parameterName = string.Format("@{0}", columnName);
						commandTextStringBuilder.AppendFormat("{0} = {1}", dataColumnDefinition.SourceName, parameterName);
						commonCommand.Parameters.Add(new CommonParameter(parameterName, dataColumnDefinition.DbType, ParameterDirection.Input, dataColumnMapping.DataSetColumn, DataRowVersion.Current, false));
						commandTextStringBuilder.Append(", ");
					}
					RemoveEnd(ref commandTextStringBuilder, 2);
				}
				else
				{
					foreach (DataColumnMapping dataColumnMapping in dataTableMapping.ColumnMappings)
					{
						string columnName = dataColumnMapping.DataSetColumn;
						DataColumnDefinition dataColumnDefinition = dataTableDefinition.Columns[columnName];
						string parameterName = string.Format(PARAMETERNAMEFORMAT, parameterNo);
						commandTextStringBuilder.AppendFormat("{0} = {1}", dataColumnDefinition.SourceName, parameterName);
						commonCommand.Parameters.Add(new CommonParameter(parameterName, dataColumnDefinition.DbType, ParameterDirection.Input, dataColumnMapping.DataSetColumn, DataRowVersion.Current, false));
						parameterNo++;
						commandTextStringBuilder.Append(", ");
					}
					RemoveEnd(ref commandTextStringBuilder, 2);
				}
			}
			commonCommand.CommandText = commandTextStringBuilder.ToString();
			return commonCommand;
		}

		/// <summary>
		/// UPDATE plus WHERE sharing one counter. SET parameters read Current values and WHERE
		/// parameters read Original values, so the new and the old value of a column can both
		/// appear. Without checkConcurrency, the WHERE uses primary keys through
		/// DefaultDataTableMapping.
		/// </summary>
		public CommonCommand GetUpdateCommand(DataTableMapping dataTableMapping, bool updateAutoIncrementValue, bool checkConcurrency)
		{
			int parameterNo = 1;
			CommonCommand commonCommand = GetUpdateCommand(dataTableMapping, updateAutoIncrementValue, ref parameterNo);
			CommonCommand conditionCommand = this.BuildConditionCommand(checkConcurrency ? dataTableMapping : this.DefaultDataTableMapping, checkConcurrency, ref parameterNo);
			return AppendConditionCommand(commonCommand, conditionCommand);
		}

		public CommonCommand GetUpdateCommand(DataTableMapping dataTableMapping, bool updateAutoIncrementValue, ref int parameterNo, CommonCommand conditionCommand)
		{
			CommonCommand commonCommand = GetUpdateCommand(dataTableMapping, updateAutoIncrementValue, ref parameterNo);
			return AppendMappingCommand(commonCommand, conditionCommand);
		}

		/// <summary>
		/// Same as the overload above, with the counter starting at 1.
		/// </summary>
		public CommonCommand GetUpdateCommand(DataTableMapping dataTableMapping, bool updateAutoIncrementValue, CommonCommand conditionCommand)
		{
			int parameterNo = 1;
			CommonCommand commonCommand = GetUpdateCommand(dataTableMapping, updateAutoIncrementValue, ref parameterNo);
			return AppendMappingCommand(commonCommand, conditionCommand);
		}

		/// <summary>
		/// Counts rows of the table source. The overload with a condition applies the
		/// AppendMappingCommand rewrite.
		/// </summary>
		public virtual CommonCommand GetDataCountCommand()
		{
			CommonCommand commonCommand = new CommonCommand();
			commonCommand.CommandText = string.Format("SELECT COUNT(*) FROM {0}", this.dataTableDefinition.SourceName);
			return commonCommand;
		}

		public virtual CommonCommand GetDataCountCommand(CommonCommand conditionCommand)
		{
			CommonCommand commonCommand = this.GetDataCountCommand();
			return AppendMappingCommand(commonCommand, conditionCommand);
		}

		/// <summary>
		/// SUM over the column's source name on the table source; columnName must be a ColumnName
		/// of this definition. The AVG, MAX and MIN builders below follow the same pattern.
		/// </summary>
		public virtual CommonCommand GetSumDataCommand(string columnName)
		{
			CommonCommand commonCommand = new CommonCommand();
			commonCommand.CommandText = string.Format("SELECT SUM({0}) FROM {1}", this.dataTableDefinition.Columns[columnName].SourceName, this.dataTableDefinition.SourceName);
			return commonCommand;
		}

		public virtual CommonCommand GetSumDataCommand(string columnName, CommonCommand conditionCommand)
		{
			CommonCommand commonCommand = this.GetSumDataCommand(columnName);
			return AppendMappingCommand(commonCommand, conditionCommand);
		}

		public virtual CommonCommand GetAvgDataCommand(string columnName)
		{
			CommonCommand commonCommand = new CommonCommand();
			commonCommand.CommandText = string.Format("SELECT AVG({0}) FROM {1}", this.dataTableDefinition.Columns[columnName].SourceName, this.dataTableDefinition.SourceName);
			return commonCommand;
		}

		public virtual CommonCommand GetAvgDataCommand(string columnName, CommonCommand conditionCommand)
		{
			CommonCommand commonCommand = this.GetAvgDataCommand(columnName);
			return AppendMappingCommand(commonCommand, conditionCommand);
		}

		public virtual CommonCommand GetMaxDataCommand(string columnName)
		{
			CommonCommand commonCommand = new CommonCommand();
			commonCommand.CommandText = string.Format("SELECT MAX({0}) FROM {1}", this.dataTableDefinition.Columns[columnName].SourceName, this.dataTableDefinition.SourceName);
			return commonCommand;
		}

		public virtual CommonCommand GetMaxDataCommand(string columnName, CommonCommand conditionCommand)
		{
			CommonCommand commonCommand = this.GetMaxDataCommand(columnName);
			return AppendMappingCommand(commonCommand, conditionCommand);
		}

		public virtual CommonCommand GetMinDataCommand(string columnName)
		{
			CommonCommand commonCommand = new CommonCommand();
			commonCommand.CommandText = string.Format("SELECT MIN({0}) FROM {1}", this.dataTableDefinition.Columns[columnName].SourceName, this.dataTableDefinition.SourceName);
			return commonCommand;
		}

		public virtual CommonCommand GetMinDataCommand(string columnName, CommonCommand conditionCommand)
		{
			CommonCommand commonCommand = this.GetMinDataCommand(columnName);
			return AppendMappingCommand(commonCommand, conditionCommand);
		}

		public CommonCommand GetExistsCommand(DataTableMapping dataTableMapping)
		{
			int parameterNo = 1;
			CommonCommand commonCommand = new CommonCommand();
			StringBuilder commandTextStringBuilder = new StringBuilder();
			commandTextStringBuilder.AppendFormat("SELECT COUNT(*) FROM {0} WHERE ", this.dataTableDefinition.SourceName);
			this.BuildNormalConditionCommand(dataTableMapping, commonCommand, ref commandTextStringBuilder, ref parameterNo);
			commonCommand.CommandText = commandTextStringBuilder.ToString();
			return commonCommand;
		}

		/// <summary>
		/// Select plus a primary-key WHERE. The keys are looked up in DefaultDataTableMapping, so
		/// the select can list any subset of columns while the condition still covers every key.
		/// </summary>
		public CommonCommand GetConditionSelectCommand(out DataTableMapping dataTableMapping)
		{
			int parameterNo = 1;
			CommonCommand commonCommand = GetSelectCommand(out dataTableMapping);
			CommonCommand conditionCommand = this.BuildConditionCommand(this.DefaultDataTableMapping, false, ref parameterNo);
			return AppendConditionCommand(commonCommand, conditionCommand);
		}

		public CommonCommand GetConditionSelectCommand(string[] columnNames, out DataTableMapping dataTableMapping)
		{
			int parameterNo = 1;
			CommonCommand commonCommand = GetSelectCommand(columnNames, out dataTableMapping);
			CommonCommand conditionCommand = this.BuildConditionCommand(this.DefaultDataTableMapping, false, ref parameterNo);
			return AppendConditionCommand(commonCommand, conditionCommand);
		}

		public virtual CommonCommand GetNormalConditionCommand(DataTableMapping dataTableMapping)
		{
			int parameterNo = 1;
			CommonCommand conditionCommand = new CommonCommand();
			StringBuilder conditionCommandStringBuilder = new StringBuilder();
			this.BuildNormalConditionCommand(dataTableMapping, conditionCommand, ref conditionCommandStringBuilder, ref parameterNo);
			conditionCommand.CommandText = conditionCommandStringBuilder.ToString();
			return conditionCommand;
		}

		/// <summary>
		/// FROM text for the view form. The view source is ViewName, else SourceName, else
		/// TableName, but the alias defaults to the table source name, not the view name. TableName
		/// Orders with ViewName V_ORDERS and no SourceAlias gives " FROM V_ORDERS Orders" and maps
		/// source table Orders. Without ViewName, the result matches BuildFromCommandText.
		/// </summary>
		private static string BuildViewFromCommandText(XmlElement xmlElement, out DataTableMapping dataTableMapping)
		{
			string fromCommandText;
			string dataTableName = xmlElement.Attributes["TableName"].Value.Trim();
			string dataTableSourceName = dataTableName;
			if (xmlElement.Attributes["SourceName"] != null)
				dataTableSourceName = xmlElement.Attributes["SourceName"].Value.Trim();
			string dataViewSourceName = dataTableSourceName;
			if (xmlElement.Attributes["ViewName"] != null)
				dataViewSourceName = xmlElement.Attributes["ViewName"].Value.Trim();
			string dataTableSourceAlias = dataTableSourceName;
			if (xmlElement.Attributes["SourceAlias"] != null)
				dataTableSourceAlias = xmlElement.Attributes["SourceAlias"].Value.Trim();
			if (dataViewSourceName == dataTableSourceAlias)
			{
				fromCommandText = string.Format(" FROM {0}", dataViewSourceName);
				dataTableMapping = new DataTableMapping(dataTableSourceName, dataTableName);
			}
			else
			{
				fromCommandText = string.Format(" FROM {0} {1}", dataViewSourceName, dataTableSourceAlias);
				dataTableMapping = new DataTableMapping(dataTableSourceAlias, dataTableName);
			}
			return fromCommandText;
		}

		/// <summary>
		/// Select over the view source using the table's DataColumn list; ViewColumn elements are
		/// not written into this select list.
		/// </summary>
		public virtual string BuildViewSelectCommandText(out DataTableMapping dataTableMapping)
		{
			string fromCommandText = BuildViewFromCommandText(this.xmlElement, out dataTableMapping);
			StringBuilder selectCommandTextStringBuilder = new StringBuilder();
			selectCommandTextStringBuilder.Append("SELECT ");
			foreach (XmlNode childNode in this.xmlElement)
			{
				if (childNode is XmlElement)
				{
					XmlElement childXmlElement = childNode as XmlElement;
					if (childXmlElement.Name == "DataColumn")
					{
						string dataColumnColumnName = childXmlElement.Attributes["ColumnName"].Value.Trim();
						AppendColumnCommandText(dataColumnColumnName, childXmlElement, ref selectCommandTextStringBuilder, ref dataTableMapping);
						selectCommandTextStringBuilder.Append(", ");
					}
				}
			}
			RemoveEnd(ref selectCommandTextStringBuilder, 2);
			selectCommandTextStringBuilder.Append(fromCommandText);
			AppendAddtionCommandText(this.xmlElement, ref selectCommandTextStringBuilder);
			return selectCommandTextStringBuilder.ToString();
		}

		/// <summary>
		/// Subset form of the view select: only listed ColumnNames are written, in XML order.
		/// </summary>
		public virtual string BuildViewSelectCommandText(string[] columnNames, out DataTableMapping dataTableMapping)
		{
			string fromCommandText = BuildViewFromCommandText(this.xmlElement, out dataTableMapping);
			StringBuilder selectCommandTextStringBuilder = new StringBuilder();
			selectCommandTextStringBuilder.Append("SELECT ");
			foreach (XmlNode childNode in this.xmlElement)
			{
				if (childNode is XmlElement)
				{
					XmlElement childXmlElement = childNode as XmlElement;
					if (childXmlElement.Name == "DataColumn")
					{
						string dataColumnColumnName = childXmlElement.Attributes["ColumnName"].Value.Trim();
						if (ContainsValue(columnNames, dataColumnColumnName))
						{
							AppendColumnCommandText(dataColumnColumnName, childXmlElement, ref selectCommandTextStringBuilder, ref dataTableMapping);
							selectCommandTextStringBuilder.Append(", ");
						}
					}
				}
			}
			RemoveEnd(ref selectCommandTextStringBuilder, 2);
			selectCommandTextStringBuilder.Append(fromCommandText);
			AppendAddtionCommandText(this.xmlElement, ref selectCommandTextStringBuilder);
			return selectCommandTextStringBuilder.ToString();
		}

		/// <summary>
		/// Rewrites a condition for view queries. ".[TableName]" becomes the view's source name,
		/// then table columns are replaced, then view columns. A name defined in both resolves to
		/// the table column's source name, because its token is already gone before the view pass.
		/// </summary>
		public virtual CommonCommand AppendViewMappingCommand(CommonCommand commonCommand, CommonCommand conditionCommand)
		{
			string conditionCommandText = conditionCommand.CommandText;
			string tableFullName = string.Format(".[{0}]", this.dataTableDefinition.TableName);
			// Reading DataViewDefinition parses the ViewColumn elements on first use.
			string sourcetableFullName = this.DataViewDefinition.SourceName;
			conditionCommandText = conditionCommandText.Replace(tableFullName, sourcetableFullName);
			foreach (string columnName in this.dataTableDefinition.Columns.Keys)
			{
				string columnFullName = string.Format("[{0}]", columnName);
				string sourceColumnFullName = this.dataTableDefinition.Columns[columnName].SourceName;
				conditionCommandText = conditionCommandText.Replace(columnFullName, sourceColumnFullName);
			}
			foreach (string columnName in this.DataViewDefinition.Columns.Keys)
			{
				string columnFullName = string.Format("[{0}]", columnName);
				string sourceColumnFullName = this.DataViewDefinition.Columns[columnName].SourceName;
				conditionCommandText = conditionCommandText.Replace(columnFullName, sourceColumnFullName);
			}
			commonCommand.CommandText = string.Format("{0}{1}{2}", commonCommand.CommandText, CONDITIONCOMMANDAPPENDTEXT, conditionCommandText);
			foreach (CommonParameter parameter in conditionCommand.Parameters)
			{
				commonCommand.Parameters.Add(parameter);
			}
			return commonCommand;
		}

		/// <summary>
		/// Returns a new command with the view rewriting applied; the input command is left
		/// unchanged and the parameter objects are shared.
		/// </summary>
		public virtual CommonCommand GetViewMappingCommand(CommonCommand commonCommand)
		{
			CommonCommand resultCommand = new CommonCommand();
			string resultCommandText = commonCommand.CommandText;
			string tableFullName = string.Format(".[{0}]", this.dataTableDefinition.TableName);
			string sourcetableFullName = this.DataViewDefinition.SourceName;
			resultCommandText = resultCommandText.Replace(tableFullName, sourcetableFullName);
			foreach (string columnName in this.dataTableDefinition.Columns.Keys)
			{
				string columnFullName = string.Format("[{0}]", columnName);
				string sourceColumnFullName = this.dataTableDefinition.Columns[columnName].SourceName;
				resultCommandText = resultCommandText.Replace(columnFullName, sourceColumnFullName);
			}
			foreach (string columnName in this.DataViewDefinition.Columns.Keys)
			{
				string columnFullName = string.Format("[{0}]", columnName);
				string sourceColumnFullName = this.DataViewDefinition.Columns[columnName].SourceName;
				resultCommandText = resultCommandText.Replace(columnFullName, sourceColumnFullName);
			}
			resultCommand.CommandText = resultCommandText;
			foreach (CommonParameter parameter in commonCommand.Parameters)
			{
				resultCommand.Parameters.Add(parameter);
			}
			return resultCommand;
		}

		/// <summary>
		/// View select with a condition rewritten through the table and view column names.
		/// </summary>
		public CommonCommand GetViewSelectCommand(CommonCommand conditionCommand, out DataTableMapping dataTableMapping)
		{
			CommonCommand commonCommand = new CommonCommand();
			commonCommand.CommandText = BuildViewSelectCommandText(out dataTableMapping);
			return AppendViewMappingCommand(commonCommand, conditionCommand);
		}

		public CommonCommand GetViewSelectCommand(string[] columnNames, CommonCommand conditionCommand, out DataTableMapping dataTableMapping)
		{
			CommonCommand commonCommand = new CommonCommand();
			commonCommand.CommandText = BuildViewSelectCommandText(columnNames, out dataTableMapping);
			return AppendViewMappingCommand(commonCommand, conditionCommand);
		}

		/// <summary>
		/// Counts rows of the view source.
		/// </summary>
		public virtual CommonCommand GetViewDataCountCommand()
		{
			CommonCommand commonCommand = new CommonCommand();
			commonCommand.CommandText = string.Format("SELECT COUNT(*) FROM {0}", this.DataViewDefinition.SourceName);
			return commonCommand;
		}

		public virtual CommonCommand GetViewDataCountCommand(CommonCommand conditionCommand)
		{
			CommonCommand commonCommand = this.GetViewDataCountCommand();
			return AppendViewMappingCommand(commonCommand, conditionCommand);
		}

		/// <summary>
		/// Takes the column from the table definition when it is there, otherwise from the view's
		/// ViewColumn entries; the aggregate always runs on the view source. The AVG, MAX and MIN
		/// view builders make the same choice.
		/// </summary>
		public virtual CommonCommand GetViewSumDataCommand(string columnName)
		{
			CommonCommand commonCommand = new CommonCommand();
			if (this.dataTableDefinition.Columns.ContainsKey(columnName))
			{
				commonCommand.CommandText = string.Format("SELECT SUM({0}) FROM {1}", this.dataTableDefinition.Columns[columnName].SourceName, this.DataViewDefinition.SourceName);
			}
			else
			{
				commonCommand.CommandText = string.Format("SELECT SUM({0}) FROM {1}", this.DataViewDefinition.Columns[columnName].SourceName, this.DataViewDefinition.SourceName);
			}
			return commonCommand;
		}

		public virtual CommonCommand GetViewSumDataCommand(string columnName, CommonCommand conditionCommand)
		{
			CommonCommand commonCommand = this.GetViewSumDataCommand(columnName);
			return AppendViewMappingCommand(commonCommand, conditionCommand);
		}

		public virtual CommonCommand GetViewAvgDataCommand(string columnName)
		{
			CommonCommand commonCommand = new CommonCommand();
			if (this.dataTableDefinition.Columns.ContainsKey(columnName))
			{
				commonCommand.CommandText = string.Format("SELECT AVG({0}) FROM {1}", this.dataTableDefinition.Columns[columnName].SourceName, this.DataViewDefinition.SourceName);
			}
			else
			{
				commonCommand.CommandText = string.Format("SELECT AVG({0}) FROM {1}", this.DataViewDefinition.Columns[columnName].SourceName, this.DataViewDefinition.SourceName);
			}
			return commonCommand;
		}

		public virtual CommonCommand GetViewAvgDataCommand(string columnName, CommonCommand conditionCommand)
		{
			CommonCommand commonCommand = this.GetViewAvgDataCommand(columnName);
			return AppendViewMappingCommand(commonCommand, conditionCommand);
		}

		public virtual CommonCommand GetViewMaxDataCommand(string columnName)
		{
			CommonCommand commonCommand = new CommonCommand();
			if (this.dataTableDefinition.Columns.ContainsKey(columnName))
			{
				commonCommand.CommandText = string.Format("SELECT MAX({0}) FROM {1}", this.dataTableDefinition.Columns[columnName].SourceName, this.DataViewDefinition.SourceName);
			}
			else
			{
				commonCommand.CommandText = string.Format("SELECT MAX({0}) FROM {1}", this.DataViewDefinition.Columns[columnName].SourceName, this.DataViewDefinition.SourceName);
			}
			return commonCommand;
		}

		public virtual CommonCommand GetViewMaxDataCommand(string columnName, CommonCommand conditionCommand)
		{
			CommonCommand commonCommand = this.GetViewMaxDataCommand(columnName);
			return AppendViewMappingCommand(commonCommand, conditionCommand);
		}

		public virtual CommonCommand GetViewMinDataCommand(string columnName)
		{
			CommonCommand commonCommand = new CommonCommand();
			if (this.dataTableDefinition.Columns.ContainsKey(columnName))
			{
				commonCommand.CommandText = string.Format("SELECT MIN({0}) FROM {1}", this.dataTableDefinition.Columns[columnName].SourceName, this.DataViewDefinition.SourceName);
			}
			else
			{
				commonCommand.CommandText = string.Format("SELECT MIN({0}) FROM {1}", this.DataViewDefinition.Columns[columnName].SourceName, this.DataViewDefinition.SourceName);
			}
			return commonCommand;
		}

		public virtual CommonCommand GetViewMinDataCommand(string columnName, CommonCommand conditionCommand)
		{
			CommonCommand commonCommand = this.GetViewMinDataCommand(columnName);
			return AppendViewMappingCommand(commonCommand, conditionCommand);
		}

		/// <summary>
		/// True when the attribute exists, whatever its value, including an empty one.
		/// </summary>
		public static bool HasIncludeDefinition(XmlElement xmlElement)
		{
			if (xmlElement.Attributes["IncludeDefinition"] != null)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Decides whether an including element selects the included columns: with its own
		/// SourceName, it selects only its own DataColumns.
		/// </summary>
		public static bool HasSourceName(XmlElement xmlElement)
		{
			if (xmlElement.Attributes["SourceName"] != null)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Loads the included definition element using the same IncludeType rules as
		/// GenerateDataTableDefinition. The IncludeDefinition attribute must be present.
		/// </summary>
		public static XmlElement GetIncludeXmlElement(Type type, XmlElement xmlElement)
		{
			string includeDefinitionName = xmlElement.Attributes["IncludeDefinition"].Value.Trim();
			if (xmlElement.Attributes["IncludeType"] != null)
			{
				string includeTypeName = xmlElement.Attributes["IncludeType"].Value.Trim();
				Assembly includeTypeAssembly;
				if (includeTypeName.IndexOf(",") >= 0)
				{
					string[] includeTypeNameParts = includeTypeName.Split(',');
					includeTypeAssembly = Assembly.LoadFrom(includeTypeNameParts[0]);
					includeTypeName = includeTypeNameParts[1];
				}
				else
				{
					includeTypeAssembly = type.Assembly;
				}
				Type includeType = includeTypeAssembly.GetType(includeTypeName);
				return DefinitionManager.Instance.LoadXmlDocument(includeType, includeDefinitionName);
			}
			else
			{
				return DefinitionManager.Instance.LoadXmlDocument(type, includeDefinitionName);
			}
		}

		/// <summary>
		/// Builds the FROM text and the mapping from the including element's TableName, SourceName
		/// and SourceAlias, by the same rules as BuildFromCommandText.
		/// </summary>
		private static string BuildIncludeDefinitionFromCommandText(XmlElement xmlElement, out DataTableMapping dataTableMapping)
		{
			string fromCommandText;
			string dataTableName = xmlElement.Attributes["TableName"].Value.Trim();
			string dataTableSourceName = dataTableName;
			if (xmlElement.Attributes["SourceName"] != null)
				dataTableSourceName = xmlElement.Attributes["SourceName"].Value.Trim();
			string dataTableSourceAlias = dataTableSourceName;
			if (xmlElement.Attributes["SourceAlias"] != null)
				dataTableSourceAlias = xmlElement.Attributes["SourceAlias"].Value.Trim();
			if (dataTableSourceName == dataTableSourceAlias)
			{
				fromCommandText = string.Format(" FROM {0}", dataTableSourceName);
				dataTableMapping = new DataTableMapping(dataTableSourceName, dataTableName);
			}
			else
			{
				fromCommandText = string.Format(" FROM {0} {1}", dataTableSourceName, dataTableSourceAlias);
				dataTableMapping = new DataTableMapping(dataTableSourceAlias, dataTableName);
			}
			return fromCommandText;
		}

		/// <summary>
		/// Select for a definition with IncludeDefinition. This element's DataColumns come first;
		/// the included element's DataColumns follow only when this element has no SourceName, all
		/// read from this element's FROM. Included columns use their own SourceName and SourceAlias
		/// for the select list and the mapping. Only the included element's direct DataColumn
		/// children are read, not those of any deeper include.
		/// </summary>
		public virtual string BuildIncludeDefinitionSelectCommandText(out DataTableMapping dataTableMapping)
		{
			string fromCommandText = BuildIncludeDefinitionFromCommandText(this.xmlElement, out dataTableMapping);
			StringBuilder selectCommandTextStringBuilder = new StringBuilder();
			selectCommandTextStringBuilder.Append("SELECT ");
			foreach (XmlNode childNode in this.xmlElement)
			{
				if (childNode is XmlElement)
				{
					XmlElement childXmlElement = childNode as XmlElement;
					if (childXmlElement.Name == "DataColumn")
					{
						string columnName = childXmlElement.Attributes["ColumnName"].Value.Trim();
						AppendColumnCommandText(columnName, childXmlElement, ref selectCommandTextStringBuilder, ref dataTableMapping);
						selectCommandTextStringBuilder.Append(", ");
					}
				}
			}
			XmlElement includeXmlElement = GetIncludeXmlElement(this.definitionType, this.xmlElement);
			if (!HasSourceName(this.xmlElement))
			{
				foreach (XmlNode childNode in includeXmlElement)
				{
					if (childNode is XmlElement)
					{
						XmlElement childXmlElement = childNode as XmlElement;
						if (childXmlElement.Name == "DataColumn")
						{
							string columnName = childXmlElement.Attributes["ColumnName"].Value.Trim();
							AppendColumnCommandText(columnName, childXmlElement, ref selectCommandTextStringBuilder, ref dataTableMapping);
							selectCommandTextStringBuilder.Append(", ");
						}
					}
				}
			}
			RemoveEnd(ref selectCommandTextStringBuilder, 2);
			selectCommandTextStringBuilder.Append(fromCommandText);
			AppendAddtionCommandText(this.xmlElement, ref selectCommandTextStringBuilder);
			return selectCommandTextStringBuilder.ToString();
		}

		/// <summary>
		/// Subset form: this element and, when it has no SourceName, its included element are
		/// scanned in that order. Each DataColumn whose ColumnName is listed is written and mapped.
		/// </summary>
		public virtual string BuildIncludeDefinitionSelectCommandText(string[] columnNames, out DataTableMapping dataTableMapping)
		{
			string fromCommandText = BuildIncludeDefinitionFromCommandText(this.xmlElement, out dataTableMapping);
			StringBuilder selectCommandTextStringBuilder = new StringBuilder();
			selectCommandTextStringBuilder.Append("SELECT ");
			List<XmlElement> xmlElements = new List<XmlElement>();
			xmlElements.Add(this.xmlElement);
			if (!HasSourceName(this.xmlElement))
				xmlElements.Add(GetIncludeXmlElement(this.definitionType, this.xmlElement));
			foreach (XmlElement columnsXmlElement in xmlElements)
			{
				foreach (XmlNode childNode in columnsXmlElement)
				{
					// The as-cast and null check skip nodes that are not elements, such as
					// comments and text.
					XmlElement childXmlElement = childNode as XmlElement;
					if (childXmlElement != null && childXmlElement.Name == "DataColumn")
					{
						string columnName = childXmlElement.Attributes["ColumnName"].Value.Trim();
						if (ContainsValue(columnNames, columnName))
						{
							AppendColumnCommandText(columnName, childXmlElement, ref selectCommandTextStringBuilder, ref dataTableMapping);
							selectCommandTextStringBuilder.Append(", ");
						}
					}
				}
			}
			RemoveEnd(ref selectCommandTextStringBuilder, 2);
			selectCommandTextStringBuilder.Append(fromCommandText);
			AppendAddtionCommandText(this.xmlElement, ref selectCommandTextStringBuilder);
			return selectCommandTextStringBuilder.ToString();
		}

		/// <summary>
		/// Copies ColumnName and DbType for the parsed columns only; a column without DataType
		/// keeps the DbType its DataColumnDefinition started with.
		/// </summary>
		private Dictionary<string, DbType> GenerateDbTypes(DataTableDefinition dataTableDefinition)
		{
			Dictionary<string, DbType> results = new Dictionary<string, DbType>();
			foreach (KeyValuePair<string, DataColumnDefinition> pair in dataTableDefinition.Columns)
			{
				results.Add(pair.Key, pair.Value.DbType);
			}
			return results;
		}
	}
}
