using System.Net.Sockets;
using Pridero.Common.Net;

namespace Pridero.Systems.Protocols.DNP
{
    /// <summary>
    /// Connect returns the live TcpClient, so the caller holds the open socket.
    /// </summary>
    public interface ITcpIpConnection
    {
        /// <summary>
        /// Retrieves the current connection state
        /// </summary>
        bool Connected { get; }

        #region Methods

        /// <summary>
        /// Attempts to connect a new IP based connection using the current settings
        /// </summary>
        /// <returns>Returns the connected client</returns>
        TcpClient Connect(int openDelay, INetworkHelper network);

        /// <summary>
        /// Call this when the connection is no longer needed, so that Connected reflects the closed
        /// state.
        /// </summary>
        void Disconnect();
        #endregion
    }


}
