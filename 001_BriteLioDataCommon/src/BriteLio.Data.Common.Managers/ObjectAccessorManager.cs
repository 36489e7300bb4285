using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Reflection;

namespace BriteLio.Data.Common.Managers
{
	/// <summary>
	/// Hands out one accessor (an IObjectAccessor and IObjectCreater) per type. An accessor is given only
	/// when the type has a property for every column asked for; otherwise the answer is null.
	/// </summary>
	public class ObjectAccessorManager
	{
		private static readonly ObjectAccessorManager instance = new ObjectAccessorManager();
		public static ObjectAccessorManager Instance
		{
			get
			{
				return instance;
			}
		}

		private Dictionary<Type, ObjectAccessor> objectAccessors = new Dictionary<Type, ObjectAccessor>();

		private ObjectAccessor GetObjectAccessor(Type type)
		{
			lock (objectAccessors)
			{
				ObjectAccessor objectAccessor;
				if (!objectAccessors.TryGetValue(type, out objectAccessor))
				{
					objectAccessor = new ObjectAccessor(type);
					objectAccessors.Add(type, objectAccessor);
				}
				return objectAccessor;
			}
		}

		private IObjectAccessor GetObjectAccessor(Type type, IEnumerable<string> propertyNames)
		{
			ObjectAccessor objectAccessor = GetObjectAccessor(type);
			foreach (string propertyName in propertyNames)
			{
				if (objectAccessor.GetProperty(propertyName) == null)
					return null;
			}
			return objectAccessor;
		}

		public IObjectAccessor GetObjectAccessor(Type type, Dictionary<string, DataColumnDefinition> columns)
		{
			return GetObjectAccessor(type, columns.Keys);
		}

		public IObjectAccessor GetObjectAccessor(Type type, DataColumnMappingCollection columnMappings)
		{
			List<string> propertyNames = new List<string>();
			foreach (DataColumnMapping columnMapping in columnMappings)
			{
				propertyNames.Add(columnMapping.DataSetColumn);
			}
			return GetObjectAccessor(type, propertyNames);
		}

		/// <summary>
		/// The type of the property of that name, or null when the type has none.
		/// </summary>
		public Type GetPropertyType(Type type, string propertyName)
		{
			PropertyInfo property = GetObjectAccessor(type).GetProperty(propertyName);
			if (property == null)
				return null;
			return property.PropertyType;
		}
	}
}
