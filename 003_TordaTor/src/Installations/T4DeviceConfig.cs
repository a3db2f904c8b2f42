/*
 * Captures a device's identity, profiles and parameter values through a DNP device manager, writes
 * parameter values back to the device, and round-trips all of it through XML attributes and child
 * elements. LoadDeviceConfig opens a proxy and copies identity fields from the T4Device. It then
 * fetches one menu tree per profile and prunes it through GetParametersValue and GetFunctionValue,
 * and releases the proxy in a finally block. SaveDeviceConfig uses the same proxy window to write
 * values. The proxy fields are usable only between InitProxy and DisposeProxy.
 * ControlUnitDeviceConfig adds a second proxy and encoder limits, and stores extra attributes on
 * the same XML element.
 */
using System;
using System.Collections.Generic;
using Pridero.Common.Log;
using Pridero.Systems.Configurations.IO;
using Pridero.Systems.Protocols.DNP;
using Pridero.Systems.Protocols.DNP.Profiles;
using TordaTor.Devices.ControlUnit;

namespace TordaTor.Installations
{
    /// <summary>
    /// Base configuration snapshot of one device. Fields are filled only by LoadDeviceParameters or
    /// ReadXml, and the public properties are read-only views of them.
    /// </summary>
    public abstract class T4DeviceConfig : IXMLSerializableObject
    {
        private byte address;
        /// <summary>
        /// Taken from the proxy rather than from the device, and stored in XML as comma-separated
        /// decimal bytes.
        /// </summary>
        private byte[] multicastAddress;
        private byte endpoint;
        private uint macAddress;
        private string description;
        private string userPassword;
        private string installerPassword;
        /// <summary>
        /// May contain ProfileTypeEnum.None entries. These are skipped both by the compatibility
        /// check and when menus are fetched.
        /// </summary>
        private ProfileTypeEnum[] profiles;
        private string product;
        private string hwVersion;
        /// <summary>
        /// Forest of menu functions. Group entries hold only the children that produced values, and
        /// leaves carry the raw values read from the device.
        /// </summary>
        private DMPMenuFunction[] parameters;

        /// <summary>
        /// Pads address and endpoint to three digits and joins them with a hyphen, so address 5 and
        /// endpoint 12 give "005-012". Since a byte never exceeds three digits, every key has the
        /// same width, and string order matches numeric order.
        /// </summary>
        internal string DeviceKey
        {
            get { return address.ToString().PadLeft(3, '0') + "-" + endpoint.ToString().PadLeft(3, '0'); }
        }

        public byte Address
        {
            get { return address; }
        }

        public byte[] MulticastAddress
        {
            get { return multicastAddress; }
        }

        public byte Endpoint
        {
            get { return endpoint; }
        }

        public uint MACAddress
        {
            get { return macAddress; }
        }

        public string Description
        {
            get { return description; }
        }

        public string UserPassword
        {
            get { return userPassword; }
        }

        public string InstallerPassword
        {
            get { return installerPassword; }
        }

        public ProfileTypeEnum[] Profiles
        {
            get { return profiles; }
        }

        public string Product
        {
            get { return product; }
        }

        public string HWVersion
        {
            get { return hwVersion; }
        }

        public DMPMenuFunction[] Parameters
        {
            get { return parameters; }
        }

        /// <summary>
        /// Non-null only between InitProxy and DisposeProxy. Every method that touches it must run
        /// inside LoadDeviceConfig or SaveDeviceConfig.
        /// </summary>
        protected StandardProfileProxy proxy;

        /// <summary>
        /// True when the device supports at least one non-None profile stored in this config. An
        /// empty array, or one holding only None, gives false. The || short-circuits, so
        /// SupportProfile is not called again after the first match.
        /// </summary>
        public virtual bool IsConfigCompatibleWithDevice(DNPDeviceManager deviceManager, T4Device device)
        {
            bool res = false;

            foreach (ProfileTypeEnum p in profiles)
            {
                if (p == ProfileTypeEnum.None)
                    continue;

                res = res || device.SupportProfile(p);
            }
            return res;
        }

