/*
 * Transponder card memory on the Moon memory layout. It keeps a card type in data bytes 70 and 71,
 * judges an image valid by its Version words, and reserves the first two records for Easy or
 * Professional (master) entries. The Mode setter shapes those two records and FirstCodeInsert. In
 * Professional mode, AddMemoryRecord briefly redirects inserts into an empty master slot. CardType
 * travels through XML as an integer and through settings copies as the two raw bytes.
 */
using System;
using System.Xml;
using Pridero.Systems.Configurations.IO;

namespace Pridero.Systems.ControlUnits
{
    public class TransponderMemory : MoonMemory
    {
        /// <summary>
        /// CardTypeAsInt stores these as 0, 1 and 2, so reordering them changes the values saved in
        /// XML.
        /// </summary>
        public enum CardTypeEnum
        {
            Blue,
            Gray,
            All
        }

        /// <summary>
        /// No last-used code is kept: the getter is fixed at 0 and assignments are dropped.
        /// </summary>
        public override byte LastCodeUsed
        {
            get { return 0x00; }
            set { }
        }

        public override MoonMemory.ProgrammingModeEnum Mode
        {
            get
            {
                // Mode is inferred only when the stored mode is Unknown and the memory is not
                // virgin; otherwise the stored value is returned as is.
                if ( base.Mode == ProgrammingModeEnum.Unknown && !IsVirgin )
                {
                    Pridero.Systems.Remotes.Remote r1 = null;
                    try
                    {
                        // Any exception while reading a slot, such as a short list or a null
                        // record, leaves that remote null instead of failing.
                        r1 = this.recordList[0].Remote;
                    }
                    catch
                    {
                        r1 = null;
                    }
                    Pridero.Systems.Remotes.Remote r2 = null;
                    try
                    {
                        r2 = this.recordList[1].Remote;
                    }
                    catch
                    {
                        r2 = null;
                    }
                    // Unknown if neither remote could be read. A non-zero code in either of the
                    // first two slots means masters are stored, giving Professional; readable
                    // slots holding only code 0 give Easy.
                    if ( r1 == null && r2 == null )
                    {
                        return MoonMemory.ProgrammingModeEnum.Unknown;
                    }
                    else if ( ( r1 != null && r1.Code != 0 ) || ( r2 != null && r2.Code != 0 ) )
                    {
                        return MoonMemory.ProgrammingModeEnum.Professional;
                    }
                    else
                    {
                        return MoonMemory.ProgrammingModeEnum.Easy;
                    }
                }
                else
                {
                    return base.Mode;
                }
            }
            set
            {
                // The stored mode is set first, so AddMemoryRecord below already sees the new mode
                // when it reads Mode.
                base.Mode = value;

                switch ( value )
                {
                    case ProgrammingModeEnum.Easy:
                        MemoryRecord rec;
                        // With no records yet, two Easy slots are created with counter 0;
                        // otherwise the first two existing records are relabelled in place and
                        // keep their codes.
                        if ( this.recordList.Count == 0 )
                        {
                            rec = this.CreateEmptyMemoryRecord();
                            ( rec as TransponderMemoryRecord ).Counter = 0;
                            ( rec as TransponderMemoryRecord ).RecordType = MoonMemoryRecord.MoonRecordType.Easy1;
                            rec.Description = "Easy";
                            AddMemoryRecord(rec, true);

                            rec=this.CreateEmptyMemoryRecord();
                            ( rec as TransponderMemoryRecord ).Counter = 0;
                            ( rec as TransponderMemoryRecord ).RecordType = MoonMemoryRecord.MoonRecordType.Easy2;
                            rec.Description = "Easy";
                            AddMemoryRecord(rec, true);
                        }
                        else
                        {
                            this.recordList[0].Description = "Easy";
                            ( this.recordList[0] as TransponderMemoryRecord ).RecordType = MoonMemoryRecord.MoonRecordType.Easy1;
                            this.recordList[1].Description = "Easy";
                            ( this.recordList[1] as TransponderMemoryRecord ).RecordType = MoonMemoryRecord.MoonRecordType.Easy2;
                        }
                        // In Easy mode, user codes start at index 2, after the two reserved slots.
                        this.FirstCodeInsert = 2;

                        break;
                    case ProgrammingModeEnum.Professional:
                        if ( this.recordList.Count == 0 )
                        {
                            rec = this.CreateEmptyMemoryRecord();
                            ( rec as TransponderMemoryRecord ).RecordType = MoonMemoryRecord.MoonRecordType.Master1;
                            rec.Description = "Professional";
                            rec.Notes = "Master 1";
                            AddMemoryRecord(rec, true);

                            rec = this.CreateEmptyMemoryRecord();
                            ( rec as TransponderMemoryRecord ).RecordType = MoonMemoryRecord.MoonRecordType.Master2;
                            rec.Description = "Professional";
                            rec.Notes = "Master 2";
                            AddMemoryRecord(rec, true);
                        }
                        else
                        {
                            this.recordList[0].Description = "Professional";
                            ( this.recordList[0] as TransponderMemoryRecord ).RecordType = MoonMemoryRecord.MoonRecordType.Master1;
                            this.recordList[1].Description = "Professional";
                            ( this.recordList[1] as TransponderMemoryRecord ).RecordType = MoonMemoryRecord.MoonRecordType.Master2;
                        }
                        this.FirstCodeInsert = 0;

                        break;
                }
            }
        }

