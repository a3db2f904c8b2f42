/*
 * Represents one stored record that wraps a Remote plus an address, free-text notes and a dirty
 * flag, and leaves the byte layout to subclasses through Decode and Encode at a given offset.
 * Code, VirtualCode, Original, Description and both XML methods read through to the Remote, so
 * Remote must be set before any of them is used. WriteXml appends a MemoryRecord child holding
 * Code, Description and Notes, and ReadXml reads those same attributes back into the existing
 * Remote.
 */
using System;

using System.Xml;

using Pridero.Systems.Configurations.IO;
using Pridero.Systems.Remotes;

namespace Pridero.Systems.ControlUnits
{
	public abstract class MemoryRecord : IXMLSerializableObject
	{
		// Field
		private int address;
		private Remote remote;
		protected string notes;
		private bool isDirty;
		protected Memory memory;

		// Abstract methods from the DNP interface
		public abstract void Decode(byte[] data, int start);
		public abstract void Encode(byte[] data, int start);

		// Contructor
		public MemoryRecord() : this( null ) { }

		public MemoryRecord(Memory memory)
		{
			this.memory = memory;
			// Address starts at -1 until a caller assigns one.
			this.address = -1;
			this.remote = null;
			this.notes = "";
			this.isDirty = false;
		}

		// Properties
		public int Address
		{
			get { return address; }
			set { address = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		public Remote Remote
		{
			get { return remote; }
			set { remote = value; }
		}

		public UInt32 Code
		{
			get { return remote.Code; }
		}

		public UInt32 VirtualCode
		{
			get { return remote.VirtualCode; }
		}

		public bool Original
		{
			// True only for a remote that reports itself original and also has a nonzero code.
			get { return remote.IsOriginal() && (remote.Code != 0); }
		}

		public string Description
		{
			get { return remote.Description; }
			set { remote.Description = value; }
		}

		public string Notes
		{
			get { return notes; }
			set { notes = value; }
		}

		public bool IsDirty
		{
			get { return isDirty; }
			set { isDirty = value; }
		}

		// Methods
		public bool IsEmpty()
		{
			return (remote == null) || (remote.Code == 0);
		}

		public override bool Equals(object obj)
		{
			try
			{
				// A non-MemoryRecord argument makes the cast throw, and the catch turns that into
				// false. Null casts without error and is then rejected by the typed overload.
				return Equals((MemoryRecord)obj);
			}
			catch (Exception)
			{
				return false;
			}
		}

		public virtual bool Equals(MemoryRecord rec)
		{
			if (rec == null)
				return false;

			// A record without a remote is never equal to anything, not even to itself.
			if (this.remote == null)
				return false;

			return remote.Equals(rec.remote);
		}

		#region IXMLSerializableObject Members

		public virtual void WriteXml( BaseXMLSerializer serializer, XmlElement node )
		{
			XmlElement xmlMemRec = serializer.AppendChildElement(node, "MemoryRecord", null);
			xmlMemRec.SetAttribute("Code", this.Remote.Code.ToString());
			xmlMemRec.SetAttribute("Description", this.Remote.Description);
			xmlMemRec.SetAttribute("Notes", this.Notes);
		}

		public virtual void ReadXml( BaseXMLSerializer serializer, XmlElement node )
		{
			// UInt32.Parse throws when the Code attribute is missing or is not a number, and it
			// does so before Description and Notes are read.
			this.Remote.Code = UInt32.Parse(node.GetAttribute("Code"));
			this.Remote.Description = node.GetAttribute("Description");
			this.Notes = node.GetAttribute("Notes");
		}

		#endregion
	}
}