        /// <summary>
        /// On failure the error is logged and rethrown. Because callers call this before their try
        /// block, a failed init leaves nothing for DisposeProxy to release.
        /// </summary>
        protected virtual void InitProxy(DNPDeviceManager deviceManager)
        {
            try
            {
                proxy = new StandardProfileProxy(deviceManager);
            }
            catch (Exception exc)
            {
                OldLogger.Error(this.GetType().FullName, "InitiProxy", "Errore nell'inizializzazione dei proxy", exc);
                throw exc;
            }
        }


        /// <summary>
        /// Only drops the reference, so later proxy use in this instance would find null until
        /// InitProxy runs again.
        /// </summary>
        protected virtual void DisposeProxy(DNPDeviceManager deviceManager)
        {
            proxy = null;
        }

        /// <summary>
        /// Returns the function with Info and Values filled, or null when installer get and set are
        /// not both allowed or the type is a special menu. Unknown types throw after logging. The
        /// action variable records which stage ("info" or "valore") was running, for the log
        /// message.
        /// </summary>
        protected virtual DMPMenuFunction GetFunctionValue(DMPMenuFunction function)
        {
            string action = "";

            // Recupera solo le funzioni che il manutentore può leggere e conservare
            if (function.InstallerGet && function.InstallerSet)
            {
                try
                {
                    action = "info";
                    // Info must come first, because its FunctionType, IsArray, ArraySize and
                    // ArrayIndexSize decide how the value is read.
                    function.Info = proxy.GetFunctionInfo(function);
                    action = "valore";
                    switch (function.Info.FunctionType)
                    {
                        case FunctionTypeEnum.FlashStringFlash:
                        case FunctionTypeEnum.FlashDataFlash:
                        case FunctionTypeEnum.EEStringEE:
                        case FunctionTypeEnum.FlashFixedStringFlash:
                        case FunctionTypeEnum.FlashEditableStringEE:
                        case FunctionTypeEnum.FlashValueEditPropertyFlash:
                        case FunctionTypeEnum.FieldDescriptionUT:
                        case FunctionTypeEnum.FlashStringFlashMultipleLanguage:
                            // Arrays are read element by element, with the index encoded in
                            // ArrayIndexSize bytes. The leading indexSize bytes of each reply are
                            // dropped, so with indexSize 1 a 5-byte reply stores 4 bytes.
                            // Non-arrays store a single value in a one-element array.
                            if (function.Info.IsArray)
                            {
                                function.Values = new byte[function.Info.ArraySize][];
                                byte indexSize = function.Info.ArrayIndexSize;
                                for (int i = 0; i < function.Info.ArraySize; i++)
                                {
                                    byte[] value = proxy.GetFunctionValue(function, DMPValuesConvert.ToByteArray(indexSize, i), true);
                                    function.Values[i] = new byte[value.Length - indexSize];
                                    Array.Copy(value, indexSize, function.Values[i], 0, function.Values[i].Length);
                                }
                            }
                            else
                                function.Values = new byte[][] { proxy.GetFunctionValue(function, null, false) };
                            break;
                        // Kept in the result with no values, so it still appears in the tree and
                        // is serialized without a Values attribute.
                        case FunctionTypeEnum.ArrayFlash:
                            function.Values = null;
                            break;
                        case FunctionTypeEnum.SpecialDirectLinkDataFlash:
                        case FunctionTypeEnum.SpecialDirectLinkDataEE:
                        case FunctionTypeEnum.SpecialMenuDataFlash:
                        case FunctionTypeEnum.SpecialMenuDataEE:
                        case FunctionTypeEnum.SpecialMenuDataArray:
                            // Setting the local to null makes the method return null, so
                            // GetParametersValue omits these entries.
                            function = null;
                            break;
                        // Caught just below, logged and rethrown. GetParametersValue then turns it
                        // into a warning instead of aborting the whole load.
                        default:
                            throw new NotImplementedException(string.Format("Recupero del valore per il tipo funzione non implementato [funzione={0}, tipo={1}]",
                                 function.Description, function.Info.FunctionType.ToString()));
                    }
                }
                catch (Exception exc)
                {
                    OldLogger.Error(this.GetType().FullName, "GetFunctionValue", string.Format("Errore nel recupero " + action + " della funzione [{0}]", function.Description), exc);
                    throw exc;
                }
                return function;
            }
            else
                return null;
        }

