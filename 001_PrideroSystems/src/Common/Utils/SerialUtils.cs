using System.IO.Ports;

namespace Pridero.Common.Utils
{
    public static class SerialUtils
    {
        /// <summary>
        /// Names of the machine's serial ports, for the port choice of the settings.
        /// </summary>
        public static string[] GetPortNames()
        {
            return SerialPort.GetPortNames();
        }
    }
}
