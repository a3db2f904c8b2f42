/*
 * Holds a OneXI receiver's settings: two configuration bytes of inverted flags, a PIN, four keys,
 * four certificates and two timers used only by OX4 types, and syncs them with the device through
 * an IOneXIControlUnitManager. Each synced value has an _old copy holding the last value read from
 * or written to the device; LoadSettings fills both, while SaveSettings and SaveKeys send only
 * values that differ from their _old copy and then update it. Most setters mark
 * InternalMemory.IsHeaderDirty. ControlUnitManager must be set before any load, save or PIN method
 * runs, since each one dereferences it. The same settings are also written to and read from XML.
 */
using System;
using System.Xml;
using Pridero.Systems.Configurations;
using Pridero.Systems.Configurations.IO;
using Pridero.Systems.Protocols.DNP;
using Pridero.Systems.Remotes;

namespace Pridero.Systems.ControlUnits{
    public class OneXIControlUnit : DNPControlUnit{

        /// <summary>
        /// Flags are stored inverted: true clears the bit and false sets it, so with mask 0xFF
        /// setting PIN_ENABLED true gives 0xFE. The header is marked dirty even when the bit does
        /// not change.
        /// </summary>
        private void SetBit(ref byte bitMask, byte bit, bool value){
            if (value){
                bitMask = (byte)(bitMask & (~bit));
            } else{
                bitMask = (byte)(bitMask | bit);
            }

            this.InternalMemory.IsHeaderDirty = true;
        }

        /// <summary>
        /// A flag reads true when its bit is clear.
        /// </summary>
        private bool GetBit(byte bitMask, byte bit){
            return (bitMask & bit) == 0;
        }

        /// <summary>
        /// Default bytes 0xFF, with every bit set, read as every flag false.
        /// </summary>
        private byte CONFIG1_DEFAULT = 0xFF;
        private byte CONFIG2_DEFAULT = 0xFF;

        /// <summary>
        /// Bit masks for configuration[0]; bit 0x80 has no property.
        /// </summary>
        private byte PIN_ENABLED = 0x01;
        private byte LOCK_MEMORY = 0x02;
        private byte LOCK_TX_CERT = 0x04;
        private byte LOCK_RX_CERT = 0x08;
        private byte DISABLE_RND = 0x10;
        private byte ONLY_ORIGINALS = 0x20;
        private byte DISABLE_PRIORITY = 0x40;

        /// <summary>
        /// Bit masks for configuration[1]; bits 0x20 to 0x80 have no property.
        /// </summary>
        private byte ENABLE_REPEATER = 0x01;
        private byte ENABLE_BUTTON_RELEASE = 0x02;
        private byte ENABLE_BUS_CODE_WRITE = 0x04;
        private byte ENABLE_BUS_CODE_READ = 0x08;
        private byte ENABLE_AUTHORIZATION_GROUP = 0x10;

        /// <summary>
        /// The setter changes only the local copy; LoadSettings recomputes this flag from the PIN.
        /// </summary>
        public bool PinEnabled{
            get { return this.GetBit(this.configuration[0], PIN_ENABLED); }
            set { this.SetBit(ref this.configuration[0], PIN_ENABLED, value); }
        }

        /// <summary>
        /// Reads the device configuration, changes only the PIN bit and writes it back, then sets
        /// the same bit in both local copies so SaveConfiguration sees no pending change for it.
        /// </summary>
        private void UpdatePinEnabled(bool value){
            byte[] tmp = this.controlUnitManager.Configuration;
            this.SetBit(ref tmp[0], PIN_ENABLED, value);
            this.controlUnitManager.Configuration = tmp;
            this.SetBit(ref configuration[0], PIN_ENABLED, value);
            this.SetBit(ref configuration_old[0], PIN_ENABLED, value);
        }

