using System;
using System.Data;
using System.Xml;

using Pridero.Systems.Configurations.IO;

namespace Pridero.Systems.ControlUnits
{
	/// <summary>
	/// A control unit (receiver) and the memory of its remote codes. Subclasses build the memory
	/// that fits their coding type.
	/// </summary>
	public class ControlUnit : Device
	{
		private Memory internalMemory;

		public ControlUnit()
		{
		}

		public Memory InternalMemory
		{
			get { return internalMemory; }
			set { internalMemory = value; }
		}

		/// <summary>
		/// Fills the unit from a database row with the columns Id, Description, Family,
		/// FirmwareVersion and CodingType; the coding type comes last, as it builds the memory.
		/// </summary>
		public virtual void FillFromDataRow(DataRow row)
		{
			Id = (string)row["Id"];
			Description = (string)row["Description"];
			Family = (string)row["Family"];
			FirmwareVersion = (string)row["FirmwareVersion"];
			CodingType = (CodingTypeEnum)Convert.ToByte(row["CodingType"]);
		}

		#region IXMLSerializableObject Members

		/// <summary>
		/// The memory goes in a "Memory" child of its own, so its elements never mix with the
		/// unit's.
		/// </summary>
		public override void WriteXml(BaseXMLSerializer serializer, XmlElement node)
		{
			base.WriteXml(serializer, node);
			if (InternalMemory != null)
			{
				InternalMemory.WriteXml(serializer, serializer.AppendChildElement(node, "Memory"));
			}
		}

		/// <summary>
		/// The base reads the coding type, which rebuilds the memory before its element is read.
		/// </summary>
		public override void ReadXml(BaseXMLSerializer serializer, XmlElement node)
		{
			base.ReadXml(serializer, node);
			XmlElement memoryNode = serializer.GetElementByTagName(node, "Memory");
			if (memoryNode != null && InternalMemory != null)
			{
				InternalMemory.ReadXml(serializer, memoryNode);
			}
		}

		#endregion
	}
}
