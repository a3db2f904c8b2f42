using System;

namespace TordaTor.Devices
{
	/// <summary>
	/// Определяет какие устройства отображать в таблице
	/// </summary>
	[Flags]
	public enum DeviceListViewMode : byte
	{
		/// <summary>
		/// Flag bits combine; 0x08 to 0x40 are unused, CurrentNode is the top bit 0x80.
		/// </summary>
		Boot=0x01,
		ControlUnit=0x02,
		All=0x04,
		CurrentNode=0x80
	}
}