        /// <summary>
        /// Walks the tree recursively and returns only the entries that yielded values. Example: a
        /// group with three leaves, where one returns null and one throws, comes back with one
        /// child, and the thrower's description is added to warnings. Group nodes from the input
        /// are reused and their Childrens are replaced in place.
        /// </summary>
        protected List<DMPMenuFunction> GetParametersValue(List<DMPMenuFunction> parameters, List<string> warnings)
        {
            string desc = "";
            try
            {
                List<DMPMenuFunction> functions = new List<DMPMenuFunction>();
                foreach (DMPMenuFunction function in parameters)
                {
                    // Remembered so the outer log can name the entry being processed if something
                    // outside the leaf catch fails.
                    desc = function.Description;

                    if (function.IsGroup)
                    {
                        if (function.Childrens.Count > 0)
                        {
                            // The recursion returns null when nothing survives. In that case the
                            // group is dropped, and its children are cleared only when it is kept.
                            List<DMPMenuFunction> childrens = GetParametersValue(function.Childrens, warnings);
                            if (childrens != null && childrens.Count > 0)
                            {
                                function.Childrens.Clear();
                                function.Childrens.AddRange(childrens);
                                functions.Add(function);
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            DMPMenuFunction value = GetFunctionValue(function);
                            if (value != null)
                                functions.Add(value);
                        }
                        catch
                        {
                            // Any single-leaf failure, including NotImplementedException, is
                            // recorded by description, and the loop continues with the next entry.
                            warnings.Add(function.Description);
                        }
                    }
                }
                // Returns null rather than an empty list, so every caller must check for null.
                return functions.Count > 0 ? functions : null;
            }
            catch (Exception exc)
            {
                OldLogger.Error(this.GetType().FullName, "GetParametersValue", string.Format("Errore nel caricamento dei valori dei parametri del dispositivo [{0}]", desc), exc);
                throw exc;
            }
        }

        /// <summary>
        /// Fetches one menu root per non-None profile from device.Profiles, not from this config's
        /// profiles. Those roots are then pruned by GetParametersValue. The result is always an
        /// array, empty when nothing was fetched or nothing survived pruning.
        /// </summary>
        protected DMPMenuFunction[] GetDeviceProfilesParameters(T4Device device, List<string> warnings)
        {
            try
            {
                List<DMPMenuFunction> list = new List<DMPMenuFunction>();
                foreach (ProfileTypeEnum profileType in device.Profiles)
                {
                    if (profileType == ProfileTypeEnum.None)
                        continue;

                    DMPMenuFunction function = proxy.GetProfileMenu(device, profileType, true);
                    if (function != null)
                        list.Add(function);
                }
                if (list.Count > 0)
                    list = GetParametersValue(list, warnings);
                // Maps a null from GetParametersValue to an empty array, so Parameters is never
                // null after a load.
                return list != null ? list.ToArray() : new DMPMenuFunction[0];
            }
            catch (Exception exc)
            {
                OldLogger.Error(this.GetType().FullName, "GetDeviceProfilesParameters",
                    string.Format("Errore nel caricamento delle configurazioni delle funzioni per il dispositivo [{0},{1}]", device.Address.Address.ToString(), device.Address.Endpoint.ToString()), exc);
                throw exc;
            }
        }

        /// <summary>
        /// Reads multicastAddress and the parameters through the proxy, so it must run inside
        /// LoadDeviceConfig. Overrides call the base first, so identity fields and parameters are
        /// set before subclass data.
        /// </summary>
        protected virtual void LoadDeviceParameters(T4Device device, List<string> warnings)
        {
            address = device.Address.Address;
            endpoint = device.Address.Endpoint;
            macAddress = device.MACAddress;
            description = device.Description;
            userPassword = device.UserPassword;
            installerPassword = device.InstallerPassword;
            multicastAddress = proxy.MulticastAddress;
            profiles = device.Profiles;
            product = device.Product;
            hwVersion = device.HWVersion;
            parameters = GetDeviceProfilesParameters(device, warnings);
        }

        /// <summary>
        /// The finally block releases the proxy even when loading throws, and the exception still
        /// propagates to the caller.
        /// </summary>
        internal void LoadDeviceConfig(DNPDeviceManager deviceManager, T4Device device, List<string> warnings)
        {
            InitProxy(deviceManager);
            try
            {
                LoadDeviceParameters(device, warnings);
            }
            finally
            {
                DisposeProxy(deviceManager);
            }

        }

        /// <summary>
        /// Writes all stored Values of the function in one proxy call. The function must already
        /// carry values, for example from a load or from ReadXml.
        /// </summary>
        protected virtual void SetFunctionValue(DMPMenuFunction function)
        {
            proxy.SetFunctionValues(function, function.Values);
        }

        /// <summary>
        /// Writes only the top-level entries of the list, because children are not traversed here.
        /// A failing entry is logged and added to warnings, and the remaining entries are still
        /// written.
        /// </summary>
        protected virtual void SetDeviceParameters(List<DMPMenuFunction> parameters, List<string> warnings)
        {
            for (int i = 0; i < parameters.Count; i++)
            {
                try
                {
                    SetFunctionValue(parameters[i]);
                }
                catch (Exception exc)
                {
                    OldLogger.Error(this.GetType().FullName, "SetDeviceParameters",
                        string.Format("Errore nel salvataggio del valore della funzione [{0}]", parameters[i].Description), exc);
                    warnings.Add(parameters[i].Description);
                }
            }
        }

        /// <summary>
        /// Same proxy window as LoadDeviceConfig, released even if writing throws.
        /// </summary>
        internal void SaveDeviceConfig(DNPDeviceManager deviceManager, List<DMPMenuFunction> parameters, List<string> warnings)
        {
            InitProxy(deviceManager);
            try
            {
                SetDeviceParameters(parameters, warnings);
            }
            finally
            {
                DisposeProxy(deviceManager);
            }
        }

        #region IXMLSerializableObject Members

        /// <summary>
        /// Include i membri dell'oggetto nell'elemento XML originale
        /// </summary>
        /// <param name="serializer">Informazioni di contesto</param>
        /// <param name="node">Elemento XML in cui includere le informazioni</param>
        public virtual void WriteXml(BaseXMLSerializer serializer, System.Xml.XmlElement node)
        {
            // Informazioni identificazione
            node.SetAttribute("Address", address.ToString());
            node.SetAttribute("Endpoint", endpoint.ToString());
            node.SetAttribute("MACAddress", macAddress.ToString());
            node.SetAttribute("Description", description);
            // Null passwords are written as empty strings. GetAttribute returns an empty string
            // for missing or empty attributes, so ReadXml yields empty strings, never null.
            node.SetAttribute("UserPassword", userPassword == null ? "" : userPassword);
            node.SetAttribute("InstallerPassword", installerPassword == null ? "" : installerPassword);

            // Multicast address
            string[] items = new string[multicastAddress.Length];
            // The bytes {1, 2} become "1,2". An empty array gives an empty attribute, which
            // ReadXml maps back to an empty array.
            for (int i = 0; i < multicastAddress.Length; i++)
                items[i] = multicastAddress[i].ToString();
            node.SetAttribute("MulticastAddress", string.Join(",", items));

            // Profili
            items = new string[this.Profiles.Length];
            // Profiles are stored by enum name. ReadXml parses them without regard to case.
            for (int i = 0; i < items.Length; i++)
                items[i] = this.Profiles[i].ToString();
            node.SetAttribute("Profiles", string.Join(",", items));
            node.SetAttribute("Product", product);
            node.SetAttribute("HWVersion", hwVersion);


            // Parametri Dinamici
            System.Xml.XmlElement functionsNode = serializer.AppendChildElement(node, "Parameters", null);
            // The Parameters element is always created, and each top-level function is written
            // recursively beneath it.
            foreach (DMPMenuFunction function in parameters)
                WriteXmlParameter(serializer, functionsNode, function);
        }

        /// <summary>
        /// Writes one Parameter element. The Values and Info attributes are omitted when null, so
        /// ReadXml leaves them unset. Children go under a nested Childrens element.
        /// </summary>
        private void WriteXmlParameter(BaseXMLSerializer serializer, System.Xml.XmlElement parentNode, DMPMenuFunction parameter)
        {
            System.Xml.XmlElement functionNode = serializer.AppendChildElement(parentNode, "Parameter", null);
            functionNode.SetAttribute("Profile", parameter.Profile.ToString());
            functionNode.SetAttribute("Id", parameter.Id.ToString());
            functionNode.SetAttribute("Description", parameter.Description);
            functionNode.SetAttribute("Flags", parameter.Flags.ToString());

            // Values
            if (parameter.Values != null)
            {
                // Each value is Base64 encoded and joined with commas. Commas are not in the
                // Base64 alphabet, so the split in ReadXmlParameter is unambiguous: {0x01} and
                // {0x02, 0x03} give "AQ==,AgM=". A single empty value produces an empty attribute,
                // which is read back as no values.
                string[] items = new string[parameter.Values.Length];
                for (int i = 0; i < items.Length; i++)
                    items[i] = Convert.ToBase64String(parameter.Values[i]);
                functionNode.SetAttribute("Values", string.Join(",", items));
            }

            if (parameter.Info != null)
            {
                // Info is stored as its raw Data bytes, and ReadXmlParameter rebuilds the info
                // object from them.
                functionNode.SetAttribute("Info", Convert.ToBase64String(parameter.Info.Data));
                // Stored beside Info so the flag can be restored after the info object is rebuilt
                // from bytes.
                functionNode.SetAttribute("IsBigEndian", parameter.Info.IsBigEndian.ToString());
            }

            // Childrens
            if (parameter.Childrens != null && parameter.Childrens.Count > 0)
            {
                // Written only when children exist. ReadXmlParameter marks IsGroup only when this
                // element is present, so a childless group reads back as a non-group.
                System.Xml.XmlElement childrensNode = serializer.AppendChildElement(functionNode, "Childrens", null);
                for (int i = 0; i < parameter.Childrens.Count; i++)
                    this.WriteXmlParameter(serializer, childrensNode, parameter.Childrens[i]);
            }
        }

        /// <summary>
        /// Carica i dati del presente oggetto dall'elemento xml in input
        /// </summary>
        /// <param name="serializer">Informazioni di contesto</param>
        /// <param name="node">Elemento dal quale recuperare le informazioni relative all'istanza</param>
        public virtual void ReadXml(BaseXMLSerializer serializer, System.Xml.XmlElement node)
        {
            // Informazioni identificazione
            address = Byte.Parse(node.GetAttribute("Address"));
            // Address and Endpoint must parse as bytes and MACAddress as a UInt32. A missing
            // attribute reads as an empty string, which makes Parse throw.
            endpoint = Byte.Parse(node.GetAttribute("Endpoint"));
            macAddress = UInt32.Parse(node.GetAttribute("MACAddress"));
            description = node.GetAttribute("Description");
            userPassword = node.GetAttribute("UserPassword");
            installerPassword = node.GetAttribute("InstallerPassword");

            // Multicast address
            if (string.IsNullOrEmpty(node.GetAttribute("MulticastAddress")))
                multicastAddress = new byte[] { };
            else
            {
                // "1,2" becomes {1, 2}. Each item must be a decimal from 0 to 255, or byte.Parse
                // throws.
                string[] items = node.GetAttribute("MulticastAddress").Split(',');
                multicastAddress = new byte[items.Length];
                for (int i = 0; i < items.Length; i++)
                    multicastAddress[i] = byte.Parse(items[i]);
            }

            // Profili
            string[] profiles = node.GetAttribute("Profiles").Split(',');
            // Each comma-separated item must name a ProfileTypeEnum value, or Enum.Parse throws.
            // The local array shadows the field, which is why the field is written through this.
            this.profiles = new ProfileTypeEnum[profiles.Length];
            for (int i = 0; i < profiles.Length; i++)
                this.profiles[i] = (ProfileTypeEnum)Enum.Parse(typeof(ProfileTypeEnum), profiles[i], true);
            product = node.GetAttribute("Product");
            hwVersion = node.GetAttribute("HWVersion");

            // Parametri dinamici
            System.Xml.XmlNode functionsNode = node.SelectSingleNode("Parameters");
            // When no Parameters element exists, the field keeps its current value, which is null
            // on a fresh instance. Every child node is cast to XmlElement.
            if (functionsNode != null)
            {
                this.parameters = new DMPMenuFunction[functionsNode.ChildNodes.Count];
                for (int i = 0; i < functionsNode.ChildNodes.Count; i++)
                    this.parameters[i] = ReadXmlParameter((System.Xml.XmlElement)functionsNode.ChildNodes[i]);
            }
        }

        /// <summary>
        /// Rebuilds one function and its subtree, mirroring WriteXmlParameter.
        /// </summary>
        private DMPMenuFunction ReadXmlParameter(System.Xml.XmlElement node)
        {
            DMPMenuFunction function = new DMPMenuFunction();
            // Profile, Id and Flags are required. Id and Flags must fit in a byte.
            function.Profile = (ProfileTypeEnum)Enum.Parse(typeof(ProfileTypeEnum), node.GetAttribute("Profile"), true);
            function.Id = byte.Parse(node.GetAttribute("Id"));
            function.Description = node.GetAttribute("Description");
            function.Flags = byte.Parse(node.GetAttribute("Flags"));

            // Parameter Values
            string values = node.GetAttribute("Values");
            // Values stay at their default when the attribute is missing or empty.
            if (!string.IsNullOrEmpty(values))
            {
                string[] items = values.Split(',');
                function.Values = new byte[items.Length][];
                for (int i = 0; i < items.Length; i++)
                    function.Values[i] = Convert.FromBase64String(items[i]);
            }

            // Info
            string infoData = node.GetAttribute("Info");
            if (!string.IsNullOrEmpty(infoData))
            {
                // IsBigEndian is optional. When it is absent, the flag keeps whatever the info
                // object set from its bytes.
                function.Info = new DMPFunctionInfo(Convert.FromBase64String(infoData));
                string isBigEndian = node.GetAttribute("IsBigEndian");
                if (!string.IsNullOrEmpty(isBigEndian))
                    function.Info.IsBigEndian = bool.Parse(isBigEndian);
            }

            // Childrens
            System.Xml.XmlNode childrensNode = node.SelectSingleNode("Childrens");
            if (childrensNode != null)
            {
                // Group status is inferred only from the presence of the Childrens element, and
                // each child node is cast to XmlElement by the foreach.
                function.IsGroup = true;
                foreach (System.Xml.XmlElement childrenNode in childrensNode.ChildNodes)
                    function.Childrens.Add(this.ReadXmlParameter(childrenNode));
            }

            return function;
        }

        #endregion
    }

