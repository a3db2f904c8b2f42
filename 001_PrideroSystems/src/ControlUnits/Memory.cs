using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;

using Pridero.Systems.Configurations.IO;

namespace Pridero.Systems.ControlUnits
{
	/// <summary>
	/// Local image of a receiver's code memory, kept in step with the device through an
	/// IMemoryManager. The device is addressed in 16-bit words. The image starts with headerSize
	/// bytes of header and goes on with slots of recordSize bytes (slot i at headerSize +
	/// recordSize * i); records leave the last bytes of their slot free, and the settings of a
	/// memory sit in those bytes of the first slots, so the header runs through the first
	/// minWordsToRead words. An erased byte is 0xFF.
	/// RecordList holds the records present in the image (those with a remote), in slot order,
	/// each with Address equal to its slot.
	/// </summary>
	public abstract class Memory : Device, INotifyPropertyChanged
	{
		protected byte[] data;
		protected int headerSize;
		protected int recordSize;
		protected int minWordsToRead;
		protected List<MemoryRecord> recordList;

		private int banksNumber;
		private int bankSize;
		private byte lastCodeUsed;
		private int codesCount;
		private int firstCodeInsert;
		private bool isDirty;
		private bool isHeaderDirty;
		private bool useSmartUpdate;
		private ushort readWriteBlockSize = 4;
		private string errorDetail;
		private IMemoryManager memoryManager;

		public event PropertyChangedEventHandler PropertyChanged;
		public event ProgressEventHandler Progress;

		protected Memory(int banksNumber, int size)
		{
			this.banksNumber = banksNumber;
			this.bankSize = size;
			this.data = new byte[banksNumber * size];
			this.recordList = new List<MemoryRecord>();
			Erase();
		}

		#region Properties

		public byte[] Data
		{
			get { return data; }
		}

		public List<MemoryRecord> RecordList
		{
			get { return recordList; }
		}

		public int RecordSize
		{
			get { return recordSize; }
		}

		public int BankSize
		{
			get { return bankSize; }
		}

		public int BanksNumber
		{
			get { return banksNumber; }
		}

		/// <summary>
		/// The highest slot in use, -1 when the memory holds no record.
		/// </summary>
		public int LastCodeIndex
		{
			get
			{
				int last = -1;
				foreach (MemoryRecord record in recordList)
				{
					if (record.Address > last)
						last = record.Address;
				}
				return last;
			}
		}

		/// <summary>
		/// The first slot AddMemoryRecord may use.
		/// </summary>
		public int FirstCodeInsert
		{
			get { return firstCodeInsert; }
			set { firstCodeInsert = value; }
		}

		/// <summary>
		/// True when the whole image is erased.
		/// </summary>
		public bool IsVirgin
		{
			get
			{
				foreach (byte b in data)
				{
					if (b != 0xFF)
						return false;
				}
				return true;
			}
		}

		public bool IsDirty
		{
			get { return isDirty; }
			set { isDirty = value; }
		}

		public bool IsHeaderDirty
		{
			get { return isHeaderDirty; }
			set { isHeaderDirty = value; }
		}

		/// <summary>
		/// True when the device itself finds, inserts, updates and deletes records; otherwise
		/// records change in the image, which Save writes.
		/// </summary>
		public bool UseSmartUpdate
		{
			get { return useSmartUpdate; }
			set { useSmartUpdate = value; }
		}

		/// <summary>
		/// Words per block read or written on the device.
		/// </summary>
		public ushort ReadWriteBlockSize
		{
			get { return readWriteBlockSize; }
			set { readWriteBlockSize = value; }
		}

		public string ErrorDetail
		{
			get { return errorDetail; }
			set { errorDetail = value; }
		}

		public IMemoryManager MemoryManager
		{
			get { return memoryManager; }
			set { memoryManager = value; }
		}

		public virtual byte LastCodeUsed
		{
			get { return lastCodeUsed; }
			set { lastCodeUsed = value; }
		}

		public virtual int CodesCount
		{
			get { return codesCount; }
			set { codesCount = value; }
		}

