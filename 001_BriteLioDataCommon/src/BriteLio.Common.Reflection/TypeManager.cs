/*
 * Maps between DbType values and type names or CLR types. GetWellKnownDbType accepts either a
 * DbType name or a full CLR type name, and GetWellKnownType goes back from a DbType to the CLR
 * type of its values. The two maps are not exact inverses of each other.
 */
using System;
using System.Data;

namespace BriteLio.Common.Reflection
{
	public static class TypeManager
	{
		/// <summary>
		/// The DbType of a "System.Int32"-style type name or of a DbType name.
		/// </summary>
		public static DbType GetWellKnownDbType(string dataType)
		{
			DbType dbType;
			// A DbType name is tried first, so "Int32" gives DbType.Int32 here. "System.Int32" is
			// no DbType name and fails this parse, so the switch answers it. This overload of
			// Enum.TryParse is case-sensitive and also accepts numeric strings.
			if (Enum.TryParse<DbType>(dataType, out dbType))
				return dbType;
			switch (dataType)
			{
				case "System.String": return DbType.String;
				// Char is sent as a fixed-length string, and GetWellKnownType maps
				// StringFixedLength back to string, not char.
				case "System.Char": return DbType.StringFixedLength;
				case "System.Boolean": return DbType.Boolean;
				case "System.Byte": return DbType.Byte;
				case "System.SByte": return DbType.SByte;
				case "System.Int16": return DbType.Int16;
				case "System.Int32": return DbType.Int32;
				case "System.Int64": return DbType.Int64;
				case "System.UInt16": return DbType.UInt16;
				case "System.UInt32": return DbType.UInt32;
				case "System.UInt64": return DbType.UInt64;
				case "System.Single": return DbType.Single;
				case "System.Double": return DbType.Double;
				case "System.Decimal": return DbType.Decimal;
				case "System.DateTime": return DbType.DateTime;
				case "System.DateTimeOffset": return DbType.DateTimeOffset;
				case "System.TimeSpan": return DbType.Time;
				case "System.Guid": return DbType.Guid;
				case "System.Byte[]": return DbType.Binary;
				case "System.Object": return DbType.Object;
				// Any other name, including null, throws ArgumentException.
				default: throw new ArgumentException(string.Format("'{0}' is not a known data type.", dataType), "dataType");
			}
		}

		/// <summary>
		/// The CLR type of values of a DbType.
		/// </summary>
		public static Type GetWellKnownType(DbType dbType)
		{
			switch (dbType)
			{
				case DbType.AnsiString:
				case DbType.AnsiStringFixedLength:
				case DbType.String:
				case DbType.StringFixedLength:
				case DbType.Xml: return typeof(string);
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
				case DbType.Currency:
				case DbType.Decimal:
				case DbType.VarNumeric: return typeof(decimal);
				case DbType.Date:
				case DbType.DateTime:
				case DbType.DateTime2: return typeof(DateTime);
				case DbType.DateTimeOffset: return typeof(DateTimeOffset);
				case DbType.Time: return typeof(TimeSpan);
				case DbType.Guid: return typeof(Guid);
				case DbType.Binary: return typeof(byte[]);
				// DbType.Object and every DbType not listed come back as object.
				default: return typeof(object);
			}
		}
	}
}
