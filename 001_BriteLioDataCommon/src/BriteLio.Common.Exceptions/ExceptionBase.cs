/*
 * A serializable base exception that passes a message, an inner exception or serialization data on
 * to Exception and adds no state of its own.
 */
using System;
using System.Runtime.Serialization;

namespace BriteLio.Common.Exceptions
{
	/// <summary>
	/// The base of BriteLio's exceptions.
	/// </summary>
	[Serializable]
	public class ExceptionBase : Exception
	{
		public ExceptionBase(string message) : base(message)
		{
		}

		public ExceptionBase(string message, Exception innerException) : base(message, innerException)
		{
		}

		protected ExceptionBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
