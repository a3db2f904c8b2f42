/*
 * Declares a device configuration type that adds nothing to T4DeviceConfig.
 */
namespace TordaTor.Installations
{
    public class DisplayDeviceConfig: T4DeviceConfig
    {
        public DisplayDeviceConfig()
        {
        }
    }
}
