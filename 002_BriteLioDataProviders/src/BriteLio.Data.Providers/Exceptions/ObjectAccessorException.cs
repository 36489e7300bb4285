using System;
using System.Runtime.Serialization;
using BriteLio.Common.Exceptions;
using System.Security.Permissions;

namespace BriteLio.Data.Providers.Exceptions
{
	/// <summary>
	/// Exception thrown by the <see cref="ObjectAccessor"/> class.
	/// </summary>
	[Serializable]
	public class ObjectAccessorException : ExceptionBase
	{
		/// <summary>
		/// Constructs a <see cref="ObjectAccessorException"/>.
		/// </summary>
		public ObjectAccessorException() : base("ObjectAccessor caused an exception.")
		{
		}

		/// <summary>
		/// Constructs a <see cref="ObjectAccessorException"/> 
		/// with specified exception.
		/// </summary>
		public ObjectAccessorException(Exception ex) : base(
			ex.Message,
			ex)
		{
		}

		/// <summary>
		/// Constructs a <see cref="ObjectAccessorException"/> 
		/// with specified message.
		/// </summary>
		public ObjectAccessorException(string message) : base(
			message)
		{
		}

		/// <summary>
		/// Constructs a <see cref="ObjectAccessorException"/> 
		/// with specified message and inner exception.
		/// </summary>
		public ObjectAccessorException(string message, Exception innerException) : base(
			message, innerException)
		{
		}

		/// <summary>
		/// Constructs a <see cref="ObjectAccessorException"/> 
		/// with specified serialiation info and streaming context.
		/// </summary>
		protected ObjectAccessorException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
