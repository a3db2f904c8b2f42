/*
 * Declares byte-level bus access: open, close, write, write-and-read, read pending bytes, timeout,
 * and buffer discards.
 */
namespace Pridero.Systems.Protocols.DNP
{
    public interface IDNPBusConnectorManager
    {
        void Open();
        void Close();
        bool Write(byte[] command);
        byte[] WriteAndRead(byte[] command);
        int BytesToRead { get; }
        byte[] Read();
        int Timeout { get; set; }
        void DiscardInBuffer();
        void DiscardOutBuffer();
    }
}