    /// <summary>
    /// Control unit variant that also stores the unit type and encoder scale, plus maximum aperture
    /// and closure depth arrays.
    /// </summary>
    public class ControlUnitDeviceConfig : T4DeviceConfig
    {
        private ControlUnitTypeEnum deviceType;
        private long encodeScale;
        private long[] maximumApertureDepth;
        private long[] maximumClosureDepth;

        public ControlUnitTypeEnum DeviceType
        {
            get { return deviceType; }
        }

        public long EncoderScale
        {
            get { return encodeScale; }
        }

        public long[] MaximumApertureDepth
        {
            get { return maximumApertureDepth; }
        }

        public long[] MaximumClosureDepth
        {
            get { return maximumClosureDepth; }
        }

        /// <summary>
        /// Lives in the same window as the base proxy, created in InitProxy and cleared in
        /// DisposeProxy.
        /// </summary>
        private ControlUnitDeviceProxy cuProxy;

        /// <summary>
        /// The base proxy is created first. If this constructor throws, the exception reaches the
        /// caller before the caller's try block is entered.
        /// </summary>
        protected override void InitProxy(DNPDeviceManager deviceManager)
        {
            base.InitProxy(deviceManager);
            cuProxy = new ControlUnitDeviceProxy(deviceManager);
        }

