using System;
using System.Data;
using System.Globalization;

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
			Type type = GetDataType(dbType);
			if (type == null)
				return value;
			return ChangeType(value, type);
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

		/// <summary>
		/// The CLR type a parameter of the DbType takes, or null to pass values as they are.
		/// </summary>
		private static Type GetDataType(DbType dbType)
		{
			switch (dbType)
			{
				case DbType.String:
				case DbType.StringFixedLength:
				case DbType.AnsiString:
				case DbType.AnsiStringFixedLength:
					return typeof(string);
				case DbType.Boolean: return typeof(bool);
				case DbType.Byte: return typeof(byte);
				case DbType.SByte: return typeof(sbyte);
				case DbType.Int16: return typeof(short);
				case DbType.Int32: return typeof(int);
				case DbType.Int64: return typeof(long);
				case DbType.UInt16: return typeof(ushort);
				case DbType.UInt32: return typeof(uint);
				case DbType.UInt64: return typeof(ulong);
				case DbType.Single: return typeof(float);
				case DbType.Double: return typeof(double);
				case DbType.Decimal:
				case DbType.Currency:
				case DbType.VarNumeric:
					return typeof(decimal);
				case DbType.Date:
				case DbType.DateTime:
				case DbType.DateTime2:
					return typeof(DateTime);
				case DbType.Guid: return typeof(Guid);
				default: return null;
			}
		}
	}
}
