using System.Net.Sockets;

namespace Pridero.Common.Net
{
    /// <summary>
    /// Network access of the connectors, through the proxy of the settings when there is one.
    /// </summary>
    public interface INetworkHelper
    {
        /// <summary>
        /// A client already connected to host:port.
        /// </summary>
        TcpClient CreateTcpClient(string host, int port);

        /// <summary>
        /// Sends a GET to the url and closes the answer.
        /// </summary>
        void MakeWebRequest(string url);
    }
}
