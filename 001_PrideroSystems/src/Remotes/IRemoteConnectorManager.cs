/*
 * Declares one call that sends a command byte array and returns a byte array.
 */
namespace Pridero.Systems.Remotes
{
    public interface IRemoteConnectorManager
    {
        byte[] SendCommand(byte[] command);
    }
}