        /// <summary>
        /// Integer view of CardType used for XML. An int outside 0..2 still casts to the enum and
        /// lands in the setter's default branch, which writes 0xFF 0xFF.
        /// </summary>
        public int CardTypeAsInt
        {
            get
            {
                return ( int ) CardType;
            }
            set
            {
                CardType = ( CardTypeEnum ) value;
            }
        }
        public CardTypeEnum CardType
        {
            get
            {
                // Because + binds before ^, this computes data[70] ^ (256 + data[71]), and the
                // byte cast drops the 256 bit, leaving data[70] XOR data[71]. Blue (0x00, 0x55)
                // gives 0x55, Gray (0x00, 0xAA) gives 0xAA, and All (0xFF, 0xFF) gives 0x00, which
                // falls to the last branch.
                byte b = ( byte ) ( data[ 70 ] ^ 256 + data[ 71 ] );
                if ( b == 0x55 )
                {
                    return CardTypeEnum.Blue;
                }
                else if ( b == 0xAA )
                {
                    return CardTypeEnum.Gray;
                }
                else
                {
                    return CardTypeEnum.All;
                }
            }
            set
            {
                // Each branch writes both bytes so that the XOR read above returns the chosen
                // type; values without a name are stored as All.
                switch ( value )
                {
                    case CardTypeEnum.Blue:
                        data[ 70 ] = 0x00;
                        data[ 71 ] = 0x55;
                        break;
                    case CardTypeEnum.Gray:
                        data[ 70 ] = 0x00;
                        data[ 71 ] = 0xAA;
                        break;
                    case CardTypeEnum.All:
                    default:
                        data[ 70 ] = 0xFF;
                        data[ 71 ] = 0xFF;
                        break;
                }
                this.IsHeaderDirty = true;
            }
        }



        public TransponderMemory(int banksNumber, int size)
            : base(banksNumber, size)
        {
            headerSize = 8;
            recordSize = 8;
            minWordsToRead = 0x23;
            codingType = CodingTypeEnum.MOM;
        }

        public override void Copy(Device device)
        {
            // Copies only from another transponder memory; any other device is ignored entirely,
            // base copy included. CardType is taken before the base copy runs.
            if ( device is TransponderMemory )
            {
                TransponderMemory memory1 = ( TransponderMemory ) device;
                this.CardType = memory1.CardType;
                base.Copy(device);
            }
        }

