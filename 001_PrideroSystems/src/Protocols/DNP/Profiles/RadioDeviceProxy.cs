/*
 * Exposes a radio receiver's DNP profile as typed properties and operations. Properties map to DMP
 * property ids read or written through the inherited GetProperty/SetProperty, with multi-byte
 * values packed big- or little-endian depending on the id. Memory records are addressed by a
 * two-byte big-endian index placed in front of function 0x25 requests, and GetMemoryCode strips
 * the echoed index from the answer. FormatMemory sends an execute request, waits a fixed time,
 * then polls record 0 until it reads as all 0xFF. Static helpers build the profile's DMP menu tree
 * and read the four keys and the installer password through any BaseProfileProxy; LoadOperaKeys
 * passes those keys to a T4RadioDevice.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Pridero.Common.Log;
using Pridero.Systems.ControlUnits;

namespace Pridero.Systems.Protocols.DNP.Profiles
{
    /// <summary>
    /// Implements both memory-manager interfaces on top of BaseProfileProxy; the constructor sets
    /// the inherited profileId to Radio, and FormatMemory builds its request from that field.
    /// </summary>
    public class RadioDeviceProxy : BaseProfileProxy,
        Pridero.Systems.ControlUnits.IMemoryManager,
        Pridero.Systems.ControlUnits.IOneXIControlUnitManager
    {
        /// <summary>
        /// Log source name used by FormatMemory and by the static helpers, which have no instance
        /// to call GetType() on.
        /// </summary>
        private const string CLASS_NAME = "Pridero.Systems.Protocols.DNP.Profiles.RadioDeviceProxy";
        /// <summary>
        /// Coding bits in property 0x41 are active-low: the CodingType setter starts from 0xFF and
        /// clears CODING_TYPE_DEFINED plus one type bit, and the getter tests which bits are clear.
        /// </summary>
        private const byte CODING_TYPE_MHS = 0x08;
        private const byte CODING_TYPE_FLO = 0x10;
        private const byte CODING_TYPE_FLOR = 0x20;
        private const byte CODING_TYPE_HCS = 0x40;
        private const byte CODING_TYPE_DEFINED = 0x80;
        /// <summary>
        /// Milliseconds added to the bus timeout in FormatMemory to size the fixed wait before the
        /// memory is polled.
        /// </summary>
        private const int MEMORYFORMAT_TIMEOUT = 7000;
        public RadioTypeEnum Type
        {
            get
            {
                try
                {
                    // Property 0x00 answers with the type in its first byte; a null answer, or any
                    // exception including one from an empty answer, gives Unknown.
                    byte[] data = GetProperty((byte)0x00, false);
                    if (data != null)
                        return (RadioTypeEnum)(data[0]);
                    else
                        return RadioTypeEnum.Unknown;
                }
                catch (Exception) {
                    return RadioTypeEnum.Unknown;
                }
            }
        }



        public CodingTypeEnum CodingType
        {
            get
            {
                // Only the first byte of property 0x41 is used; this getter has no try/catch, so
                // read failures reach the caller.
                byte data = GetProperty((byte)0x41, false)[0];

                // Traced for the values the setter writes: 0x3F (DEFINED and HCS clear) gives HCS,
                // 0x5F (HCS set, FLOR clear) gives FLOR_CERT, 0x6F (HCS and FLOR set, FLO clear)
                // gives FLO. A set DEFINED bit, as in 0xFF, falls through to UNKNOWN.
                if ((data & CODING_TYPE_DEFINED) == 0)
                {
                    if ((data & CODING_TYPE_HCS) == 0)
                    {
                        if ((data & (CODING_TYPE_MHS)) == 0)
                        {
                            return CodingTypeEnum.HCS;
                        }

                        return CodingTypeEnum.HCS;

                    }
                    else
                    {
                        if ((data & CODING_TYPE_FLOR) == 0)
                        {
                            return CodingTypeEnum.FLOR_CERT;
                        }
                        else
                        {
                            if ((data & CODING_TYPE_FLO) == 0)
                            {
                                return CodingTypeEnum.FLO;
                            }
                        }
                    }
                }

                return CodingTypeEnum.UNKNOWN;
            }

            set
            {
                // All bits start set; each recognised type clears DEFINED and its own bit, so HCS
                // writes 0x3F, FLOR, FLOR_INFO and FLOR_CERT write 0x5F, and FLO writes 0x6F.
                byte code = 0xFF;
                switch (value )
                {
                    case CodingTypeEnum.HCS:
                        code &= unchecked((byte)~CODING_TYPE_DEFINED);
                        code &= unchecked((byte)~CODING_TYPE_HCS);
                        break;
                    case CodingTypeEnum.FLOR:
                    case CodingTypeEnum.FLOR_INFO:
                    case CodingTypeEnum.FLOR_CERT:
                        code &= unchecked((byte)~CODING_TYPE_DEFINED);
                        code &= unchecked((byte)~CODING_TYPE_FLOR);
                        break;
                    case CodingTypeEnum.FLO:
                        code &= unchecked((byte)~CODING_TYPE_DEFINED);
                        code &= unchecked((byte)~CODING_TYPE_FLO);
                        break;
                    // These values, and any value not listed, leave the byte at 0xFF, which is
                    // still written and reads back as UNKNOWN.
                    case CodingTypeEnum.UNKNOWN:
                    case CodingTypeEnum.BIO:
                    case CodingTypeEnum.FLOR_CERT_INFO:
                        break;

                }
                SetProperty((byte)0x41, new byte[1] { code });

            }

        }

        public uint PIN
        {
            get
            {
                try
                {
                    // PIN is a 4-byte big-endian value: bytes {0x00, 0x01, 0xE2, 0x40} give
                    // 0x0001E240 = 123456. A null answer or any exception returns 0, the same
                    // value a PIN of 0 would return.
                    byte[] data = GetProperty((byte)0x10, false);
                    if (data != null)
                        return
                            data[3] +
                            data[2] * 256u +
                            data[1] * 256u * 256u +
                            data[0] * 256u * 256u * 256u;
                    else
                        return 0;
                }
                catch (Exception)
                {
                    return 0;
                }
            }

            set
            {
                // Inverse of the getter: repeated %256 and /256 fill the bytes from last to first,
                // so 123456 becomes {0x00, 0x01, 0xE2, 0x40}; exceptions from SetProperty are not
                // caught here.
                byte[] data = new byte[4];
                uint tmp = value;

                data[3] = (byte)(tmp % 256);
                tmp /= 256;

                data[2] = (byte)(tmp % 256);
                tmp /= 256;

                data[1] = (byte)(tmp % 256);
                tmp /= 256;

                data[0] = (byte)(tmp % 256);

                tmp /= 256;

                SetProperty((byte)0x10, data);
            }
        }

        public ushort AlteraKey
        {
            get
            {
                // Key getters delegate to the static helpers, which log and rethrow any failure
                // instead of returning a default.
                return GetAlteraKey(this);
            }

            set
            {
                byte[] data = new byte[2];

                // The top four bits are always forced on before writing, so assigning 0x0123
                // stores 0xF123 and a later read returns 0xF123, not the value assigned.
                int tmp = (ushort)(value | 0xF000);

                // Keys are stored little-endian, matching GetAlteraKey's data[0] + data[1]*256 and
                // the IsBigEndian = false set for ids 0x32 to 0x35 in CreateFunctionInfo: 0xF123
                // becomes {0x23, 0xF1}.
                data[0] = (byte)(tmp % 256);
                tmp /= 256;

                data[1] = (byte)(tmp % 256);
                tmp /= 256;

                SetProperty((byte)0x32, data);
            }
        }

        public ushort DistributorKey
        {
            get
            {
                return GetDistributorKey(this);
            }

            set
            {
                byte[] data = new byte[2];

                // Same little-endian layout as AlteraKey but without the 0xF000 mask: 0x1234 is
                // written to property 0x33 as {0x34, 0x12}.
                int tmp = value;

                data[0] = (byte)(tmp % 256);
                tmp /= 256;

                data[1] = (byte)(tmp % 256);
                tmp /= 256;

                SetProperty((byte)0x33, data);
            }
        }

        public ushort InstallerKey
        {
            get
            {
                return GetInstallerKey(this);
            }

            set
            {
                byte[] data = new byte[2];

                // Property 0x34, little-endian like the other keys.
                int tmp = value;

                data[0] = (byte)(tmp % 256);
                tmp /= 256;

                data[1] = (byte)(tmp % 256);
                tmp /= 256;

                SetProperty((byte)0x34, data);
            }
        }

        public ushort InstallationKey
        {
            get
            {
                return GetInstallationKey(this);
            }

            set
            {
                byte[] data = new byte[2];

                // Property 0x35, little-endian like the other keys.
                int tmp = value;

                data[0] = (byte)(tmp % 256);
                tmp /= 256;

                data[1] = (byte)(tmp % 256);
                tmp /= 256;

                SetProperty((byte)0x35, data);
            }
        }
        /// <summary>
        /// Reads the four keys one property at a time in this order; if one read throws, the ref
        /// arguments already assigned keep their new values and the later ones keep the caller's
        /// values.
        /// </summary>
        public void GetKeys(ref ushort distributorKey, ref ushort installerKey, ref ushort installationKey, ref ushort alteraKey)
        {
            distributorKey = DistributorKey;
            installerKey = InstallerKey;
            installationKey = InstallationKey;
            alteraKey = AlteraKey;
        }



        public byte[] Configuration
        {


            get
            {
                try
                {
                    // Raw bytes of property 0x40 with no decoding; the getter turns any exception
                    // into null, while the setter lets SetProperty's exceptions propagate.
                    byte[] data = GetProperty((byte)0x40, false);
                    return data;
                }
                catch (Exception)
                { return null; }
            }

            set
            {
                SetProperty(0x40, value);
            }
        }


        /// <summary>
        /// COstruttore di un oggetto per colloquiare con il task TMLACProtocol del target
        /// </summary>
        /// <param name="deviceManager"></param>
        public RadioDeviceProxy(DNPDeviceManager deviceManager)
            : base(deviceManager)
        {
            profileId = ProfileTypeEnum.Radio;

        }
        #region IOneXIControlUnitManager Members
        /// <summary>	
        /// Metodo che, dato un indirizzo di memoria e la dimensione del plate, restituisce la struttura letta
        /// </summary>
        /// <param name="address">indirizzo di memoria</param>
        /// <param name="length">dimensione del plate</param>		
        /// <returns></returns>
        public Byte[] ReadMemoryBlock(UInt16 address, Byte length)
        {
            // address is a byte address and length the record size, so integer division gives the
            // record index: address 64 with length 16 reads record 4. A length of 0 throws
            // DivideByZeroException.
            byte[] result = GetMemoryCode(address / length);
            return result;
        }
        /// <summary>    
        /// Metodo che, dato un indirizzo di memoria, un plate size e un buffer, effettua la scrittura all'interno della memoria    
        /// </summary>    
        /// <param name="address">indirizzo di memoria</param>    
        /// <param name="buffer">buffer contente i dati da scrivere</param>    
        /// <returns></returns>
        public Boolean WriteMemoryBlock(UInt16 address, Byte[] buffer)
        {
            bool result;
            // The record index here is address*2 divided by the buffer length: address 32 with a
            // 16-byte buffer writes record 4. SetMemoryCode already turns exceptions into null, so
            // a failed write shows up here as false; an empty buffer makes the division throw.
            result = (SetMemoryCode(address * 2 / buffer.Length, buffer) == null) ? false : true;
            return result;
        }
        /// <summary>   
        /// Metodo per la formattazione del ricevitore
        /// </summary> 
        public bool FormatMemory()
        {
            // The parameterless interface method always does a soft format; it returns true or
            // throws, never false, because the overload behaves that way.
            return FormatMemory(FormatTypeEnum.SoftFormat);
        }
        /// <summary>	
        /// Metodo per abilitare la ricezione per un periodo pari a quello che viene passato come parametro
        /// </summary>
        /// <param name="timeout">timeout in millisecondi</param>		
        public Boolean EnableRadio(int timeout)
        {
            // The device takes the time in 100 ms units in one byte: 5000 ms becomes 50, and
            // anything from 25500 ms up is capped at 255. True is returned without checking the
            // outcome.
            byte to = (byte)System.Math.Min(255, timeout / 100);
            SetProperty(0x26, new byte[] { to });
            return true;
        }
        public byte[] ReadCode()
        {
            byte[] buf = new byte[0];
            try
            {
                // Drains every pending packet but keeps only the data of the last one read; with
                // nothing queued, or on any exception, an empty array is returned.
                while (this.deviceManager.DMPClient.PacketsToRead()>0)
                {
                    DMPPacket packet = this.deviceManager.DMPClient.Read();
                    buf = packet.Data;
                }
                return buf;
            }
            catch (Exception)
            {

                return new byte[0];
            }
           
        }
        #endregion
        #region IMemoryManager Members
        /// <summary>
        /// Metodo per ottenere un comando in memoria dato il numero di record
        /// </summary>
        /// <param name="address">indice di record (= indice del comando)</param>
        /// <returns>record letto dalla memoria</returns>
        private byte[] GetMemoryCodeRecord(int address, byte[] buf)
        {
            // The record index goes out as two big-endian bytes: 0x0123 becomes {0x01, 0x23}; bits
            // above the low 16 are dropped.
            int tmp = address;
            byte lsb = (byte)(tmp % 256);
            tmp /= 256;
            byte msb = (byte)(tmp % 256);
            byte[] data;
            // With a buffer, its bytes follow the index; FindCode uses this to send a search key
            // with index 0xFFFF.
            if (buf == null)
            {
                data = new byte[2];
                data[0] = msb;
                data[1] = lsb;
            }
            else
            {
                data = new byte[buf.Length + 2];
                data[0] = msb;
                data[1] = lsb;
                Array.Copy(buf, 0, data, 2, buf.Length);
            }

            DMPPacket dmp = new DMPPacket(
                ProfileTypeEnum.Radio,
                (byte)0x25,
                DMPFlagsEnum.getRequest,
                (byte)0x00,
                data);
            // Returns the answer payload, which GetMemoryCode expects to start with the two echoed
            // index bytes; null when no answer packet comes back.
            DMPPacket dmpAnswer = SendDMPCommand(dmp, true);
            if (dmpAnswer != null)
            {
                return dmpAnswer.Data;
            }
            return null;
        }
        /// <summary>
        /// Metodo per salvare un comando in memoria dato il numero di record
        /// </summary>
        /// <param name="address">indice di record (= indice del comando)</param>
        /// <param name="buf">record da salvare</param>
        /// <returns>record salvato in memoria</returns>
        private byte[] SetMemoryCodeRecord(int address, byte[] buf)
        {
            int tmp = address;
            byte lsb = (byte)(tmp % 256);
            tmp /= 256;
            byte msb = (byte)(tmp % 256);
            // Unlike the get path, buf must be non-null here; the request is the index bytes
            // followed by the record.
            byte[] data = new byte[buf.Length + 2];
            data[0] = msb;
            data[1] = lsb;
            Array.Copy(buf, 0, data, 2, buf.Length);

            DMPPacket dmp = new DMPPacket(
                ProfileTypeEnum.Radio,
                (byte)0x25,
                DMPFlagsEnum.setRequest,
                (byte)0x00,
                data);
            // The returned data is whatever the device answers, not the record that was sent.
            DMPPacket dmpAnswer = SendDMPCommand(dmp, false);
            if (dmpAnswer != null)
            {
                return dmpAnswer.Data;
            }
            return null;
        }
        private byte[] GetMemoryDataRecord(int address, byte count)
        {
            // Data requests on function 0x30 are limited to 8 bytes per call; a larger count is
            // clamped to 8.
            if (count > 8)
                count = 8;
            int tmp = address;
            byte lsb = (byte)(tmp % 256);
            tmp /= 256;
            byte msb = (byte)(tmp % 256);
            byte[] data = new byte[3];
            data[0] = msb;
            data[1] = lsb;
            data[2] = count;

            DMPPacket dmp = new DMPPacket(
                ProfileTypeEnum.Radio,
                (byte)0x30,
                DMPFlagsEnum.getRequest,
                (byte)0x00,
                data);
            DMPPacket dmpAnswer = SendDMPCommand(dmp, true);
            if (dmpAnswer != null)
            {
                return dmpAnswer.Data;
            }
            return null;
        }
        private bool SetMemoryDataRecord(int address, byte[] buf)
        {
            int tmp = address;
            byte lsb = (byte)(tmp % 256);
            tmp /= 256;
            byte msb = (byte)(tmp % 256);
            // nbyte is clamped to 8, but the request is always 11 bytes: index, count, then up to
            // 8 data bytes with the unused tail left zero. For a 3-byte buffer the count byte is 3
            // and bytes 6 to 10 stay 0.
            byte nbyte = (byte)buf.Length;
            if (nbyte > 8)
                nbyte = 8;
            byte[] data = new byte[8 + 3];
            data[0] = msb;
            data[1] = lsb;
            data[2] = (byte)nbyte;
            Array.Copy(buf, 0, data, 3, nbyte);

            DMPPacket dmp = new DMPPacket(
                ProfileTypeEnum.Radio,
                (byte)0x30,
                DMPFlagsEnum.setRequest,
                (byte)0x00,
                data);
            // Any answer counts as success; its content is not checked.
            DMPPacket dmpAnswer = SendDMPCommand(dmp, false);
            if (dmpAnswer != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Metodo per ottenere un comando in memoria dato il numero di record
        /// </summary>
        /// <param name="address">indice di record (= indice del comando)</param>
        /// <returns>record letto dalla memoria</returns>
        public byte[] GetMemoryCode(int address)
        {
            // Strips the two index bytes echoed at the start of the answer, so a 4-byte answer
            // yields a 2-byte record; null when there was no answer.
            byte[] dmpAnswer = GetMemoryCodeRecord(address, null);
            if (dmpAnswer != null)
            {
                byte[] cmd = new byte[dmpAnswer.Length - 2];
                Array.Copy(dmpAnswer, 2, cmd, 0, cmd.Length);
                return cmd;
            }
            return null;
        }
        /// <summary>
        /// Metodo per salvare un comando in memoria dato il numero di record
        /// </summary>
        /// <param name="address">indice di record (= indice del comando)</param>
        /// <param name="buf">record da salvare</param>
        /// <returns>record salvato in memoria</returns>
        public byte[] SetMemoryCode(int address, byte[] buf)
        {
            byte[] result;
            try
            {
                // Every exception becomes null, so callers such as WriteMemoryBlock and InsertCode
                // see failure only as a null result.
                result = SetMemoryCodeRecord(address, buf);
            }
            catch (Exception)
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Metodo per la formattazione della memoria
        /// </summary>
        public bool FormatMemory(FormatTypeEnum formatType)
        {
            try
            {
                // Execute request on function 0x20 whose single argument byte is the format type;
                // it is written directly to the DMP client and no answer is awaited here.
                DMPPacket dmpRequest = new DMPPacket(
                    profileId,
                    (byte)0x20,
                    DMPFlagsEnum.executeRequest,
                    (byte)0x00,
                    new byte[] { (byte)formatType }
                    );
                
                //invio di pacchetto
                this.deviceManager.DMPClient.Write(dmpRequest);
                CommonLogger.Debug(CLASS_NAME, "FormatMemory", "Inizio formattazione memoria [formatType={0}]", formatType);

                /*BUG2226: il termine dell'operazione viene segnalato quando la tabella delle chiavi é pronta per  l'utilizzo
                 * come la formattazione della tabella codici avviene subito il ricevitore é pronto e capace di ricevere
                 * la voce 92 riporta inoltre che il format completo richiede almeno 1s per il reboot
                 */
                //SleepTime MEMORYFORMAT_TIMEOUT+bustimeout
                Int32 sleepCycles = (int)(deviceManager.BusConnector.Timeout + MEMORYFORMAT_TIMEOUT) / 100;
                // The wait is split into 100 ms steps, each pumping the Windows Forms message
                // queue so a UI-thread caller keeps processing events, which can re-enter the
                // caller meanwhile. With a bus timeout of 1000, (1000 + 7000) / 100 = 80 steps,
                // about 8 s.
                for (int i = 0; i < sleepCycles; i++)
                {
                    System.Threading.Thread.Sleep(1000 / 10);
                    System.Windows.Forms.Application.DoEvents();
                }

                //3 tentativi di lettura della memoria attendendo 1000ms di timeout ognuno
                byte[] data = null;
                // Up to three reads of record 0 follow. A formatted memory reads as all 0xFF, so
                // any other byte aborts with an ApplicationException that the DNPException handler
                // does not catch; a null read without an exception simply moves on to the next
                // attempt.
                for (int k = 0; k < 3; k++)
                {
                    try
                    {
                        data = this.GetMemoryCode(0x00);
                        if (data != null)
                        {
                            for (int z = 0; z < data.Length; z++)
                            {
                                if (data[z] != 0xFF)
                                    throw new ApplicationException("Errore nella formattazione del ricevitore [codice 1]");
                            }
                            break;
                        }
                    }
                    //gestisco la ReceiveTimeoutExpired in quanto alla peggio posso attenedere la lettura finché non ricevo la risposta
                    catch (DNPException ex)
                    {
                        // Only a read timeout is retried; any other DNPException leaves the loop
                        // and goes to the outer handler.
                        if (ex.ErrorCode == DNPException.ErrorEnum.ReadTimeout)
                            data = null;
                        else
                        {
                            throw ex;
                        }
                    }
                }
                //se a fine ciclo non ho ancora la risposta gestisco il timeout della risposta
                if (data == null)
                {
                    // Reached when all three attempts timed out or returned null.
                    throw new ApplicationException("Errore nella formattazione del ricevitore [timeout]");
                }
            }
            catch (Exception err)
            {
                // Every failure, including the ApplicationExceptions thrown above, is logged and
                // rethrown, so the method returns true only after record 0 has been verified.
                CommonLogger.Error(err, CLASS_NAME,"FormatMemory","Errore nella formattazione della memoria [formatType={0}]",formatType); 
                throw err;
            }
            return true;
        }
        #endregion
        #region IMemoryPlanner Members
        public byte[] InsertCode(byte[] buf)
        {
            try
            {
                // Index 0xFFFF is passed as is, sending {0xFF, 0xFF} before the code; the result
                // is the device's answer data, or null on any failure.
                byte[] result = this.SetMemoryCode(0xFFFF, buf);
                return result;
            }
            catch (Exception)
            {
                return null;
            }
        }
        public byte[] FindCode(byte[] buf)
        {
            try
            {
                // Same index with the code appended, but as a get request; unlike GetMemoryCode,
                // the answer is returned without stripping its first two bytes.
                byte[] result = this.GetMemoryCodeRecord(0xFFFF, buf);
                return result;
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion
        /// <summary>
        /// Metodo per restituire il certificato di funzionamento FLo{r da una delle quattro posizioni in memoria
        /// </summary>
        /// <param name="index">posizione in memoria del codice</param>
        /// <returns>codice FLO{r</returns>
        public int GetCertificate(int index)
        {

            // Only positions 0 to 3 are accepted; any other index returns -1 without sending a
            // request.
            if (index < 0 || index > 3)
                return -1;

            int data = 0;

            //Costruzione del pacchetto richiesta per l'operazione
            byte[] buf = new byte[1];
            buf[0] = (byte)index;

            // Byte 0 of the answer is left as is while bytes 1 onward are decoded. Bytes 1 to 4
            // then form a big-endian value with the top nibble of byte 1 cleared, so the result
            // lies in 0..0x0FFFFFFF and is never negative. The answer must hold at least 5 bytes.
            byte[] dmpData = GetProperty((byte)0x31, buf, false);
            for (int i = 1; i < dmpData.Length; i++)
            {
                dmpData[i] = EncodeDecode(dmpData[i]);
            }
            dmpData[1] &= 0x0F;
            data = dmpData[4] + dmpData[3] * 256 + dmpData[2] * 256 * 256 + dmpData[1] * 256 * 256 * 256;

            return data;
        }
        /// <summary>
        /// Metodo per impostare il codice FLO{r per una delle quattro posizioni in memoria
        /// </summary>
        /// <param name="index">posizione in memoria del codice</param>
        /// <param name="cert">codice FLO{r da impostare </param>
        public void SetCertificate(int index, int cert)
        {

            //Costruzione del pacchetto richiesta per l'operazione
            byte[] buf = new byte[5];
            // The index is stored unchecked in byte 0 and is not passed through EncodeDecode.
            buf[0] = (byte)index;

            // cert is split big-endian into bytes 1 to 4: 0x01234567 gives {0x01, 0x23, 0x45,
            // 0x67} before encoding.
            buf[4] = (byte)(cert % 256);
            cert /= 256;

            buf[3] = (byte)(cert % 256);
            cert /= 256;

            buf[2] = (byte)(cert % 256);
            cert /= 256;

            buf[1] = (byte)(cert % 256);
            cert /= 256;

            // Bytes 1 to 4 go through the same transform used when reading; after encoding, the
            // top nibble of byte 1 is cleared.
            for (int i = 1; i < buf.Length; i++)
            {
                buf[i] = EncodeDecode(buf[i]);
            }
            buf[1] &= 0x0F;

            SetProperty((byte)0x31, buf);

        }

        /// <summary>
        /// A self-inverse byte transform. The XOR with 0x44 and the conditional XORs with 0x05 and
        /// 0x50 never change bits 0x02 and 0x20, so a second pass sees the same bits and undoes the
        /// first. Example: 0x22 ^ 0x44 = 0x66, ^ 0x05 = 0x63, ^ 0x50 = 0x33, and 0x33 maps back to
        /// 0x22. This is why both certificate methods can share it.
        /// </summary>
        private byte EncodeDecode(byte data)
        {

            byte dato1 = 0;
            //XOR fra il byte di dati con 0x44
            dato1 = (byte)(data ^ 0x44);

            if ((data & 0x02) != 0)
            {
                dato1 ^= 0x05;
            }

            if ((data & 0x20) != 0)
            {
                dato1 ^= 0x50;
            }

            return dato1;
        }
        /// <summary>
        /// Metodo per inviare una codice sui canali RF
        /// </summary>
        /// <param name="buttons"></param>
        /// <param name="code"></param>
        public void SendCode(byte framesNumber, bool[] buttons, int code, int rnd, byte rota, byte msg)
        {
            //Costruzione del pacchetto richiesta per l'operazione
            byte[] buf = new byte[9];

            // A 9-byte frame for property 0x50: byte 0 holds the frame count, bytes 1 to 4 the
            // buttons and code, 5 and 6 rnd, 7 the rotation and 8 the message.
            buf[0] = framesNumber;

            byte tmx = 0;

            // Button i sets bit i of the mask; only four buttons fit, because the mask is shifted
            // into the high nibble of byte 1 and higher bits are lost in the byte cast.
            for (int i = 0; i < buttons.Length; i++)
            {
                if (buttons[i])
                {
                    tmx = (byte)(tmx | (0x01 << i));
                }
            }

            // code fills bytes 4, 3 and 2 big-endian, and its top byte is OR'd into the low nibble
            // of byte 1 under the buttons. Example: buttons {true, false, true, false} give mask
            // 0x05, and code 0x01234567 gives bytes 1 to 4 {0x51, 0x23, 0x45, 0x67}.
            int tmp = code;

            buf[4] = (byte)(tmp % 256);
            tmp /= 256;

            buf[3] = (byte)(tmp % 256);
            tmp /= 256;

            buf[2] = (byte)(tmp % 256);
            tmp /= 256;

            buf[1] = (byte)((tmx << 4) | tmp % 256);
            tmp /= 256;

            // Only the low 16 bits of rnd are sent, big-endian in bytes 5 and 6.
            tmp = rnd;

            buf[6] = (byte)(tmp % 256);
            tmp /= 256;

            buf[5] = (byte)(tmp % 256);

            //rotazione
            buf[7] = (byte)((rota << 4) | 0x08);

            //messaggio
            buf[8] = msg;

            // rota lands in the high nibble of byte 7 with bit 0x08 always set, so rota 3 gives
            // 0x38; msg is copied unchanged into byte 8.
            SetProperty(0x50, buf);

        }

        /// <summary>
        /// Metodo per l'attivazione delle uscite
        /// </summary>
        /// <param name="button"></param>
        /// <param name="command"></param>
        public void SendOutputCommand(int button, int command)
        {
            // One byte with button in the high nibble and command added below: button 2 with
            // command 1 gives 0x21. A command above 15 carries into the button bits.
            this.SetProperty(0x09, new byte[] { (byte)(command + (button <<4)) });
        }

        /// <summary>
        /// Metodo per la revisione dello stato delle uscite
        /// </summary>
        /// <param name="channels"></param>
        /// <param name="timer1"></param>
        /// <param name="timer2"></param>
        public void GetOutputStatus(out Byte channels, out Int32 timer1, out Int32 timer2)
        {
            // Property 0x08 is read with a two-byte argument. The answer holds the channel byte,
            // then two big-endian 16-bit timers: {0x03, 0x01, 0x2C, 0x00, 0x0A} gives channels 3,
            // timer1 300 and timer2 10. There is no try/catch, so a failed or short read throws.
            Byte[] buffer = new byte[] { 0x01, 0x01 };

            Byte[] data = this.GetProperty(0x08, buffer, false);

            channels = data[0];
            timer1 = data[2] + (data[1] * 256);
            timer2 = data[4] + (data[3] * 256);
        }

        /// <summary>
        /// Timer CH1
        /// </summary>
        public int Timer1
        {
            get
            {
                try
                {
                    // The stored value is little-endian and twice the exposed one: bytes {0x2C,
                    // 0x01} = 300 read as 150, and odd raw values round down. Any failure returns
                    // 0.
                    byte[] data = GetProperty(0x48, new byte[0], false);
                    return (data[0] + data[1] * 256) / 2;
                }
                catch (Exception) { return 0; }
            }
            set
            {
                try
                {
                    byte[] data = new byte[2];
                    // The value is cast to ushort and doubled before being split little-endian:
                    // 150 becomes 300 = {0x2C, 0x01}. Only 0 to 32767 round-trip through the
                    // getter, since larger doubled values do not fit two bytes. Exceptions are
                    // swallowed, so a failed write is silent.
                    int tmp = (ushort)value * 2;

                    data[0] = (byte)(tmp % 256);
                    tmp /= 256;

                    data[1] = (byte)(tmp % 256);
                    tmp /= 256;
                    SetProperty(0x48, data);
                }
                catch (Exception)
                {
                }

            }
        }

        /// <summary>
        /// Timer CH2
        /// </summary>
        public int Timer2
        {
            get
            {
                try
                {
                    // Same encoding as Timer1, on property 0x49.
                    byte[] data = GetProperty(0x49, new byte[0], false);
                    return (data[0] + data[1] * 256) / 2;
                }
                catch (Exception) { return 0; }
            }
            set
            {
                try
                {
                    byte[] data = new byte[2];
                    int tmp = (ushort)value * 2;

                    data[0] = (byte)(tmp % 256);
                    tmp /= 256;

                    data[1] = (byte)(tmp % 256);
                    tmp /= 256;

                    SetProperty(0x49, data);
                }
                catch (Exception) { }
            }
        }

        public KeyDescrPair[] GetSupportedCommands()
        {
           
            // A fixed list of 22 commands built locally, not queried from the device; the order
            // added here is the order returned.
            List<KeyDescrPair> commands = new List<KeyDescrPair>();
            commands.Add(CreateCommnad(RadioCommands.ActivateOut1));
            commands.Add(CreateCommnad(RadioCommands.ActivateOut2));
            commands.Add(CreateCommnad(RadioCommands.ActivateOut3));
            commands.Add(CreateCommnad(RadioCommands.ActivateOut4));
            commands.Add(CreateCommnad(RadioCommands.ToggleOut1));
            commands.Add(CreateCommnad(RadioCommands.ToggleOut2));
            commands.Add(CreateCommnad(RadioCommands.ToggleOut3));
            commands.Add(CreateCommnad(RadioCommands.ToggleOut4));

            commands.Add(CreateCommnad(RadioCommands.TubolarMotor1Open));
            commands.Add(CreateCommnad(RadioCommands.TubolarMotor1Stop));
            commands.Add(CreateCommnad(RadioCommands.TubolarMotor1Close));
            commands.Add(CreateCommnad(RadioCommands.TubolarMotor2Open));
            commands.Add(CreateCommnad(RadioCommands.TubolarMotor2Stop));
            commands.Add(CreateCommnad(RadioCommands.TubolarMotor2Close));

            commands.Add(CreateCommnad(RadioCommands.Timer1));
            commands.Add(CreateCommnad(RadioCommands.Timer2));

            commands.Add(CreateCommnad(RadioCommands.VenetianBlind1Open));
            commands.Add(CreateCommnad(RadioCommands.VenetianBlind1Stop));
            commands.Add(CreateCommnad(RadioCommands.VenetianBlind1Close));
            commands.Add(CreateCommnad(RadioCommands.VenetianBlind2Open));
            commands.Add(CreateCommnad(RadioCommands.VenetianBlind2Stop));
            commands.Add(CreateCommnad(RadioCommands.VenetianBlind2Close));

            return commands.ToArray();
        }
        private KeyDescrPair CreateCommnad(RadioCommands cmd)
        {
            // The key is the enum's integer value; the description comes from DMPStringUtils for
            // the radio profile with a RadioDataFormat built from 227.
            return new KeyDescrPair((int)cmd, DMPStringUtils.GetValueString(ProfileTypeEnum.Radio, new RadioDataFormat(227),(int)cmd));
        }

        internal static DMPMenuFunction CreateProfileMenu(T4Device device, BaseProfileProxy proxy)
        {
            // rdevice is null when device is null or not a T4RadioDevice; the lock checks below
            // then treat the keys as unlocked.
            T4RadioDevice rdevice = device as T4RadioDevice;
            
            //creazione gruppo profilo
            DMPMenuFunction function = new DMPMenuFunction();
            function.IsGroup = true;
            function.Description = DMPStringUtils.GetString(ProfileTypeEnum.Radio);

            //creazione delle funzioni del gruppo
            function.AddChildren(CreateRadioDMPFunction(16));

            //Funzione Codifica di esercizio
            DMPMenuFunction f50 = new DMPMenuFunction();
            f50.Profile = ProfileTypeEnum.Radio;
            // Function 49 (0x31, the id GetCertificate reads) is always installer-readable; the
            // installer may write it only when the device's keys are not locked.
            f50.Id = 49;
            f50.Flags = 0x00;
            f50.IsGroup = false;
            f50.Description = DMPStringUtils.GetString(ProfileTypeEnum.Radio, f50.Id);
            f50.UserGet = f50.UserSet = false;
            f50.InstallerGet = true;
            // With no device, the keys are treated as unlocked.
            f50.InstallerSet = !(rdevice != null && rdevice.IsOperaKeysLocked); 
            f50.Info = CreateFunctionInfo(f50);
            function.AddChildren(f50);

            //Funzioni timer
            if (device != null)
            {
                // Timer group 0xF1 with children 0x48 and 0x49 is added only for OX4 and OX4T
                // radios, and only when a device is given.
                if (((T4RadioDevice)device).RadioType == RadioTypeEnum.OX4 || ((T4RadioDevice)device).RadioType == RadioTypeEnum.OX4T)
                {
                    DMPMenuFunction ftimer = new DMPMenuFunction();
                    ftimer.Profile = ProfileTypeEnum.Radio;
                    ftimer.Id = 0xF1;
                    ftimer.Flags = 0x00;
                    ftimer.IsGroup = true;
                    ftimer.UserGet = false;
                    ftimer.UserSet = false;
                    ftimer.InstallerGet = true;
                    ftimer.InstallerSet = true;
                    ftimer.Description = DMPStringUtils.GetString(ProfileTypeEnum.Radio, ftimer.Id);

                    DMPMenuFunction tomers = CreateRadioDMPFunction(0x48);
                    // Timers are flagged little-endian to match how Timer1 and Timer2 lay out
                    // their bytes.
                    tomers.Info.IsBigEndian = false;
                    ftimer.AddChildren(tomers);
                    tomers = CreateRadioDMPFunction(0x49);
                    tomers.Info.IsBigEndian = false;
                    ftimer.AddChildren(tomers);

                    function.AddChildren(ftimer);
                }
            }
            //funzione memory data

            DMPMenuFunction DMD = new DMPMenuFunction();
            DMD.Profile = ProfileTypeEnum.Radio;
            // Memory-record function 0x25, the id GetMemoryCodeRecord uses, is always
            // installer-readable and writable.
            DMD.Id = 0x25;
            DMD.Flags = 0x00;
            DMD.IsGroup = false;
            DMD.Description = DMPStringUtils.GetString(ProfileTypeEnum.Radio, DMD.Id);
            DMD.UserGet = DMD.UserSet = false;
            DMD.InstallerGet = true;
            DMD.InstallerSet = true;
            DMD.Info = CreateFunctionInfo(DMD);
            function.AddChildren(DMD);

            //funzioni chiavi RF
            
            if (!(rdevice != null && rdevice.IsOperaKeysLocked))
            {
                // Function 32 (0x20) is added only while the keys are unlocked or no radio device
                // is known.
                DMPMenuFunction f = CreateRadioDMPFunction(32);
                f.IsGroup = false;
                function.AddChildren(f);
            }
           
            return function;
        }
        private static DMPMenuFunction CreateRadioDMPFunction(byte functionId)
        {
            // Common template: installer get and set, no user access, with description and info
            // looked up by id. An id with no case in CreateFunctionInfo leaves Info null.
            DMPMenuFunction i = new DMPMenuFunction();
            i.Profile = ProfileTypeEnum.Radio;
            i.Id = functionId;
            i.Flags = 0x00;
            i.UserGet = false;
            i.UserSet = false;
            i.InstallerGet = true;
            i.InstallerSet = true;
            i.Description = DMPStringUtils.GetString(ProfileTypeEnum.Radio, i.Id);
            i.Info = CreateFunctionInfo(i);
            return i;
        }
        internal static DMPFunctionInfo CreateFunctionInfo(DMPMenuFunction function)
        {
            DMPFunctionInfo info=null;

            // Each listed id gets a fixed descriptor byte array; any other id returns null, so
            // callers that dereference Info, such as the timer setup, need a listed id.
            switch (function.Id)
            {
                case 0x10: //PIN
                    info = new DMPFunctionInfo(
                        new byte[] { 
                            0x04,	//Fieldlenght[0] = 4 bytes (DWord)
                            0x0F,	//Type[0] = Hex Zero padded
                            0x04,	//Fieldlenght[1] = 4 bytes (DWord)
                            0x01,	//Type[1] = (Decimal)
                            0x00, 
                            0x00, 
                            0x00, 
                            0x00, 
                            0xFF, 
                            0xFF, 
                            0xFF, 
                            0xFF, 
                            0x00, 
                            0x00, 
                            0x00, 
                            0x01,
                         });
                    break;
                case 0x20: //comandi boh
                    info = new DMPFunctionInfo(
                        new byte[] { 
                            0x01,	//Fieldlenght[0] = 1 bytes
                            0x82,	//Type[0] = Hex With no padding
                            0x01,	//Fieldlenght[1] = 1 bytes
                            0x01,	//Type[1] = (Decimal)
                         });
                    break;
                case 0x32: //chiave ALTERA
                case 0x33: //chiave Distributore
                case 0x34: //chiave Installatore
                case 0x35: //chiave Istallazione

                    info = new DMPFunctionInfo(
                        new byte[] { 
                            0x02,	//Fieldlenght[0] = 2 bytes
                            0x00,	//Type[0] = ASCII no padding
                            0x04,	//Fieldlenght[1] = 4 bytes
                            0x01,	//Type[1] = (Decimal)
                            0x00, 
                            0x00, 
                            0xFF, 
                            0xFF, 
                            0x00, 
                            0x01,	//Descrlenght = 1
                        }
                    );
                    // Key descriptors are marked little-endian, matching the byte order written by
                    // the key setters.
                    info.IsBigEndian = false;
                    break;
                case 0x48: //timer 1 e 2
                case 0x49: //timer 1 e 2
                    info = new DMPFunctionInfo(
                        new byte[] { 
                            0x02,	//Fieldlenght[0] = 2 bytes
                            0x00,
                            0x11,
                            0x11,
                            0x00, 
                            0x01, 
                            0xFF, 
                            0xFF, 
                            0x00, 
                            0x01,	//Descrlenght = 1
                            0x00,
                            0x02,
                         });
                    info.IsBigEndian = false;
                    break;
                case 0x31:
                    info = new DMPFunctionInfo(
                        new byte[] { 
                            0x04,
                            0x00,
                            0xE0,
                            0x81,
                            0x04,
							0x00,	
                            0x00, 
                            0x00, 
                            0x00, 
                            0x10,
							0x00,	
                            0x00, 
                            0x00, 
                            0x00, 
                            0x00, 
                            0x00, 
                            0x01,
                         });
                    break;
                case 0x25:
                    info = new DMPFunctionInfo(
                        new byte[] { 
                            0x08,0x30,0x00,0x01 
                         });
                    break;
            }
            return info;
        }
       
        internal static string GetUserPassword(T4Device device, BaseProfileProxy proxy)
        {
            // Always null: this profile has no user password.
            return null;
        }

        internal static string GetInstallerPassword(T4Device device, BaseProfileProxy proxy)
        {
            try
            {
                DMPMenuFunction function = new DMPMenuFunction();
                function.Profile = ProfileTypeEnum.Radio;
                function.Id = 0x10;
                byte[] data = proxy.GetFunctionValue(function, null, false);
                // The PIN value from function 0x10 is returned as the installer password. A value
                // of 0 gives null, as does any failure, which is logged.
                long val = DMPValuesConvert.GetLong(data, 4, 0, false);
                if (val == 0)
                    return null;
                else
                    return val.ToString();
            }
            catch(Exception ex)
            {
                CommonLogger.Error(ex, CLASS_NAME,"RadioDeviceProxy", "GetInstallerPassword", "Errore nel recupero della password installatore");
                return null;
            }
        }
        internal static ushort GetDistributorKey(BaseProfileProxy proxy)
        {
            try
            {
                // Keys come back little-endian: {0x34, 0x12} gives 0x1234. A null answer gives 0,
                // but exceptions are logged and rethrown, so the key properties and LoadOperaKeys
                // see them.
                byte[] data = proxy.GetProperty(ProfileTypeEnum.Radio, 0x33, null, default(DMPFlagsEnum), false);
                if (data != null)
                    return (ushort)(data[0] + data[1] * 256);
                else
                    return 0;
            }
            catch(Exception ex)
            {
                CommonLogger.Error(ex, CLASS_NAME, "GetDistributorKey", "Errore nel recupero della chiave DISTRIBUTORE");
                throw ex;
            }
        }
        internal static ushort GetInstallerKey(BaseProfileProxy proxy)
        {
            try
            {
                // Same little-endian decoding for property 0x34.
                byte[] data = proxy.GetProperty(ProfileTypeEnum.Radio, 0x34, null, default(DMPFlagsEnum), false);
                if (data != null)
                    return (ushort)(data[0] + data[1] * 256);
                else
                    return 0;
            }
            catch (Exception ex)
            {
                CommonLogger.Error(ex, CLASS_NAME, "GetInstallerKey", "Errore nel recupero della chiave INSTALLATORE");
                throw ex;
            }
        }
        internal static ushort GetInstallationKey(BaseProfileProxy proxy)
        {
            try
            {
                // Same little-endian decoding for property 0x35.
                byte[] data = proxy.GetProperty(ProfileTypeEnum.Radio, 0x35, null, default(DMPFlagsEnum), false);
                if (data != null)
                    return (ushort)(data[0] + data[1] * 256);
                else
                    return 0;
            }
            catch(Exception ex)
            {
                CommonLogger.Error(ex, CLASS_NAME, "GetInstallationKey", "Errore nel recupero della chiave INSTALLAZIONE");
                throw ex;
            }
        }
        internal static ushort GetAlteraKey(BaseProfileProxy proxy)
        {
            try
            {
                // Same little-endian decoding for property 0x32.
                byte[] data = proxy.GetProperty(ProfileTypeEnum.Radio, 0x32, null, default(DMPFlagsEnum), false);
                if (data != null)
                    return (ushort)(data[0] + data[1] * 256);
                else
                    return 0;
            }
            catch (Exception ex)
            {
                CommonLogger.Error(ex, CLASS_NAME, "GetAlteraKey", "Errore nel recupero della chiave ALTERA");
                throw ex;
            }
        }
        public void LoadOperaKeys(T4RadioDevice rdevice)
        {
            // All four reads happen before SetOperaKeys, so if any of them throws, the device is
            // left unchanged.
            ushort distributorKey = GetDistributorKey(this);
            ushort installerKey = GetInstallerKey(this);
            ushort installationKey = GetInstallationKey(this);
            ushort alteraKey = GetAlteraKey(this);

            rdevice.SetOperaKeys(distributorKey, installerKey, installationKey, alteraKey);
        }
    }
}
