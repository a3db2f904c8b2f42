/*
 * Maps one MOON memory record between a 6-byte slot of the control unit's memory image and XML.
 * Decode reads a 4-byte big-endian remote code, then a 2-byte word whose low 10 bits are the
 * counter and whose top two bits are the channel flags. A code of all 0xFF marks an empty slot
 * with no remote. Encode writes the same layout back, and WriteXml and ReadXml also carry
 * RecordType, which the binary layout does not hold.
 */
using System;
using System.Xml;
using Pridero.Systems.Configurations.IO;

namespace Pridero.Systems.ControlUnits {
  /// <summary>
  /// Memory Record specific for MOON
  /// </summary>
  public class MoonMemoryRecord : MemoryRecord {
    public const int MAX_COUNTER = 999;
    /// <summary>
    /// 1022 fits the 10-bit counter field (mask 0x03FF) and is above MAX_COUNTER, so IsUnlimited
    /// reads true once this value is stored.
    /// </summary>
    public const int UNLIMITED_COUNTER = 1022;

    public enum MoonRecordType {
      Normal,
      Easy1,
      Easy2,
      Master1,
      Master2,
    }

    private MoonRecordType recordType;
    private int counter;
    private bool channel1;
    private bool channel2;

    public MoonMemoryRecord(Memory memory)
      : base(memory) {
      Counter = 0;
      // This overrides the zero set just above, so a new record starts with counter 1022, i.e.
      // unlimited.
      IsUnlimited = true;
      Channel1 = false;
      Channel2 = false;
    }

    public MoonRecordType RecordType {
      get { return recordType; }
      set { recordType = value; }
    }

    public int Counter {
      get {
        return counter;
      }
      set {
        this.counter = value;
      }
    }

    public bool IsUnlimited {
      get {
        return this.counter > MAX_COUNTER;
      }
      // Setting false leaves the counter unchanged; a limited count has to be set through Counter.
      set {
        if (value)
          counter = UNLIMITED_COUNTER;
      }
    }

    public bool Channel1 {
      get {
        return this.channel1;
      }
      set {
        this.channel1 = value;
      }
    }

    public bool Channel2 {
      get {
        return this.channel2;
      }
      set {
        this.channel2 = value;
      }
    }

    /// <summary>
    /// Decode from memory array to record
    /// </summary>
    public override void Decode(byte[] data, int start) {
      // Codice
      if (data[start + 0] == 0xFF && data[start + 1] == 0xFF && data[start + 2] == 0xFF && data[start + 3] == 0xFF)
        Remote = null;
      else
        Remote = Pridero.Systems.Remotes.RemotesFactory.getRemote(memory.CodingType);
      uint i0 = 0;
      for (int i = 0; i < 4; i++)
        i0 = (i0 << 8) + data[start + i];
      // Counter
      int rc = 0;
      for (int i = 0; i < 2; i++)
        rc = (rc << 8) + data[start + 4 + i];
      // Example: bytes 0x43 0xFE give rc 0x43FE, so counter 0x3FE = 1022, Channel1 true and
      // Channel2 false.
      counter = rc & 0x03FF;
      Channel1 = ((rc & 0x4000) != 0);
      Channel2 = ((rc & 0x8000) != 0);
      if (Remote != null)
        Remote.Code = i0;
    }

    public override void Encode(byte[] data, int start) {
      uint code = 0;
      int counter = this.counter;

      if (Remote != null)
        code = Remote.Code;
      for (int i = 3; i >= 0; i--) {
        data[start + i] = (byte)(code % 256);
        code /= 256;
      }
      for (int i = 1; i >= 0; i--) {
        data[start + i + 4] = (byte)(counter % 256);
        counter /= 256;
      }
      // The flags are ORed into the high counter byte after the loop has written it, so this must
      // come last; with counter 1022 and Channel1 set the bytes are 0x43 0xFE.
      if (Channel1)
        data[start + 4] = (byte)(data[start + 4] | 0x40);
      if (Channel2)
        data[start + 4] = (byte)(data[start + 4] | 0x80);
    }

    #region IXmlSerializable Members

    public override void WriteXml(BaseXMLSerializer serializer, XmlElement node) {
      base.WriteXml(serializer, node);
      // Relies on base.WriteXml having appended this record's element as the node's last child.
      XmlElement element = (XmlElement)node.LastChild;
      element.SetAttribute("Counter", Counter.ToString());
      element.SetAttribute("Channel1", Channel1.ToString());
      element.SetAttribute("Channel2", Channel2.ToString());
      element.SetAttribute("RecordType", RecordType.ToString());
    }

    public override void ReadXml(BaseXMLSerializer serializer, XmlElement node) {
      base.ReadXml(serializer, node);
      // GetAttribute returns an empty string for a missing attribute, so int.Parse and bool.Parse
      // throw when Counter or a channel is absent; only RecordType has a default.
      Counter = int.Parse(node.GetAttribute("Counter"));
      Channel1 = bool.Parse(node.GetAttribute("Channel1"));
      Channel2 = bool.Parse(node.GetAttribute("Channel2"));
      string rt = node.GetAttribute("RecordType");
      if (String.IsNullOrEmpty(rt))
        RecordType = MoonRecordType.Normal;
      else
        RecordType = (MoonRecordType) Enum.Parse(typeof (MoonRecordType), rt, true);
    }

    #endregion
  }
}
