/*
 * Loads an XML definition from an embedded resource named after a type, parses it once under a
 * lock, and returns the same root element on later calls with that type and name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace BriteLio.Data.Common.Managers
{
	/// <summary>
	/// Loads the XML definition of a type from the embedded resource "&lt;type.FullName&gt;[.name].xml"
	/// of the type's assembly, once per type and name.
	/// </summary>
	public class DefinitionManager
	{
		private static readonly DefinitionManager instance = new DefinitionManager();
		public static DefinitionManager Instance
		{
			get
			{
				return instance;
			}
		}

		private Dictionary<string, XmlElement> definitions = new Dictionary<string, XmlElement>();

		public XmlElement LoadXmlDocument(Type type)
		{
			return Load(type, type.FullName + ".xml");
		}

		public XmlElement LoadXmlDocument(Type type, string name)
		{
			return Load(type, type.FullName + "." + name + ".xml");
		}

		private XmlElement Load(Type type, string resourceName)
		{
			// The assembly-qualified name keeps equal resource names of types in different
			// assemblies apart.
			string key = type.AssemblyQualifiedName + "|" + resourceName;
			lock (definitions)
			{
				XmlElement xmlElement;
				if (!definitions.TryGetValue(key, out xmlElement))
				{
					// The lock is held while the resource loads, so concurrent first loads wait. A
					// missing resource throws and nothing is cached, so a later call tries again.
					using (Stream stream = type.Assembly.GetManifestResourceStream(resourceName))
					{
						if (stream == null)
							throw new InvalidOperationException(string.Format("The definition resource '{0}' was not found in assembly '{1}'.", resourceName, type.Assembly.GetName().Name));
						XmlDocument xmlDocument = new XmlDocument();
						xmlDocument.Load(stream);
						xmlElement = xmlDocument.DocumentElement;
					}
					definitions.Add(key, xmlElement);
				}
				// All callers for a key receive the same XmlElement instance.
				return xmlElement;
			}
		}
	}
}
