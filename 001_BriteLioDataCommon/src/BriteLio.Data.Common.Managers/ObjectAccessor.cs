/*
 * Reads and writes the public properties of one type by name through reflection, caching each
 * PropertyInfo lookup. It also creates instances of the type and empty List<T> of it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace BriteLio.Data.Common.Managers
{
	/// <summary>
	/// Reaches the public properties of one type through reflection and creates its objects and lists.
	/// </summary>
	internal class ObjectAccessor : IObjectAccessor, IObjectCreater
	{
		private Type type;
		private Dictionary<string, PropertyInfo> properties = new Dictionary<string, PropertyInfo>();

		public ObjectAccessor(Type type)
		{
			this.type = type;
		}

		/// <summary>
		/// The property of that name (as Type.GetProperty finds it), or null.
		/// </summary>
		public PropertyInfo GetProperty(string name)
		{
			lock (properties)
			{
				PropertyInfo property;
				if (!properties.TryGetValue(name, out property))
				{
					// A null result is cached too, so a name the type lacks is looked up only
					// once. GetProperty throws AmbiguousMatchException when several public
					// properties share the name.
					property = type.GetProperty(name);
					properties.Add(name, property);
				}
				return property;
			}
		}

		private PropertyInfo GetExistingProperty(string name)
		{
			PropertyInfo property = GetProperty(name);
			// Getting or setting a name the type lacks throws MissingMemberException rather than a
			// null dereference.
			if (property == null)
				throw new MissingMemberException(type.FullName, name);
			return property;
		}

		#region IObjectAccessor Members

		public object GetValue(object target, string name)
		{
			return GetExistingProperty(name).GetValue(target, null);
		}

		public void SetValue(object target, string name, object value)
		{
			GetExistingProperty(name).SetValue(target, value, null);
		}

		#endregion

		#region IObjectCreater Members

		public object CreateObject()
		{
			// Requires a public parameterless constructor on the type.
			return Activator.CreateInstance(type);
		}

		public IList CreateObjectList()
		{
			return (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(type));
		}

		#endregion
	}
}
