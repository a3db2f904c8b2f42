/*
 * Base for device change event args; each subclass reports its own change kind.
 */
using System;

namespace TordaTor.Devices
{
	public abstract class DeviceChangedEventArgs : EventArgs
	{
		public enum EventTypeEnum
		{
			ConfigChanged = 0,
			PositionChanged = 1
		}

		public abstract EventTypeEnum EventType
		{
			get;
		}
	}
}
