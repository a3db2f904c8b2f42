/*
 * Turns an installation object into an XML document and back, with the concrete class recorded in
 * the root's Type attribute. Reading loads a file through the base class's reader, finds the
 * Installation element, resolves and creates the named type, then lets that object read its own
 * fields. Writing builds the root, lets the object write itself, then stamps its type. Read and
 * Write are virtual hooks for subclasses.
 */
namespace Pridero.Systems.Configurations.Installations.IO
{
	using System;
	using System.Reflection;
	using System.Xml;

	/// <summary>
	/// Summary description for BaseInstallationSerializer.
	/// </summary>
	public class BaseInstallationSerializer : Pridero.Systems.Configurations.IO.BaseXMLSerializer
	{
		#region Constructors
		public BaseInstallationSerializer():base(true)
		{
		}
		#endregion


		#region Public methods
		public BaseInstallation ReadFromFile(String fileName)
		{
			XmlDocument doc = new XmlDocument();
			try
			{
				doc.Load(OpenXMLReader(fileName));
			}
			finally
			{
				// The reader is closed even when Load throws, and turning the XML into an object
				// starts only after it is closed.
				CloseXMLReader();
			}
			return GetInstallation(doc);
		}

		public BaseInstallation GetInstallation(System.Xml.XmlDocument doc)
		{
			// Takes the first Installation element anywhere in the document; if there is none, the
			// indexer yields null and Read then fails on it.
			XmlElement installation = (XmlElement)doc.GetElementsByTagName("Installation")[0];
			BaseInstallation obj = Read(installation);
			return obj;
		}

		protected virtual BaseInstallation Read(XmlElement installation)
		{
			string rm = installation.GetAttribute("Type");
			if (rm.IndexOf(",") == -1)
			{
				// A bare class name gets the executing assembly's name appended so Type.GetType
				// looks there; an already qualified name is used as it stands.
				rm = rm + @", " + Assembly.GetExecutingAssembly().GetName();
			}
			Type t = Type.GetType(rm);
			// The resolved type needs a public parameterless constructor.
			BaseInstallation obj = (BaseInstallation)Activator.CreateInstance(t);
			obj.ReadXml(this, installation);

			return obj;
		}

		public void WriteToFile(String fileName, BaseInstallation inst)
		{
			XmlDocument doc = GetXMLDocument(inst);
			try
			{
				doc.Save(OpenXMLWriter(fileName));
			}
			finally
			{
				CloseXMLWriter();
			}
		}


		public XmlDocument GetXMLDocument(BaseInstallation inst)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement installation = doc.CreateElement("Installation");

			installation.SetAttribute("Version", @"1.0");
			installation.SetAttribute("Date", System.DateTime.Now.ToString("yyyyMMdd"));
			installation.SetAttribute("Creator", "");

			this.Write(installation, inst);
			doc.AppendChild(installation);

			return doc;
		}

		protected virtual void Write(XmlElement parent, BaseInstallation inst)
		{
			inst.WriteXml(this, parent);
			// Type is set after WriteXml, so it replaces any Type attribute the object wrote, and
			// it holds the assembly-qualified name that Read can resolve directly.
			parent.SetAttribute("Type", inst.GetType().AssemblyQualifiedName);
		}

		#endregion
	}
}
