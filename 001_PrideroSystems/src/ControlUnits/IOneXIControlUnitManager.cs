/*
 * Contract for talking to a OneXI control unit, grouping access credentials, configuration bytes,
 * radio and coding settings, certificates, memory formatting, remote-code transmission and output
 * control. OneXIMemory.Format reaches FormatMemory by casting its memory manager to this
 * interface, so the manager in use must implement it.
 */
using System;
using Pridero.Systems.Protocols.DNP;

namespace Pridero.Systems.ControlUnits
{
    public interface IOneXIControlUnitManager
    {
        UInt32 PIN
        {
            get;
            set;
        }
        UInt16 AlteraKey
        {
            get;
            set;
        }

        UInt16 DistributorKey
        {
            get;
            set;
        }
        UInt16 InstallerKey
        {
            get;
            set;
        }
        UInt16 InstallationKey
        {
            get;
            set;
        }

        /// <summary>
        /// Returns the four keys at once through ref parameters, in the order distributor,
        /// installer, installation, Altera, which differs from the order of the properties above.
        /// </summary>
        void GetKeys(ref UInt16 distributorKey,
            ref UInt16 installerKey,
            ref UInt16 installationKey,
            ref UInt16 alteraKey);

        byte[] Configuration
        {
            get;
            set;
        }
        RadioTypeEnum Type
        {
            get;
        }

        CodingTypeEnum CodingType
        {
            get;
            set;
        }

        Int32 GetCertificate(Int32 index);
        void SetCertificate(Int32 index,Int32 cert);

        void SendCode(byte framesNumber, bool []buttons, Int32 code, Int32 rnd, byte rota, byte msg);

        bool FormatMemory(FormatTypeEnum formatType);
        void SendOutputCommand(Int32 button, Int32 command);
        /// <summary>
        /// Reports channel state and both timer values in one call; as out parameters, every
        /// implementation must assign all three.
        /// </summary>
        void GetOutputStatus(out byte channels, out Int32 timer1, out Int32 timer2);
        Int32 Timer1
        {
            get;
            set;
        }
        Int32 Timer2
        {
            get;
            set;
        }

    }
}
