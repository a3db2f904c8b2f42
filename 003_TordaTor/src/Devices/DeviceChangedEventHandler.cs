
namespace TordaTor.Devices
{
	/// <summary>
	/// Event handler for a device change
	/// </summary>
	public delegate void DeviceChangedEventHandler(DeviceChangedEventArgs evt);
}
