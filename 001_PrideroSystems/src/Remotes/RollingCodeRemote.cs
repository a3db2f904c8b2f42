/*
 * Adds a rolling-code value Rnd, with a text form, to Remote.
 */
namespace Pridero.Systems.Remotes
{
	/// <summary>
	/// Description of RollingCodeRemote.
	/// </summary>
	public abstract class RollingCodeRemote : Remote
	{
		private int rnd;
		public int Rnd
		{
			get
			{
				return rnd;
			}
			set
			{
				// Both Rnd and RndAsText are notified because the text comes from rnd, which shows
				// as OFF at 0xFFFF.
				if (value != rnd)
				{
					rnd = value;
					NotifyPropertyChanged("Rnd");
					NotifyPropertyChanged("RndAsText");
				}
			}
		}
		public string RndAsText
		{
			get
			{
				if (rnd != 0xFFFF)
				{
					return rnd.ToString();
				}
				return "OFF";
			}
		}

		public override string ToString()
		{
			return base.ToString() + " (" + Rnd + ")";
		}
	}
}
