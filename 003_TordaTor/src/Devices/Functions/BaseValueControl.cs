using System.Windows.Forms;

namespace TordaTor.Devices.Functions
{
	/// <summary>
	/// Интерфейс для контрола, который выводится в форму для обменных переменных
	/// на вкладке "Контрол" устройства
	/// </summary>
	public interface BaseValueControl
	{
		/// <summary>
		/// The control to place on the form for this exchange variable.
		/// </summary>
		Control Control { get; }
	}
}