        /// <summary>
        /// Releases in reverse order of creation.
        /// </summary>
        protected override void DisposeProxy(DNPDeviceManager deviceManager)
        {
            cuProxy = null;
            base.DisposeProxy(deviceManager);
        }

        /// <summary>
        /// The base call copies identity fields and parameters first. Then the unit type comes from
        /// cuProxy, and the encoder values come from a new ControlUnitEncoderHelper.
        /// </summary>
        protected override void LoadDeviceParameters(T4Device device, List<string> warnings)
        {
            base.LoadDeviceParameters(device, warnings);
            deviceType = cuProxy.Type;
            ControlUnitEncoderHelper encoder = new ControlUnitEncoderHelper();
            encodeScale = encoder.EncoderScale;
            maximumApertureDepth = encoder.MaximumApertureDepth;
            maximumClosureDepth = encoder.MaximumClosureDepth;
        }

        #region IXMLSerializableObject Members

        /// <summary>
        /// Include i membri dell'oggetto nell-elemento XML originale
        /// </summary>
        /// <param name="serializer">Informazioni di contesto</param>
        /// <param name="node">Elemento XML in cui includere le informazioni</param>
        public override void WriteXml(BaseXMLSerializer serializer, System.Xml.XmlElement node)
        {
            // Informazioni machine GDD
            base.WriteXml(serializer, node);

            // Informazioni quota cancello
            node.SetAttribute("DeviceType", deviceType.ToString());
            node.SetAttribute("EncoderScale", encodeScale.ToString());
            // Null depth arrays are written as an empty attribute, and ReadXml then leaves the
            // field unchanged.
            string[] items = new string[maximumApertureDepth == null ? 0 : maximumApertureDepth.Length];
            for (int i = 0; i < items.Length; i++)
                items[i] = maximumApertureDepth[i].ToString();
            node.SetAttribute("MaximumApertureDepth", string.Join(",", items));
            // Same encoding as the aperture depths, for example {10, 20} becomes "10,20".
            items = new string[MaximumClosureDepth == null ? 0 : MaximumClosureDepth.Length];
            for (int i = 0; i < items.Length; i++)
                items[i] = MaximumClosureDepth[i].ToString();
            node.SetAttribute("MaximumClosureDepth", string.Join(",", items));
        }

