/*
 * Extends the memory record's XML form with an Rnd attribute taken from a rolling-code remote. For
 * a remote of another kind it writes "0" and reads nothing back.
 */
using System;

using System.Xml;

using Pridero.Systems.Configurations.IO;
using Pridero.Systems.Remotes;

namespace Pridero.Systems.ControlUnits
{
	public abstract class RollingCodeMemoryRecord : MemoryRecord
	{
		public RollingCodeMemoryRecord( Memory memory ) : base( memory ) { }

		public int Rnd
		{
			// Throws when Remote is not a RollingCodeRemote, which is why WriteXml checks the type
			// first.
			get { return ((RollingCodeRemote)Remote).Rnd; }
		}

		#region IXMLSerializableObject Members

		public override void WriteXml( BaseXMLSerializer serializer, XmlElement node )
		{
			base.WriteXml( serializer, node );
			// The base call has just appended the MemoryRecord element, so that element is node's
			// last child.
			XmlElement xmlMemRec = (XmlElement)node.LastChild;

			if ( this.Remote is RollingCodeRemote )
			{
				xmlMemRec.SetAttribute( "Rnd", this.Rnd.ToString() );
			}
			else
			{
				xmlMemRec.SetAttribute( "Rnd", "0" );
			}
		}

		public override void ReadXml( BaseXMLSerializer serializer, XmlElement node )
		{
			base.ReadXml( serializer, node );

			if ( this.Remote is RollingCodeRemote )
			{
				( ( RollingCodeRemote )this.Remote ).Rnd = int.Parse( node.GetAttribute( "Rnd" ) );
			}
		}

		#endregion
	}
}
