namespace Pridero.Systems.ControlUnits
{
	/// <summary>
	/// Description of BMControUnit.
	/// </summary>
	public class BMControUnit : ControlUnit
	{
		public BMControUnit()
		{
		}
	}
}