        public bool LockMemory{
            get { return this.GetBit(this.configuration[0], LOCK_MEMORY); }
            set { this.SetBit(ref this.configuration[0], LOCK_MEMORY, value); }
        }

        public bool LockTxCert{
            get { return this.GetBit(this.configuration[0], LOCK_TX_CERT); }
            set { this.SetBit(ref this.configuration[0], LOCK_TX_CERT, value); }
        }

        public bool LockRxCert{
            get { return this.GetBit(this.configuration[0], LOCK_RX_CERT); }
            set { this.SetBit(ref this.configuration[0], LOCK_RX_CERT, value); }
        }

        public bool DisableRnd{
            get { return this.GetBit(this.configuration[0], DISABLE_RND); }
            set { this.SetBit(ref this.configuration[0], DISABLE_RND, value); }
        }

        public bool OnlyOriginals{
            get { return this.GetBit(this.configuration[0], ONLY_ORIGINALS); }
            set { this.SetBit(ref this.configuration[0], ONLY_ORIGINALS, value); }
        }

        public bool DisablePriority{
            get { return this.GetBit(this.configuration[0], DISABLE_PRIORITY); }
            set { this.SetBit(ref this.configuration[0], DISABLE_PRIORITY, value); }
        }

        public bool EnableRepeater{
            get { return this.GetBit(this.configuration[1], ENABLE_REPEATER); }
            set { this.SetBit(ref this.configuration[1], ENABLE_REPEATER, value); }
        }

        public bool EnableButtonRelease{
            get { return this.GetBit(this.configuration[1], ENABLE_BUTTON_RELEASE); }
            set { this.SetBit(ref this.configuration[1], ENABLE_BUTTON_RELEASE, value); }
        }

        public bool EnableBusCodeWrite{
            get { return this.GetBit(this.configuration[1], ENABLE_BUS_CODE_WRITE); }
            set { this.SetBit(ref this.configuration[1], ENABLE_BUS_CODE_WRITE, value); }
        }

        public bool EnableBusCodeRead{
            get { return this.GetBit(this.configuration[1], ENABLE_BUS_CODE_READ); }
            set { this.SetBit(ref this.configuration[1], ENABLE_BUS_CODE_READ, value); }
        }

        public bool EnableAuthorizationGroup{
            get { return this.GetBit(this.configuration[1], ENABLE_AUTHORIZATION_GROUP); }
            set { this.SetBit(ref this.configuration[1], ENABLE_AUTHORIZATION_GROUP, value); }
        }

        /// <summary>
        /// Setting the coding type replaces InternalMemory with a new memory from the factory,
        /// discarding any records already added, so set it before adding records.
        /// </summary>
        public override CodingTypeEnum CodingType{
            get { return base.CodingType; }
            set{
                base.CodingType = value;
                this.InternalMemory = ControlUnitsFactory.getOneXIMemory(this.codingType);
            }
        }

