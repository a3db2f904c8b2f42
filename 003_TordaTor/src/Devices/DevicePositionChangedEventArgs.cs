/*
 * Event args for a position change, carrying no data beyond their type.
 */
namespace TordaTor.Devices
{
	public class DevicePositionChangedEventArgs : DeviceChangedEventArgs
	{
		override public EventTypeEnum EventType
		{
			get { return EventTypeEnum.PositionChanged; }
		}
	}
}
