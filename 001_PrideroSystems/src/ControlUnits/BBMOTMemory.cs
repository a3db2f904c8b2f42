namespace Pridero.Systems.ControlUnits
{
	/// <summary>
	/// Summary description for BBMOTMemory.
	/// </summary>
	public class BBMOTMemory : MOTMemory
	{
		#region Constructors
		public BBMOTMemory(int banksNumber, int size):base(banksNumber, size)
		{
			// Set here and again after New, so a reset never clears the Bluebus mode.
			this.IsBluebusVersion = true;
		}
		#endregion
		#region Protected methods

		/// <summary>
		/// Set della funzione di default dei canali
		/// </summary>
		protected override void SetDefaultFunctions()
		{
			// Bluebus units default channel 1 to PP and channel 2 to partial open.
			this.Channel1FunctionBB = MoonMemory.ChannelFunctionBlueBus.PP;
			this.Channel2FunctionBB = MoonMemory.ChannelFunctionBlueBus.PartialOpen;
		}
		#endregion
		#region Public methods
		public override bool New()
		{
			bool retVal = base.New ();
			if (retVal)
			{
				this.IsBluebusVersion = true;
			}
			return retVal;
		}

		#endregion
	}
}
