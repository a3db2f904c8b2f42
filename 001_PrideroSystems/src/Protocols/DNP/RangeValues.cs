namespace Pridero.Systems.Protocols.DNP
{
	/// <summary>
	/// Stores range values
	/// </summary>
	public struct RangeValues
	{
		#region Public members

		/// <summary>
		/// Range limits and step for a value, with a scale factor kept alongside.
		/// </summary>
		public long Min, Max, Step, Scale;

		#endregion
	}
}
