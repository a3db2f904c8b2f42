/*
 * Contract for a diagnostic detail panel that exposes its panel and controller, loads from a
 * module controller, refreshes and closes.
 */
using System.Windows.Forms;

using Pridero.Systems;
using TordaTor.Common;
using TordaTor.Devices;

namespace TordaTor.Devices.Diagnostic
{
	public interface IDiagnosticDetailPanel
	{
		BasePanel GetPanel { get; }
		BaseController GetController { get; }
		void LoadData(DiagnosticModuleController moduleController);
		void RefreshData();
		void Close();
	}
}