		private int RecordsNumber
		{
			get { return (data.Length - headerSize) / recordSize; }
		}

		private int HeaderWords
		{
			get { return headerSize > 0 ? minWordsToRead : 0; }
		}

		#endregion

		protected void NotifyPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		protected void OnProgress(int current, int max)
		{
			if (Progress != null)
			{
				Progress(this, new ProgressEventArgs(current, max));
			}
		}

		public abstract bool IsValid();

		protected abstract MemoryRecord CreateEmptyMemoryRecord();

		/// <summary>
		/// Erases the header; subclasses then write their default settings.
		/// </summary>
		public virtual void ResetHeader()
		{
			for (int i = 0; i < headerSize; i++)
			{
				data[i] = 0xFF;
			}
			IsHeaderDirty = true;
		}

		/// <summary>
		/// Copies the settings of another image of the same kind into this one.
		/// </summary>
		protected virtual void ExecuteCopySettings(byte[] fromData)
		{
			Array.Copy(fromData, data, headerSize);
		}

		/// <summary>
		/// Replaces every record with a copy of the records of the other memory, in the same slots.
		/// </summary>
		protected virtual void ExecuteReplaceCodes(Memory fromMemory)
		{
			LocalFormat();
			byte[] buffer = new byte[recordSize];
			foreach (MemoryRecord fromRecord in fromMemory.RecordList)
			{
				MemoryRecord record = CreateEmptyMemoryRecord();
				fromRecord.Encode(buffer, 0);
				record.Decode(buffer, 0);
				record.Description = fromRecord.Description;
				record.Notes = fromRecord.Notes;
				PutRecord(record, fromRecord.Address);
			}
			IsDirty = true;
		}

		/// <summary>
		/// Places the record in the first free slot from FirstCodeInsert on; with fillEmptyRecords
		/// false only slots after the last used one count. False when the memory is full.
		/// </summary>
		public virtual bool AddMemoryRecord(MemoryRecord record, bool fillEmptyRecords)
		{
			int slot = FirstCodeInsert;
			if (!fillEmptyRecords)
				slot = Math.Max(slot, LastCodeIndex + 1);
			while (slot < RecordsNumber && GetRecord(slot) != null)
				slot++;
			if (slot >= RecordsNumber)
			{
				ErrorDetail = "Memory full";
				return false;
			}
			PutRecord(record, slot);
			IsDirty = true;
			return true;
		}

		public bool IsRecordNullOrEmpty(int index)
		{
			MemoryRecord record = GetRecord(index);
			return record == null || record.IsEmpty();
		}

		public bool WriteWord(int wordIndex)
		{
			try
			{
				return MemoryManager.WriteMemoryBlock((ushort)wordIndex, new byte[] { data[wordIndex * 2], data[wordIndex * 2 + 1] });
			}
			catch (Exception e)
			{
				ErrorDetail = e.Message;
				return false;
			}
		}

		/// <summary>
		/// Writes the header words to the device.
		/// </summary>
		public bool SaveHeader()
		{
			try
			{
				for (int address = 0; address < HeaderWords; address += ReadWriteBlockSize)
				{
					if (!WriteBlock(address))
						return false;
				}
				IsHeaderDirty = false;
				return true;
			}
			catch (Exception e)
			{
				ErrorDetail = e.Message;
				return false;
			}
		}

		/// <summary>
		/// Reads the whole image from the device and decodes its records.
		/// </summary>
		public bool Load()
		{
			try
			{
				int words = data.Length / 2;
				for (int address = 0; address < words; address += ReadWriteBlockSize)
				{
					byte[] block = MemoryManager.ReadMemoryBlock((ushort)address, (byte)ReadWriteBlockSize);
					if (block == null)
						throw new ApplicationException("Memory read error at word " + address);
					Array.Copy(block, 0, data, address * 2, Math.Min(block.Length, data.Length - address * 2));
					OnProgress(address, words);
				}

				recordList.Clear();
				for (int i = 0; i < RecordsNumber; i++)
				{
					MemoryRecord record = CreateEmptyMemoryRecord();
					record.Decode(data, headerSize + recordSize * i);
					if (record.Remote != null)
					{
						record.Address = i;
						recordList.Add(record);
					}
				}
				IsDirty = false;
				IsHeaderDirty = false;
				return true;
			}
			catch (Exception e)
			{
				ErrorDetail = e.Message;
				return false;
			}
		}