        private RadioTypeEnum type;
        public RadioTypeEnum Type{
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// True for the five listed transmitter-capable radio types only.
        /// </summary>
        public bool HasTrasmitter{
            get{
                return this.type == RadioTypeEnum.OX2T || this.type == RadioTypeEnum.OXIT || this.type == RadioTypeEnum.OX4T ||
                    this.type == RadioTypeEnum.OXITFM || this.type == RadioTypeEnum.OX2TFM;
            }
        }

        /// <summary>
        /// True for OX4 and OX4T; the timer load and save steps run only when this holds.
        /// </summary>
        public bool IsOX4(){
            try{
                return this.type == RadioTypeEnum.OX4 || this.type == RadioTypeEnum.OX4T;
            } catch{
                return false;
            }
        }

        private IOneXIControlUnitManager controlUnitManager;
        public IOneXIControlUnitManager ControlUnitManager{
            get { return controlUnitManager; }
            set { controlUnitManager = value; }
        }

        private uint pin;
        public uint PIN{
            get { return pin; }
            set { pin = value; }
        }

        /// <summary>
        /// Both the key and its saved copy start at 0xFFFF, so SaveKeys sends nothing until the key
        /// changes.
        /// </summary>
        private ushort alteraKey_old = 0xFFFF;
        private ushort alteraKey = 0xFFFF;
        public ushort AlteraKey{
            get { return alteraKey; }
            set{
                alteraKey = value;
                // Zero is replaced by 0xFFFF and the top nibble is always forced to F: 0x0ABC
                // becomes 0xFABC and 0 becomes 0xFFFF.
                if (alteraKey == 0x0000){
                    alteraKey = 0xFFFF;
                }

                alteraKey |= 0xF000;
                this.InternalMemory.IsHeaderDirty = true;
            }
        }

        /// <summary>
        /// Like the other key _old fields, it defaults to 0 until LoadKeys, SetDefaultKeys or
        /// ResetKeys assigns it.
        /// </summary>
        private ushort distributorKey_old;
        private ushort distributorKey;
        public ushort DistributorKey{
            get { return distributorKey; }
            set{
                distributorKey = value;
                this.InternalMemory.IsHeaderDirty = true;
            }
        }

        private ushort installerKey_old;
        private ushort installerKey;
        public ushort InstallerKey{
            get { return installerKey; }
            set{
                installerKey = value;
                this.InternalMemory.IsHeaderDirty = true;
            }
        }

        private ushort installationKey_old;
        private ushort installationKey;
        public ushort InstallationKey{
            get { return installationKey; }
            set{
                installationKey = value;
                this.InternalMemory.IsHeaderDirty = true;
            }
        }

        private int[] certificates_old;
        /// <summary>
        /// Four entries, indexed 0 to 3; the same index is passed to GetCertificate and
        /// SetCertificate on the manager.
        /// </summary>
        private int[] certificates;
        public int Certificate0{
            get { return certificates[0]; }
            set{
                certificates[0] = value;
                this.InternalMemory.IsHeaderDirty = true;
            }
        }

        public int Certificate1{
            get { return certificates[1]; }
            set{
                certificates[1] = value;
                this.InternalMemory.IsHeaderDirty = true;
            }
        }

        public int Certificate2{
            get { return certificates[2]; }
            set{
                certificates[2] = value;
                this.InternalMemory.IsHeaderDirty = true;
            }
        }

        public int Certificate3{
            get { return certificates[3]; }
            set{
                certificates[3] = value;
                this.InternalMemory.IsHeaderDirty = true;
            }
        }

        /// <summary>
        /// Index 0 holds the first flag byte and index 1 the second; both arrays are sized to two
        /// by the constructor.
        /// </summary>
        private byte[] configuration_old;
        private byte[] configuration;

        private string oldDescription;
        public string OldDescription{
            get { return oldDescription; }
            set { oldDescription = value; }
        }

        public override string Description{
            get { return base.Description; }
            set{
                base.Description = value;
                this.InternalMemory.IsHeaderDirty = true;
            }
        }

        private int timer1;
        public int Timer1{
            get { return timer1; }
            set{
                timer1 = value;
                this.InternalMemory.IsHeaderDirty = true;
            }
        }

        private int timer2;
        public int Timer2{
            get { return timer2; }
            set{
                timer2 = value;
                this.InternalMemory.IsHeaderDirty = true;
            }
        }

        private int timer1Old;
        private int timer2Old;

        /// <summary>
        /// Set only through the Family setter; the constructor starts it at false.
        /// </summary>
        private bool is868;
        public bool Is868{
            get { return is868; }
        }

        public override string Family{
            get { return base.Family; }
            set{
                base.Family = value;
                // Only the exact family "OPERA" gives false; any other value, null included, gives
                // true.
                if (this.Family == "OPERA"){
                    is868 = false;
                } else{
                    is868 = true;
                }
            }
        }

        public OneXIControlUnit()
            : base(){
            // The memory must exist before the Description assignment below, because that setter
            // marks InternalMemory's header dirty.
            this.InternalMemory = new OneXIMemory();
            this.certificates = new int[4];
            this.certificates_old = new int[4];
            this.configuration = new byte[2] { CONFIG1_DEFAULT, CONFIG2_DEFAULT };
            this.configuration_old = new byte[2] { CONFIG1_DEFAULT, CONFIG2_DEFAULT };
            this.Description = "";
            this.OldDescription = "";
            this.is868 = false;
        }

        public override void FillFromDataRow(System.Data.DataRow row){
            base.FillFromDataRow(row);
            string fw = this.FirmwareVersion;
            // The firmware column packs "version||type": "1.2||OX4T" gives FirmwareVersion "1.2"
            // and Type OX4T, parsed ignoring case; without "||", IndexOf returns -1 and Substring
            // throws ArgumentOutOfRangeException.
            this.FirmwareVersion = fw.Substring(0, fw.IndexOf("||"));
            this.Type = (RadioTypeEnum)Enum.Parse(this.Type.GetType(), fw.Substring(fw.IndexOf("||") + 2), true);
            // The row's Description column goes into ProductInfo, and the unit's own Description
            // and OldDescription are cleared.
            this.ProductInfo = (string)row["Description"];
            this.Description = "";
            this.OldDescription = "";
        }

        /// <summary>
        /// Beyond the DNP fields, only Type is copied; keys, PIN, certificates, configuration and
        /// timers are not. Throws InvalidCastException if device is not a OneXIControlUnit.
        /// </summary>
        public override void Copy(Device device){
            base.Copy(device);
            this.Type = ((OneXIControlUnit)device).Type;
        }

        /// <summary>
        /// Order matters: LoadKeys also reads the PIN, which the PinEnabled step below needs.
        /// Always returns true.
        /// </summary>
        public bool LoadSettings(){
            for (int i = 0; i < this.certificates.Length; i++){
                this.certificates[i] = this.controlUnitManager.GetCertificate(i);
                this.certificates_old[i] = this.certificates[i];
            }

            this.LoadKeys();
            this.LoadTimers();

            this.configuration = this.controlUnitManager.Configuration;
            // A PIN of 0 means no PIN, so the flag follows whether a PIN is stored.
            this.PinEnabled = !(this.pin == 0);
            // The copy to _old happens after the PinEnabled step, so that adjustment counts as
            // already saved and SaveConfiguration sends it only together with another change.
            Array.Copy(this.configuration, 0, this.configuration_old, 0, this.configuration_old.Length);

            return true;
        }

        private void LoadTimers(){
            // Non-OX4 units leave both timers and their saved copies untouched.
            if (this.IsOX4()){
                this.Timer1 = this.controlUnitManager.Timer1;
                this.timer1Old = this.Timer1;
                this.Timer2 = this.controlUnitManager.Timer2;
                this.timer2Old = this.Timer2;
            }
        }

        public void LoadKeys(){
            this.PIN = this.controlUnitManager.PIN;
            // All four locals are zeroed because C# requires ref arguments to be assigned before
            // the call.
            ushort altera, distributor, installer, installation = (ushort)(altera = distributor = installer = (ushort)0);
            this.controlUnitManager.GetKeys(ref distributor, ref installer, ref installation, ref altera);
            // Each _old copy is taken from the property after its setter runs, so the normalised
            // Altera value is what SaveKeys later compares against.
            this.AlteraKey = altera;
            this.alteraKey_old = this.AlteraKey;
            this.DistributorKey = distributor;
            this.distributorKey_old = this.DistributorKey;
            this.InstallerKey = installer;
            this.installerKey_old = this.InstallerKey;
            this.InstallationKey = installation;
            this.installationKey_old = this.InstallationKey;
        }

        /// <summary>
        /// Sets the keys and marks them as already saved, so SaveKeys sends them only if they
        /// change afterwards. Parameters follow the same order as GetKeys.
        /// </summary>
        public void SetDefaultKeys(ushort distributor, ushort installer, ushort installation, ushort altera){
            this.AlteraKey = altera;
            this.alteraKey_old = this.AlteraKey;
            this.DistributorKey = distributor;
            this.distributorKey_old = this.DistributorKey;
            this.InstallerKey = installer;
            this.installerKey_old = this.InstallerKey;
            this.InstallationKey = installation;
            this.installationKey_old = this.InstallationKey;
        }

        /// <summary>
        /// Sends certificates, timers, keys and configuration in that order, each only where it
        /// differs from its saved copy, except the PIN, which SaveKeys always writes. Always
        /// returns true.
        /// </summary>
        public bool SaveSettings(){
            this.SaveCertificates();
            this.SaveTimers();
            this.SaveKeys();
            this.SaveConfiguration();
            return true;
        }

        private void SaveTimers(){
            if (this.IsOX4()){
                if (this.Timer1 != this.timer1Old){
                    this.controlUnitManager.Timer1 = this.Timer1;
                    this.timer1Old = this.Timer1;
                }

                if (this.Timer2 != this.timer2Old){
                    this.controlUnitManager.Timer2 = this.Timer2;
                    this.timer2Old = this.Timer2;
                }
            }
        }

        private void SaveConfiguration(){
            // Both bytes are compared one by one, since the arrays are separate objects after
            // LoadSettings.
            if (this.configuration[0] != this.configuration_old[0] || this.configuration[1] != this.configuration_old[1]){
                this.controlUnitManager.Configuration = this.configuration;
                Array.Copy(this.configuration, 0, this.configuration_old, 0, this.configuration_old.Length);
            }
        }

        /// <summary>
        /// Clears the PIN and the device's PIN bit at once, then sets every key's _old copy to 1 so
        /// each new value differs from it and SaveKeys writes all four keys.
        /// </summary>
        public void ResetKeys(){
            this.PIN = 0;
            this.UpdatePinEnabled(false);
            this.alteraKey_old = 1;
            this.AlteraKey = 0xFFFF;
            this.distributorKey_old = 1;
            this.DistributorKey = 0x0000;
            this.installerKey_old = 1;
            this.InstallerKey = 0x0000;
            this.installationKey_old = 1;
            this.InstallationKey = 0x0000;
            this.SaveKeys();
        }

        public void SaveKeys(){
            // The PIN is written on every call; the four keys are written only when changed.
            this.controlUnitManager.PIN = this.PIN;
            if (this.AlteraKey != this.alteraKey_old){
                this.controlUnitManager.AlteraKey = this.AlteraKey;
                this.alteraKey_old = this.AlteraKey;
            }

            if (this.DistributorKey != this.distributorKey_old){
                this.controlUnitManager.DistributorKey = this.DistributorKey;
                this.distributorKey_old = this.DistributorKey;
            }

            if (this.InstallerKey != this.installerKey_old){
                this.controlUnitManager.InstallerKey = this.InstallerKey;
                this.installerKey_old = this.InstallerKey;
            }

            if (this.InstallationKey != this.installationKey_old){
                this.controlUnitManager.InstallationKey = this.InstallationKey;
                this.installationKey_old = this.InstallationKey;
            }
        }

        private void SaveCertificates(){
            for (int i = 0; i < this.certificates.Length; i++){
                if (this.certificates[i] != this.certificates_old[i]){
                    this.controlUnitManager.SetCertificate(i, this.certificates[i]);
                    this.certificates_old[i] = this.certificates[i];
                }
            }
        }

        /// <summary>
        /// Rereads the PIN from the device first; a stored PIN of 0 accepts any input.
        /// </summary>
        public virtual bool CheckPIN(uint pin){
            this.PIN = this.controlUnitManager.PIN;
            return pin == this.PIN || this.PIN == 0;
        }

        /// <summary>
        /// On success the device PIN bit is updated to match: enabled for a nonzero new PIN,
        /// disabled for 0.
        /// </summary>
        public bool ChangePIN(uint oldPin, uint newPin){
            if (this.CheckPIN(oldPin)){
                this.controlUnitManager.PIN = newPin;
                this.UpdatePinEnabled(!(newPin == 0));
                this.PIN = newPin;
                return true;
            }
            return false;
        }

        public override void ReadXml(BaseXMLSerializer serializer, XmlElement node){
            base.ReadXml(serializer, node);
            try{
                // A missing or unknown RadioType makes Enum.Parse throw, so the type falls back to
                // OXIT.
                this.Type = (RadioTypeEnum)Enum.Parse(typeof(RadioTypeEnum), node.GetAttribute("RadioType"), false);
            } catch{
                this.Type = RadioTypeEnum.OXIT;
            }

            XmlElement paramNode = serializer.GetElementByTagName(node, "Parameters");
            XmlElement subNode = serializer.GetElementByTagName(paramNode, "Configuration");
            // Configuration is stored as two decimal bytes separated by a comma, such as
            // "254,255".
            string[] byteStrings = subNode.InnerText.Split(new char[1] { ',' });
            // The bytes are written directly, without SetBit, so the header is not marked dirty by
            // this step.
            this.configuration[0] = byte.Parse(byteStrings[0]);
            this.configuration[1] = byte.Parse(byteStrings[1]);
            this.PIN = uint.Parse(serializer.GetElementByTagName(paramNode, "PIN").InnerText);
            subNode = serializer.GetElementByTagName(paramNode, "Keys");
            // Keys go through their setters, so Altera is normalised and the header is marked
            // dirty; the _old copies are left as they were, so a later SaveKeys sends any key that
            // differs from the last device value.
            this.AlteraKey = ushort.Parse(serializer.GetElementByTagName(subNode, "Altera").InnerText);
            this.DistributorKey = ushort.Parse(serializer.GetElementByTagName(subNode, "Distributor").InnerText);
            this.InstallerKey = ushort.Parse(serializer.GetElementByTagName(subNode, "Installer").InnerText);
            this.InstallationKey = ushort.Parse(serializer.GetElementByTagName(subNode, "Installation").InnerText);
            subNode = serializer.GetElementByTagName(paramNode, "Certificates");
            for (int i = 0; i < this.certificates.Length; i++){
                this.certificates[i] = int.Parse(
                    serializer.GetElementByTagName(subNode, "Certificate" + i).InnerText);
            }
        }

        public override void WriteXml(BaseXMLSerializer serializer, XmlElement node){
            base.WriteXml(serializer, node);
            node.SetAttribute("RadioType", this.Type.ToString());
            XmlElement paramNode = serializer.AppendChildElement(node, "Parameters", null);
            // Written in the format ReadXml parses; timers and the _old copies are not saved to
            // XML.
            serializer.AppendChildElement(paramNode, "Configuration", "" + this.configuration[0] + "," + this.configuration[1]);
            serializer.AppendChildElement(paramNode, "PIN", this.PIN.ToString());
            XmlElement subNode = serializer.AppendChildElement(paramNode, "Keys", null);
            serializer.AppendChildElement(subNode, "Altera", this.AlteraKey.ToString());
            serializer.AppendChildElement(subNode, "Distributor", this.DistributorKey.ToString());
            serializer.AppendChildElement(subNode, "Installer", this.InstallerKey.ToString());
            serializer.AppendChildElement(subNode, "Installation", this.InstallationKey.ToString());
            subNode = serializer.AppendChildElement(paramNode, "Certificates", null);
            for (int i = 0; i < this.certificates.Length; i++){
                serializer.AppendChildElement(subNode, "Certificate" + i, this.certificates[i].ToString());
            }
        }
    }
}
