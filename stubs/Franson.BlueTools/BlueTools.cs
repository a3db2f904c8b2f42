// Stand-in for the third-party Bluetooth library Franson.BlueTools, which no package registry serves.
// It holds only the types and members the program calls. There is no Bluetooth stack here and no key is
// ever valid: License refuses every key, so Manager.GetManager() always throws and the program reports
// "Bluetooth not found" on its own.
using System;
using System.IO;

namespace Franson.BlueTools
{
    public class BlueToolsException : Exception
    {
        public BlueToolsException(string message)
            : base(message)
        {
        }
    }

    public class License
    {
        private static bool valid;

        public string LicenseKey
        {
            set
            {
                // No key is accepted.
                valid = false;
            }
        }

        internal static bool IsValid
        {
            get { return valid; }
        }
    }

    public enum StackID
    {
        STACK_MICROSOFT,
        STACK_WIDCOMM
    }

    public class Manager : IDisposable
    {
        private Network[] networks = new Network[0];

        private Manager()
        {
        }

        public static Manager GetManager()
        {
            if (!License.IsValid)
            {
                throw new BlueToolsException("No valid license");
            }
            return new Manager();
        }

        public static StackID StackID
        {
            get { throw new BlueToolsException("No Bluetooth stack"); }
        }

        public Network[] Networks
        {
            get { return networks; }
        }

        public object Parent { get; set; }

        public void Dispose()
        {
            networks = new Network[0];
        }
    }

    public class Network
    {
        /// <summary>
        /// Fixed at false in this stub, whereas the library reports whether Bluetooth hardware is
        /// actually present.
        /// </summary>
        public bool IsHardwareAvailable
        {
            get { return false; }
        }

        public Version StackVersion
        {
            // Always 0.0 here, unlike the library, which reports the version of the installed
            // stack.
            get { return new Version(0, 0); }
        }

        public Device[] DiscoverDevices()
        {
            throw new BlueToolsException("No Bluetooth hardware");
        }

        public void CancelDeviceDiscovery()
        {
        }

        public RemoteDevice ConnectDevice(Address address, string name)
        {
            throw new BlueToolsException("No Bluetooth hardware");
        }
    }

    public class Address
    {
        public Address(string address)
        {
            HostAddress = address;
        }

        public string HostAddress { get; private set; }

        public int ServiceChannelNumber { get; private set; }
    }

    public class Device
    {
        public Address Address { get; protected set; }

        public string Name { get; protected set; }
    }

    public class RemoteDevice : Device
    {
        public bool Bonded
        {
            get { return false; }
        }

        public void Bond(string pin)
        {
            throw new BlueToolsException("No Bluetooth hardware");
        }

        public Service[] DiscoverServices(ServiceType type)
        {
            throw new BlueToolsException("No Bluetooth hardware");
        }

        public Service ConnectService(int channel, string name)
        {
            throw new BlueToolsException("No Bluetooth hardware");
        }
    }

    public class ServiceType
    {
        public static readonly ServiceType SerialPort = new ServiceType();
    }

    public class Service
    {
        public Address Address { get; protected set; }
    }

    public class RemoteService : Service
    {
        public Stream Stream
        {
            get { throw new BlueToolsException("No Bluetooth hardware"); }
        }
    }
}
