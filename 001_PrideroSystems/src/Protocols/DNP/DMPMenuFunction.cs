using System.Collections.Generic;

namespace Pridero.Systems.Protocols.DNP
{
    /// <summary>
    /// A node of a device function menu: a group or a function of one profile. The four
    /// permissions are bits of Flags, the byte the device stores for the function.
    /// </summary>
    public class DMPMenuFunction
    {
        private const byte USER_GET = 0x01;
        private const byte USER_SET = 0x02;
        private const byte INSTALLER_GET = 0x04;
        private const byte INSTALLER_SET = 0x08;

        private byte id;
        private ProfileTypeEnum profile;
        private string description;
        private byte flags;
        private bool isGroup;
        private DMPFunctionInfo info;
        private byte[][] values;
        private List<DMPMenuFunction> childrens = new List<DMPMenuFunction>();
        private DMPMenuFunction parent;

        public DMPMenuFunction()
        {
        }

        public byte Id
        {
            get { return id; }
            set { id = value; }
        }

        public ProfileTypeEnum Profile
        {
            get { return profile; }
            set { profile = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public byte Flags
        {
            get { return flags; }
            set { flags = value; }
        }

        public bool UserGet
        {
            get { return GetFlag(USER_GET); }
            set { SetFlag(USER_GET, value); }
        }

        public bool UserSet
        {
            get { return GetFlag(USER_SET); }
            set { SetFlag(USER_SET, value); }
        }

        public bool InstallerGet
        {
            get { return GetFlag(INSTALLER_GET); }
            set { SetFlag(INSTALLER_GET, value); }
        }

        public bool InstallerSet
        {
            get { return GetFlag(INSTALLER_SET); }
            set { SetFlag(INSTALLER_SET, value); }
        }

        public bool IsGroup
        {
            get { return isGroup; }
            set { isGroup = value; }
        }

        public DMPFunctionInfo Info
        {
            get { return info; }
            set { info = value; }
        }

        /// <summary>
        /// One row per array element, or one row per block for other functions.
        /// </summary>
        public byte[][] Values
        {
            get { return values; }
            set { values = value; }
        }

        public List<DMPMenuFunction> Childrens
        {
            get { return childrens; }
        }

        /// <summary>
        /// Depth of the node in the tree built with AddChildren; 0 for a root.
        /// </summary>
        public byte Indentation
        {
            get { return parent == null ? (byte)0 : (byte)(parent.Indentation + 1); }
        }

        public void AddChildren(DMPMenuFunction child)
        {
            child.parent = this;
            childrens.Add(child);
        }

        private bool GetFlag(byte mask)
        {
            return (flags & mask) != 0;
        }

        private void SetFlag(byte mask, bool value)
        {
            if (value)
                flags |= mask;
            else
                flags &= (byte)~mask;
        }
    }
}
