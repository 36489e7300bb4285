using System;
using System.Data;
using System.Globalization;

using BriteLio.Common.Reflection;

namespace BriteLio.Data.Common.Managers
{
	/// <summary>
	/// Converts values between the database (by DbType) and the types of properties: Nullable&lt;T&gt;,
	/// enums (stored as their number), Guid, numbers and DBNull (null on the property side).
	/// </summary>
	public static class ConverterManager
	{
		/// <summary>
		/// A converter from a value read as dbType to the property type.
		/// </summary>
		public static DataConverter GetDataConverter(DbType dbType, Type type)
		{
			return delegate(object value)
			{
				return ConvertDataValue(dbType, type, value);
			};
		}

		/// <summary>
		/// A database value as a value of the property type (DBNull gives null).
		/// </summary>
		public static object ConvertDataValue(DbType dbType, Type propertyType, object value)
		{
			if (value == null || value == DBNull.Value)
				return null;
			return ChangeType(value, propertyType);
		}

		/// <summary>
		/// A property value as a value of the parameter's DbType (null gives DBNull; an enum gives its number).
		/// </summary>
		public static object ConvertDataValue(Type propertyType, DbType dbType, object value)
		{
			if (value == null || value == DBNull.Value)
				return DBNull.Value;
			if (value is Enum)
				value = Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()), CultureInfo.InvariantCulture);
			return ChangeType(value, TypeManager.GetWellKnownType(dbType));
		}

		private static object ChangeType(object value, Type type)
		{
			Type underlyingType = Nullable.GetUnderlyingType(type);
			if (underlyingType != null)
				type = underlyingType;
			if (type.IsInstanceOfType(value))
				return value;
			if (type.IsEnum)
			{
				if (value is string)
					return Enum.Parse(type, (string)value);
				return Enum.ToObject(type, Convert.ChangeType(value, Enum.GetUnderlyingType(type), CultureInfo.InvariantCulture));
			}
			if (type == typeof(Guid))
			{
				if (value is byte[])
					return new Guid((byte[])value);
				return new Guid(Convert.ToString(value, CultureInfo.InvariantCulture));
			}
			if (type == typeof(string))
				return Convert.ToString(value, CultureInfo.InvariantCulture);
			return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		}
	}
}
