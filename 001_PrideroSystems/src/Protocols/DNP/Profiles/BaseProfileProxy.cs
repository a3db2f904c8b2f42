using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;

namespace Pridero.Systems.Protocols.DNP.Profiles
{
    /// <summary>
    /// Base of the profile proxies: the DMP request/reply exchange with the device currently
    /// opened on the device manager's DMP client, and the function-level calls built on it.
    /// Requests carry DMPFlagsEnum.getRequest to read, setRequest to write, and Req|Ack|Fin
    /// (neither Get nor Set) to ask a function description; a reply with a non-zero error code
    /// turns into a DMPException.
    /// </summary>
    public abstract class BaseProfileProxy
    {
        private static int defaultRetry = 3;

        protected DNPDeviceManager deviceManager;
        protected ProfileTypeEnum profileId;

        protected BaseProfileProxy(DNPDeviceManager deviceManager)
        {
            this.deviceManager = deviceManager;
        }

        public ProfileTypeEnum ProfileId
        {
            get { return profileId; }
        }

        /// <summary>
        /// Number of times a request is sent before a read timeout is passed to the caller.
        /// </summary>
        public static int DefaultRetry
        {
            get { return defaultRetry; }
            set { defaultRetry = value; }
        }

        /// <summary>
        /// Sends the request and returns its reply, error replies included: the first packet
        /// of the same profile and command from the addressed device; with checkData a good reply
        /// must also start with the request data (array index or key). Other packets are
        /// dropped. When no reply arrives in DMPClient.ReadTimeout the request is sent again, up
        /// to DefaultRetry times in all, then the DNPException(ReadTimeout) is thrown.
        /// </summary>
        public DMPPacket SendDMPCommand(DMPPacket request, bool checkData)
        {
            DMPClient client = deviceManager.DMPClient;
            int retry = defaultRetry;
            while (true)
            {
                client.Write(request);
                try
                {
                    while (true)
                    {
                        DMPPacket reply = client.Read();
                        if (reply.Parent.SrcAddress.IsForMe(request.Parent.DestAddress) &&
                            reply.Profile == request.Profile && reply.Command == request.Command &&
                            (reply.ErrorCode != DMPErrorCodesEnum.NoError || DMPPacket.CheckErrorCode(reply, request, checkData)))
                        {
                            return reply;
                        }
                    }
                }
                catch (DNPException ex)
                {
                    retry--;
                    if (ex.ErrorCode != DNPException.ErrorEnum.ReadTimeout || retry <= 0)
                    {
                        throw;
                    }
                }
            }
        }

        public byte[] GetProperty(byte functionId, bool checkData)
        {
            return GetProperty(profileId, functionId, null, DMPFlagsEnum.getRequest, checkData);
        }

        public byte[] GetProperty(byte functionId, byte[] data, bool checkData)
        {
            return GetProperty(profileId, functionId, data, DMPFlagsEnum.getRequest, checkData);
        }

        /// <summary>
        /// Request with explicit profile and flags; no flags is a read and no data is an empty
        /// payload. Returns the reply data.
        /// </summary>
        public byte[] GetProperty(ProfileTypeEnum profile, byte functionId, byte[] data, DMPFlagsEnum flags, bool checkData)
        {
            if (flags == DMPFlagsEnum.None)
            {
                flags = DMPFlagsEnum.getRequest;
            }
            DMPPacket request = new DMPPacket(profile, functionId, flags, 0, data == null ? new byte[0] : data);
            DMPPacket reply = SendDMPCommand(request, checkData);
            DMPPacket.CheckErrorCode(reply, request, checkData);
            return reply.Data;
        }

        public void SetProperty(byte functionId, byte[] data)
        {
            SetProperty(profileId, functionId, data);
        }

        private void SetProperty(ProfileTypeEnum profile, byte functionId, byte[] data)
        {
            DMPPacket request = new DMPPacket(profile, functionId, DMPFlagsEnum.setRequest, 0, data);
            DMPPacket.CheckErrorCode(SendDMPCommand(request, false), request, false);
        }

        /// <summary>
        /// Description of the function: built locally for the Standard and Radio profiles, asked
        /// of the device for the others.
        /// </summary>
        public DMPFunctionInfo GetFunctionInfo(DMPMenuFunction function)
        {
            switch (function.Profile)
            {
                case ProfileTypeEnum.Standard:
                    return StandardProfileProxy.CreateFunctionInfo(function, this);
                case ProfileTypeEnum.Radio:
                    return RadioDeviceProxy.CreateFunctionInfo(function);
                default:
                    byte[] data = GetProperty(function.Profile, function.Id, new byte[0], DMPFlagsEnum.Req | DMPFlagsEnum.Ack | DMPFlagsEnum.Fin, false);
                    return new DMPFunctionInfo(data);
            }
        }

        /// <summary>
        /// Reads the function; index is the array index (null for other functions). The reply
        /// data is returned as it is: for arrays it starts with the index.
        /// </summary>
        public byte[] GetFunctionValue(DMPMenuFunction function, byte[] index, bool checkData)
        {
            return GetProperty(function.Profile, function.Id, index, DMPFlagsEnum.getRequest, checkData);
        }