        public override void ResetHeader()
        {
            // After the base reset, the card type returns to All and one extra version word is
            // written for each bank beyond the first, up to four banks.
            base.ResetHeader();
            CardType = CardTypeEnum.All;
            Version = 18756;
            if ( BanksNumber > 1 )
            {
                VersionBlock2 = 18690;
            }
            if ( BanksNumber > 2 )
            {
                VersionBlock3 = 18691;
            }
            if ( BanksNumber > 3 )
            {
                VersionBlock4 = 18692;
            }
        }

        protected override MemoryRecord CreateEmptyMemoryRecord()
        {
            TransponderMemoryRecord record1 = new TransponderMemoryRecord(this);
            record1.Remote = Pridero.Systems.Remotes.RemotesFactory.getRemote(CodingTypeEnum.MOM);
            return record1;
        }

        public override bool IsVersionValid(int bankNumber)
        {
            // Bank 0 must carry 18756. Any other bank n needs 18688 + n + 1; for example, bank 2
            // needs 18691, the value ResetHeader writes to VersionBlock3.
            if ( bankNumber == 0 )
            {
                return ( Version == 18756 );
            }
            return ( Version == 18688 + bankNumber + 1 );
        }

        public override bool IsValid()
        {
            return Version == 18756;
        }

        /// <summary>
        /// Records 0 and 1 are the master slots: MissingMaster needs either one empty, and
        /// MissingAllMaster needs both empty.
        /// </summary>
        public bool MissingMaster()
        {
            return IsRecordNullOrEmpty(0) || IsRecordNullOrEmpty(1);
        }

        public bool MissingAllMaster()
        {
            return IsRecordNullOrEmpty(0) && IsRecordNullOrEmpty(1);
        }

        public override bool AddMemoryRecord(MemoryRecord record, bool fillEmptyRecords)
        {
            // FirstCodeInsert is saved so the temporary redirect below never outlives this call;
            // the finally block restores it even if the base add throws.
            int firstCodeInsert = FirstCodeInsert;
            try
            {
                // In Professional mode a new record fills the first empty master slot and is typed
                // Master1 or Master2; with both masters present, it goes to the normal insert
                // position.
                if ( Mode == ProgrammingModeEnum.Professional )
                {
                    if ( IsRecordNullOrEmpty(0) )
                    {
                        FirstCodeInsert = 0;
                        ( record as TransponderMemoryRecord ).RecordType = MoonMemoryRecord.MoonRecordType.Master1;
                    }
                    else if ( IsRecordNullOrEmpty(1) )
                    {
                        FirstCodeInsert = 1;
                        ( record as TransponderMemoryRecord ).RecordType = MoonMemoryRecord.MoonRecordType.Master2;
                    }
                }
                return base.AddMemoryRecord(record, fillEmptyRecords);
            }
            finally
            {
                FirstCodeInsert = firstCodeInsert;
            }
        }

        public override void WriteXml(BaseXMLSerializer serializer, XmlElement node)
        {
            base.WriteXml(serializer, node);
            XmlElement element1 = serializer.GetElementByTagName(node, "Parameters");
            element1.SetAttribute("CardTypeAsInt", this.CardTypeAsInt.ToString());
        }

        public override void ReadXml(BaseXMLSerializer serializer, XmlElement node)
        {
            base.ReadXml(serializer, node);
            XmlElement element1 = serializer.GetElementByTagName(node, "Parameters");
            // The attribute written by WriteXml must be present and numeric here; otherwise
            // int.Parse throws and the exception propagates to the caller.
            this.CardTypeAsInt = int.Parse(element1.GetAttribute("CardTypeAsInt"));
        }

        protected override void ExecuteCopySettings(byte[] fromData)
        {
            // Copying settings also carries the two card type bytes, so the target reads the same
            // CardType afterwards.
            base.ExecuteCopySettings(fromData);
            data[ 70 ] = fromData[ 70 ];
            data[ 71 ] = fromData[ 71 ];
        }
    }
}