        /// <summary>
        /// Carica i dati del presente oggetto dall'elemento xml in input
        /// </summary>
        /// <param name="serializer">Informazioni di contesto</param>
        /// <param name="node">Elemento dal quale recuperare le informazioni relative all'istanza</param>
        public override void ReadXml(BaseXMLSerializer serializer, System.Xml.XmlElement node)
        {
            // Informazioni machine GDD
            base.ReadXml(serializer, node);

            // Informazioni quota cancello
            this.deviceType = (ControlUnitTypeEnum)Enum.Parse(typeof(ControlUnitTypeEnum), node.GetAttribute("DeviceType"), true);
            // DeviceType and EncoderScale are required, and a missing or unparsable value throws.
            this.encodeScale = long.Parse(node.GetAttribute("EncoderScale"));
            string[] values;
            string attribute = node.GetAttribute("MaximumApertureDepth");
            // An empty attribute leaves the array as it was, which is null on a fresh instance.
            // Otherwise every item must parse as a long.
            if (!string.IsNullOrEmpty(attribute))
            {
                values = attribute.Split(',');
                maximumApertureDepth = new long[values.Length];
                for (int i = 0; i < values.Length; i++)
                    maximumApertureDepth[i] = long.Parse(values[i]);
            }
            attribute = node.GetAttribute("MaximumClosureDepth");
            // Same rule as the aperture depths: an empty attribute leaves the field untouched.
            if (!string.IsNullOrEmpty(attribute))
            {
                values = attribute.Split(',');
                maximumClosureDepth = new long[values.Length];
                for (int i = 0; i < values.Length; i++)
                    maximumClosureDepth[i] = long.Parse(values[i]);
            }
        }

        #endregion
    }
}
