/*
 * One parameter of a CommonCommand: the settings that CommandBuilder.CreateCommand copies onto a
 * provider parameter, plus its value.
 */
using System;
using System.Data;

namespace BriteLio.Data.Common
{
	/// <summary>
	/// A provider-neutral parameter of a CommonCommand, with its value.
	/// </summary>
	[Serializable]
	public class CommonParameter
	{
		private string parameterName;
		private DbType dbType;
		private ParameterDirection direction;
		private string sourceColumn;
		private DataRowVersion sourceVersion;
		/// <summary>
		/// True marks a parameter that flags whether the source column is null, rather than one
		/// that carries the column's value. GetOriginalMappingParameterByColumn skips such
		/// parameters.
		/// </summary>
		private bool sourceColumnNullMapping;
		private object value;

		public string ParameterName
		{
			get
			{
				return parameterName;
			}
		}

		public DbType DbType
		{
			get
			{
				return dbType;
			}
		}

		public ParameterDirection Direction
		{
			get
			{
				return direction;
			}
		}

		public string SourceColumn
		{
			get
			{
				return sourceColumn;
			}
		}

		public DataRowVersion SourceVersion
		{
			get
			{
				return sourceVersion;
			}
		}

		public bool SourceColumnNullMapping
		{
			get
			{
				return sourceColumnNullMapping;
			}
		}

		/// <summary>
		/// The only property settable after construction, and it starts as null. Because the class
		/// is [Serializable], the value must itself be serializable for the command to be
		/// binary-serialized.
		/// </summary>
		public object Value
		{
			get
			{
				return value;
			}
			set
			{
				this.value = value;
			}
		}

		public CommonParameter(string parameterName, DbType dbType, ParameterDirection direction, string sourceColumn, DataRowVersion sourceVersion, bool sourceColumnNullMapping)
		{
			this.parameterName = parameterName;
			this.dbType = dbType;
			this.direction = direction;
			this.sourceColumn = sourceColumn;
			this.sourceVersion = sourceVersion;
			this.sourceColumnNullMapping = sourceColumnNullMapping;
		}
	}
}
