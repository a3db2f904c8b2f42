/*
 * Start or stop status of a device task, and the delegate that receives it.
 */
namespace TordaTor.Devices
{
	public enum DeviceTaskStatus
	{
		Start,
		Stop
	}

	public delegate void DeviceTaskStatusChangedEventHandler(DeviceTaskStatus status);
}
