using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Pridero.Systems.Protocols.DNP
{
    /// <summary>
    /// Reader of a hex file, one record at a time. A record is a line ":LLAAAATTdd..CC" (length,
    /// address, type, data, checksum) and is returned decoded to bytes, from the length byte to
    /// the checksum byte; the end record ":00000001FF" is {00 00 00 01 FF}. Lines that do not
    /// start with ':' carry the file's metadata (see PrideroHexFile) and are skipped.
    /// </summary>
    public class HexFile
    {
        private StreamReader reader;
        private long fileSize;

        public HexFile(string path)
        {
            fileSize = new FileInfo(path).Length;
            reader = new StreamReader(path, Encoding.ASCII);
        }

        /// <summary>
        /// Length of the file in bytes.
        /// </summary>
        public long FileSize
        {
            get { return fileSize; }
        }

        /// <summary>
        /// Returns the next record, or null at the end of the file.
        /// </summary>
        public byte[] ReadLine()
        {
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.StartsWith(":"))
                {
                    return DecodeRecord(line);
                }
            }
            return null;
        }

        public void Close()
        {
            reader.Close();
        }

        protected static byte[] DecodeRecord(string line)
        {
            byte[] record = new byte[(line.Length - 1) / 2];
            for (int i = 0; i < record.Length; i++)
            {
                record[i] = Convert.ToByte(line.Substring(1 + 2 * i, 2), 16);
            }
            return record;
        }
    }

    /// <summary>
    /// Firmware hex file: the records of HexFile plus the metadata lines "FW=version" (the
    /// firmware version) and "HW=version" (one line for each hardware version the firmware
    /// supports). CheckSum is the 32-bit sum of the data bytes of the data records (type 00), the
    /// value the boot loader reports for the records it received (DNPBootManager.CheckSum).
    /// </summary>
    public class PrideroHexFile : HexFile
    {
        private uint checkSum;
        private string firmwareVersion = "";
        private string[] hardwareVersion;

        public PrideroHexFile(string path)
            : base(path)
        {
            List<string> hardware = new List<string>();
            using (StreamReader scan = new StreamReader(path, Encoding.ASCII))
            {
                string line;
                while ((line = scan.ReadLine()) != null)
                {
                    line = line.Trim();
                    if (line.StartsWith(":"))
                    {
                        byte[] record = DecodeRecord(line);
                        if (record[3] == 0x00)
                        {
                            for (int i = 0; i < record[0]; i++)
                            {
                                checkSum += record[4 + i];
                            }
                        }
                    }
                    else if (line.StartsWith("FW="))
                    {
                        firmwareVersion = line.Substring(3);
                    }
                    else if (line.StartsWith("HW="))
                    {
                        hardware.Add(line.Substring(3));
                    }
                }
            }
            hardwareVersion = hardware.ToArray();
        }

        public uint CheckSum
        {
            get { return checkSum; }
        }

        public string FirmwareVersion
        {
            get { return firmwareVersion; }
        }

        /// <summary>
        /// The supported hardware versions; empty when the file names none.
        /// </summary>
        public string[] HardwareVersion
        {
            get { return hardwareVersion; }
        }

        /// <summary>
        /// True for the end-of-file record (type 01).
        /// </summary>
        public bool IsEOF(byte[] record)
        {
            return record[3] == 0x01;
        }
    }
}