        public void SetFunctionValue(DMPMenuFunction function, byte[] value)
        {
            SetProperty(function.Profile, function.Id, value);
        }

        /// <summary>
        /// Writes the values read by GetFunctionValue: for arrays one write per element, each
        /// led by its index (Info.ArrayIndexSize bytes, big-endian); otherwise the blocks joined
        /// in one write.
        /// </summary>
        public void SetFunctionValues(DMPMenuFunction function, byte[][] values)
        {
            if (function.Info.IsArray)
            {
                byte indexSize = function.Info.ArrayIndexSize;
                for (int i = 0; i < values.Length; i++)
                {
                    byte[] data = new byte[indexSize + values[i].Length];
                    Array.Copy(DMPValuesConvert.ToByteArray(indexSize, i), data, indexSize);
                    Array.Copy(values[i], 0, data, indexSize, values[i].Length);
                    SetFunctionValue(function, data);
                }
            }
            else
            {
                List<byte> data = new List<byte>();
                foreach (byte[] block in values)
                {
                    data.AddRange(block);
                }
                SetFunctionValue(function, data.ToArray());
            }
        }

        /// <summary>
        /// Menu of one profile of the device, or null when the profile has none. Standard and
        /// Radio menus have their own builders; the menu of any other profile lists the functions
        /// that DMPResources names for it ("Ppp_FNZ_id"), in id order, readable by user and
        /// installer and writable by the installer, their descriptions being read from the device
        /// when a function is opened. With readPermissions each function takes instead the
        /// permission bits the device stores for it: a read of the standard function
        /// MENUFUN_STANDARD_FUNCPERMSET with {profile, id}, whose reply is that byte.
        /// </summary>
        public DMPMenuFunction GetProfileMenu(T4Device device, ProfileTypeEnum profile, bool readPermissions)
        {
            switch (profile)
            {
                case ProfileTypeEnum.Standard:
                    return StandardProfileProxy.CreateProfileMenu(device);
                case ProfileTypeEnum.Radio:
                    return RadioDeviceProxy.CreateProfileMenu(device, this);
            }

            string prefix = "P" + ((byte)profile).ToString().PadLeft(2, '0') + "_FNZ_";
            List<byte> ids = new List<byte>();
            ResourceSet resources = DMPResources.ResourceManager.GetResourceSet(CultureInfo.InvariantCulture, true, true);
            foreach (DictionaryEntry entry in resources)
            {
                string key = (string)entry.Key;
                if (key.StartsWith(prefix))
                {
                    ids.Add(byte.Parse(key.Substring(prefix.Length)));
                }
            }
            if (ids.Count == 0)
            {
                return null;
            }
            ids.Sort();

            DMPMenuFunction menu = new DMPMenuFunction();
            menu.IsGroup = true;
            menu.Profile = profile;
            menu.UserGet = true;
            menu.InstallerGet = true;
            menu.Description = DMPStringUtils.GetString(profile);
            foreach (byte id in ids)
            {
                DMPMenuFunction function = new DMPMenuFunction();
                function.Profile = profile;
                function.Id = id;
                function.UserGet = true;
                function.InstallerGet = true;
                function.InstallerSet = true;
                if (readPermissions)
                {
                    function.Flags = GetProperty(ProfileTypeEnum.Standard, DNPConstants.MENUFUN_STANDARD_FUNCPERMSET, new byte[] { (byte)profile, id }, DMPFlagsEnum.getRequest, false)[0];
                }
                function.Description = DMPStringUtils.GetString(profile, id);
                menu.AddChildren(function);
            }
            return menu;
        }

        /// <summary>
        /// Name of the device type, from the type (function 0) of the device's first profile
        /// other than Standard; "" when unknown.
        /// </summary>
        public string DeviceTypeName(T4Device device)
        {
            try
            {
                foreach (ProfileTypeEnum profile in device.Profiles)
                {
                    if (profile != ProfileTypeEnum.Standard)
                    {
                        byte[] data = GetProperty(profile, 0x00, null, DMPFlagsEnum.getRequest, false);
                        return DMPStringUtils.GetDeviceTypeNameString(profile, data[0]) ?? "";
                    }
                }
            }
            catch (Exception)
            {
            }
            return "";
        }

        /// <summary>
        /// User password of the device opened on the DMP client; null on error or when the
        /// device has none (radio receivers).
        /// </summary>
        public string GetUserPassword(T4Device device)
        {
            if (device.SupportProfile(ProfileTypeEnum.Radio))
            {
                return RadioDeviceProxy.GetUserPassword(device, this);
            }
            return StandardProfileProxy.GetUserPassword(device, this);
        }

        /// <summary>
        /// Installer password of the device opened on the DMP client (the PIN for radio
        /// receivers); null on error or when none is set.
        /// </summary>
        public string GetInstallerPassword(T4Device device)
        {
            if (device.SupportProfile(ProfileTypeEnum.Radio))
            {
                return RadioDeviceProxy.GetInstallerPassword(device, this);
            }
            return StandardProfileProxy.GetInstallerPassword(device, this);
        }
    }
}
