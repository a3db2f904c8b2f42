namespace Pridero.Systems.ControlUnits
{
	/// <summary>
	/// Description of BMControUnit.
	/// </summary>
	public class BMControUnit : BMControlUnit
	{
		public BMControUnit()
		{
		}
	}
}
