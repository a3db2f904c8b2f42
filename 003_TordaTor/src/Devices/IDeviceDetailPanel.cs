using System.Windows.Forms;

using Pridero.Systems;
using TordaTor.Common;
using TordaTor.Devices;

namespace TordaTor.Devices
{
	/// <summary>
	/// Интерфейс положения устройств - все панели, которые размещаются внутри контрола 
	/// OView.Devices.DeviceDetailControl, должны реализовывать этот интерфейс
	/// </summary>
	public interface IDeviceDetailPanel
	{
		/// <summary>
		/// The panel to place inside the detail control.
		/// </summary>
		BasePanel GetPanel { get; }
		/// <summary>
		/// Fills the panel from the given device module controller.
		/// </summary>
		void LoadData(DeviceModuleController moduleController);
	}
}