		/// <summary>
		/// Makes a blank memory with the default header, locally.
		/// </summary>
		public virtual bool New()
		{
			Erase();
			recordList.Clear();
			ResetHeader();
			IsDirty = true;
			return true;
		}

		/// <summary>
		/// Writes the whole image, records included, to the device.
		/// </summary>
		public virtual bool Save()
		{
			try
			{
				foreach (MemoryRecord record in recordList)
				{
					record.Encode(data, headerSize + recordSize * record.Address);
				}
				int words = data.Length / 2;
				for (int address = 0; address < words; address += ReadWriteBlockSize)
				{
					if (!WriteBlock(address))
						return false;
					OnProgress(address, words);
				}
				IsDirty = false;
				IsHeaderDirty = false;
				return true;
			}
			catch (Exception e)
			{
				ErrorDetail = e.Message;
				return false;
			}
		}

		/// <summary>
		/// Erases the codes on the device and in the image; the settings stay, and with writeHeader
		/// they are written to the device again.
		/// </summary>
		public virtual bool Format(bool writeHeader)
		{
			try
			{
				if (!MemoryManager.FormatMemory())
				{
					ErrorDetail = "Memory format error";
					return false;
				}
				LocalFormat();
				return !writeHeader || SaveHeader();
			}
			catch (Exception e)
			{
				ErrorDetail = e.Message;
				return false;
			}
		}

		/// <summary>
		/// Erases every record of the image, keeping the settings.
		/// </summary>
		protected void LocalFormat()
		{
			byte[] settings = (byte[])data.Clone();
			Erase();
			ExecuteCopySettings(settings);
			recordList.Clear();
			IsDirty = false;
		}

		/// <summary>
		/// The stored record equal to match, or null. A smart memory asks the device, whose reply
		/// echoes the request (index FFFF and the match) and goes on as the read of the slot found:
		/// the slot (2 bytes, big endian), then the stored record.
		/// </summary>
		public MemoryRecord FindRecord(MemoryRecord match)
		{
			if (UseSmartUpdate)
			{
				byte[] buffer = new byte[recordSize];
				match.Encode(buffer, 0);
				byte[] reply = MemoryManager.FindCode(buffer);
				int start = recordSize + 2;
				if (reply == null || reply.Length < start + 2 + recordSize)
					return null;
				MemoryRecord found = CreateEmptyMemoryRecord();
				found.Decode(reply, start + 2);
				if (found.Remote == null)
					return null;
				found.Address = reply[start] * 256 + reply[start + 1];
				return found;
			}
			foreach (MemoryRecord record in recordList)
			{
				if (record.Equals(match))
					return record;
			}
			return null;
		}

		/// <summary>
		/// Stores a new record and returns it with its slot in Address. A smart memory lets the
		/// device choose the slot and answer it (2 bytes, big endian). Throws when the record cannot
		/// be stored.
		/// </summary>
		public MemoryRecord InsertRecord(MemoryRecord record)
		{
			if (UseSmartUpdate)
			{
				byte[] buffer = new byte[recordSize];
				record.Encode(buffer, 0);
				byte[] reply = MemoryManager.InsertCode(buffer);
				if (reply == null || reply.Length < 2)
					throw new ApplicationException("Memory insert error");
				PutRecord(record, reply[0] * 256 + reply[1]);
			}
			else if (!AddMemoryRecord(record, true))
			{
				throw new ApplicationException(ErrorDetail);
			}
			return record;
		}

