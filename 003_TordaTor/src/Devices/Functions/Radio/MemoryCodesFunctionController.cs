/*
 * Drives a screen for browsing and editing the code records held in a radio receiver's memory,
 * reaching the device through a RadioDeviceProxy. ExecuteLoad must run before the other members:
 * it settles the coding type, asking the user when the device reports 0xFF, then builds the memory
 * object and an empty search remote. FindRecords and ReadCode fill recordList from that memory and
 * then call ExecutePush. New and Edit set currentRecord, which ExecuteSave later inserts or
 * updates. Disposal reads the device once more to empty its code buffer.
 */
using Pridero.Common.Log;
using TordaTor.Common;
using TordaTor.Properties;
using Pridero.Systems;
using Pridero.Systems.ControlUnits;
using Pridero.Systems.Protocols.DNP;
using Pridero.Systems.Protocols.DNP.Profiles;
using Pridero.Systems.Remotes;
using Pridero.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TordaTor.Devices.Functions.Radio
{
    public class MemoryCodesFunctionController : FunctionController
    {
        private RadioDeviceProxy radioProxy;

        /// <summary>
        /// Stays null until InitMemory runs from ExecuteLoad, and CodingType, CreateEmptyRecord,
        /// FindRemote, ReadCode and ExecuteSave all dereference it.
        /// </summary>
        private OneXIMemory memory;

        /// <summary>
        /// Holds the code being searched for. ReadCode replaces it with the remote decoded from the
        /// device.
        /// </summary>
        private Remote searchRemote;
        public Remote SearchRemote
        {
            get { return searchRemote; }
            set { searchRemote = value; }
        }

        /// <summary>
        /// Holds the results of the last search plus any records inserted by ExecuteSave.
        /// FindRecords swaps in a new list rather than clearing this one.
        /// </summary>
        private List<OneXIMemoryRecord> recordList;

        private OneXIMemoryRecord currentRecord;

        public string CodingType
        {
            get
            {
                // All four FLOR variants share one label. Any value not listed falls through to
                // "?".
                switch (memory.CodingType)
                {
                    case CodingTypeEnum.SML: return "Smilo";
                    case CodingTypeEnum.FLOR1: 
                    case CodingTypeEnum.FLOR2: 
                    case CodingTypeEnum.FLOR3: 
                    case CodingTypeEnum.FLOR4: return "FLO-R";
                    case CodingTypeEnum.FLO: return "FLO";
                    case CodingTypeEnum.MHOUSE: return "M-House";
                }

                return "?";
            }
        }

        public List<OneXIMemoryRecord> RecordList
        {
            get { return recordList; }
            set { recordList = value; }
        }
        public OneXIMemoryRecord CurrentRecord
        {
            get { return currentRecord; }
            set { currentRecord = value; }
        }

        public MemoryCodesFunctionController(DeviceModuleController moduleController, TordaTor.Common.BasePanel view, DMPMenuFunction function)
            : base(moduleController, view, function)
        {
            radioProxy = new RadioDeviceProxy(GetApplicationData.DeviceManager);
        }

        private void InitMemory()
        {
            CodingTypeEnum codingType = radioProxy.CodingType;

            // A type of 0xFF is taken as "not set on the device". The choice made in the dialog is
            // written back to the device through the proxy before the memory is built.
            if ((int)codingType == 0xFF)
            {
                MemoryCodingTypeForm form = new MemoryCodingTypeForm();

                form.ShowDialog();

                codingType = form.CodingType;
                radioProxy.CodingType = codingType;
            }

            memory = ControlUnitsFactory.getOneXIMemory(codingType);
            memory.MemoryManager = radioProxy;
        }

        public OneXIMemoryRecord CreateEmptyRecord()
        {
            OneXIMemoryRecord result = new OneXIMemoryRecord(memory);
            // The remote comes from the factory for the memory's own coding type, so a new record
            // matches the memory it will be stored in.
            result.Remote = RemotesFactory.getRemote(memory.CodingType);

            return result;
        }

        protected override bool ExecuteLoad()
        {
            InitMemory();

            recordList = new List<OneXIMemoryRecord>();

            searchRemote = RemotesFactory.getRemote(memory.CodingType);

            return true;
        }

        public void FindRecords(uint code)
        {
            recordList = new List<OneXIMemoryRecord>();

            // A code of 0 makes FindRemote load every record. If a nonzero code finds nothing, it
            // is retried as a virtual code: an original code gets bit 0x08000000 set, so
            // 0x00001234 becomes 0x08001234, and any other code is swapped for its VirtualCode.
            // The list is not reset between the two tries, which is harmless because the first try
            // returned nothing.
            searchRemote.Code = code;
            FindRemote();

            //Se il numero non e' stato trovato, prova a cercarlo come virtuale.
            if (recordList.Count == 0 && code != 0)
            {
                if (searchRemote.IsOriginal())
                    searchRemote.Code |= 0x08000000;
                else
                    searchRemote.Code = searchRemote.VirtualCode;

                FindRemote();
            }

            ExecutePush();
        }

        private void FindRemote()
        {
            // Loading the whole memory is slow, so the user is warned first. Cancel returns with
            // recordList left as it was.
            if (searchRemote.Code == 0)
            {
                if (GetApplicationData.MainController.ShowMessage(MessageTypeEnum.WARN, MessageBoxButtons.OKCancel,
                    Resources.WARN_slow_operation) == DialogResult.Cancel)
                    return;
            }

            try
            {
                // The finally block hides the wait indicator even when Load or FindRecord throws.
                // The exception still propagates to the caller.
                ApplicationData.ShowWait();

                GetApplicationData.MainController.MainForm.Refresh();

                //Carica tutti i record
                if (searchRemote.Code == 0)
                {
                    memory.Load();
                    foreach (OneXIMemoryRecord record in memory.RecordList)
                    {
                        recordList.Add(record);
                    }
                }
                else
                {
                    OneXIMemoryRecord matchRecord = new OneXIMemoryRecord(memory);
                    matchRecord.Remote = searchRemote;

                    // The match is tried first with no buttons set. Only if that fails are the
                    // four single-button patterns tried one by one, and every hit is added, so up
                    // to four records can be returned for one code.
                    matchRecord.Buttons = new bool[] { false, false, false, false }; // 0
                    MemoryRecord mr = memory.FindRecord(matchRecord);
                    if (mr != null)
                        recordList.Add((OneXIMemoryRecord) mr);
                    else
                    {
                        matchRecord.Buttons = new bool[] { true, false, false, false }; // 1
                        mr = memory.FindRecord(matchRecord);
                        if (mr != null)
                            recordList.Add((OneXIMemoryRecord)mr);

                        matchRecord.Buttons = new bool[] { false, true, false, false }; // 2
                        mr = memory.FindRecord(matchRecord);
                        if (mr != null)
                            recordList.Add((OneXIMemoryRecord)mr);

                        matchRecord.Buttons = new bool[] { false, false, true, false }; // 3
                        mr = memory.FindRecord(matchRecord);
                        if (mr != null)
                            recordList.Add((OneXIMemoryRecord)mr);

                        matchRecord.Buttons = new bool[] { false, false, false, true }; // 4
                        mr = memory.FindRecord(matchRecord);
                        if (mr != null)
                            recordList.Add((OneXIMemoryRecord)mr);
                    }
                }
            }
            finally
            {
                ApplicationData.HideWait();
            }
        }

        public void EnableRadio()
        {
            try
            {
                // Any failure here is logged and not rethrown, so callers get no sign that the
                // command failed.
                radioProxy.EnableRadio(4000);
            }
            catch (Exception e)
            {
                OldLogger.Error(GetType().FullName, "EnableRadio", "Errore esecuzione comando.", e);
            }
        }

        public void ReadCode(bool autoSearch)
        {
            try
            {
                // Only an 8-byte reply is used. A null or shorter reply, or any exception from the
                // proxy, decode or search, is swallowed without a message.
                byte[] data = radioProxy.ReadCode();

                //ORDINE INVERSO DEI BYTE

                if (data != null && data.Length == 8)
                {
                    byte[] recordData = new byte[8];

                    // The device sends the bytes in reverse order. The first four are reversed,
                    // bytes 4 and 5 are swapped, and the last two are zeroed. For example, 01 02
                    // 03 04 05 06 07 08 becomes 04 03 02 01 06 05 00 00, so the device's last two
                    // bytes are dropped.
                    recordData[0] = data[3];
                    recordData[1] = data[2];
                    recordData[2] = data[1];
                    recordData[3] = data[0];

                    recordData[4] = data[5];
                    recordData[5] = data[4];
                    recordData[6] = 0x00;
                    recordData[7] = 0x00;

                    OneXIMemoryRecord record = new OneXIMemoryRecord(memory);

                    record.Decode(recordData, 0);
                    searchRemote = record.Remote;

                    // When a record is being edited, it takes on the remote just read from the
                    // device.
                    if (currentRecord != null)
                    {
                        currentRecord.Remote = record.Remote;
                    }
                    // FindRecords ends with its own ExecutePush, so only one push happens on
                    // either branch.
                    if (autoSearch)
                    {
                        FindRecords(record.Code);
                    }
                    else
                    {
                        ExecutePush();
                    }
                }
            }
            catch{            
            }
        }

        public void ClearReadBuffer()
        {
            try
            {
                //Legge il buffer per azzerarlo
                radioProxy.ReadCode();                
            }
            catch
            {                
            }
        }

        protected override void OnDispose()
        {
            // Discards any code still waiting in the device's read buffer, so it is not picked up
            // by whatever reads the device next.
            ClearReadBuffer();
            base.OnDispose();
        }

        public bool DeleteCode(OneXIMemoryRecord rec)
        {
            try
            {
                // A null result from DeleteRecord is turned into an exception so it follows the
                // same log-and-message path as a real failure. The record leaves recordList only
                // after the delete from memory succeeds.
                if (memory.DeleteRecord(rec) == null)
                    throw new Exception(Resources.ERROR_deleteCode);

                if (recordList.IndexOf(rec) >= 0)
                    recordList.Remove(rec);

                return true;
            }
            catch (Exception e)
            {
                OldLogger.Error(GetType().FullName, "DeleteCode", "Errore cancellazione codice = " + rec, e);

                GetApplicationData.MainController.ShowMessage(MessageTypeEnum.FAILED, MessageBoxButtons.OK,
                    Resources.ERROR_deleteCode);

                return false;
            }
        }

        public void New()
        {
            currentRecord = CreateEmptyRecord();
            ExecutePush();
        }

        public void Edit(OneXIMemoryRecord rec)
        {
            currentRecord = rec;
            ExecutePush();
        }

        protected override bool ExecuteSave()
        {
            // An address of -1 is treated as a record not yet stored. It is inserted, and the
            // record returned by InsertRecord replaces currentRecord and is appended to the list.
            // Otherwise the record is replaced at its position in recordList with the result of
            // UpdateRecord.
            if (currentRecord.Address == -1)
            {
                currentRecord = (OneXIMemoryRecord) memory.InsertRecord(currentRecord);
                recordList.Add(currentRecord);
            }
            else
            {
                int i = recordList.IndexOf(currentRecord);
                recordList[i] = (OneXIMemoryRecord) memory.UpdateRecord(currentRecord);
            }

            return true;
        }
    }
}