		/// <summary>
		/// Writes the record again in its slot. Throws when the device refuses it.
		/// </summary>
		public MemoryRecord UpdateRecord(MemoryRecord record)
		{
			if (UseSmartUpdate)
			{
				byte[] buffer = new byte[recordSize];
				record.Encode(buffer, 0);
				if (MemoryManager.SetMemoryCode(record.Address, buffer) == null)
					throw new ApplicationException("Memory update error");
			}
			else
			{
				IsDirty = true;
			}
			PutRecord(record, record.Address);
			return record;
		}

		/// <summary>
		/// Erases the record's slot; null when the device refuses it.
		/// </summary>
		public MemoryRecord DeleteRecord(MemoryRecord record)
		{
			if (UseSmartUpdate)
			{
				byte[] buffer = new byte[recordSize];
				for (int i = 0; i < buffer.Length; i++)
					buffer[i] = 0xFF;
				if (MemoryManager.SetMemoryCode(record.Address, buffer) == null)
					return null;
			}
			else
			{
				IsDirty = true;
			}
			recordList.Remove(GetRecord(record.Address));
			byte[] settings = (byte[])data.Clone();
			for (int i = 0; i < recordSize; i++)
				data[headerSize + recordSize * record.Address + i] = 0xFF;
			ExecuteCopySettings(settings);
			return record;
		}

		/// <summary>
		/// Copies the device properties and the records of another memory.
		/// </summary>
		public override void Copy(Device device)
		{
			base.Copy(device);
			if (device is Memory)
			{
				ExecuteReplaceCodes((Memory)device);
			}
		}

		private void Erase()
		{
			for (int i = 0; i < data.Length; i++)
			{
				data[i] = 0xFF;
			}
		}

		private MemoryRecord GetRecord(int slot)
		{
			foreach (MemoryRecord record in recordList)
			{
				if (record.Address == slot)
					return record;
			}
			return null;
		}

		/// <summary>
		/// Puts the record in the slot, in place of the one there, and encodes it in the image.
		/// </summary>
		private void PutRecord(MemoryRecord record, int slot)
		{
			MemoryRecord old = GetRecord(slot);
			if (old != null)
				recordList.Remove(old);
			record.Address = slot;
			int index = 0;
			while (index < recordList.Count && recordList[index].Address < slot)
				index++;
			recordList.Insert(index, record);
			record.Encode(data, headerSize + recordSize * slot);
		}

		private bool WriteBlock(int address)
		{
			byte[] block = new byte[Math.Min(ReadWriteBlockSize * 2, data.Length - address * 2)];
			Array.Copy(data, address * 2, block, 0, block.Length);
			if (!MemoryManager.WriteMemoryBlock((ushort)address, block))
			{
				ErrorDetail = "Memory write error at word " + address;
				return false;
			}
			return true;
		}

		#region IXMLSerializableObject Members

		/// <summary>
		/// Writes the device attributes and a "MemoryRecords" child with one "MemoryRecord" per
		/// record, which also carries its slot in Address.
		/// </summary>
		public override void WriteXml(BaseXMLSerializer serializer, XmlElement node)
		{
			base.WriteXml(serializer, node);
			XmlElement recordsNode = serializer.AppendChildElement(node, "MemoryRecords");
			foreach (MemoryRecord record in recordList)
			{
				record.WriteXml(serializer, recordsNode);
				((XmlElement)recordsNode.LastChild).SetAttribute("Address", record.Address.ToString());
			}
		}

		/// <summary>
		/// Starts from a blank memory (New), then places the records read.
		/// </summary>
		public override void ReadXml(BaseXMLSerializer serializer, XmlElement node)
		{
			base.ReadXml(serializer, node);
			New();
			XmlElement recordsNode = serializer.GetElementByTagName(node, "MemoryRecords");
			foreach (XmlElement element in serializer.GetElementsByTagName(recordsNode, "MemoryRecord"))
			{
				MemoryRecord record = CreateEmptyMemoryRecord();
				record.ReadXml(serializer, element);
				PutRecord(record, int.Parse(element.GetAttribute("Address")));
			}
		}

		#endregion
	}
}
