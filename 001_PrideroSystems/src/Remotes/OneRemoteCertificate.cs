/*
 * Stores a remote certificate together with a bitmask of pressed buttons and a function byte.
 * Buttons are numbered from 1, and button n maps to bit n-1.
 */
namespace Pridero.Systems.Remotes
{
	using System;

	/// <summary>
	/// Summary description for OneRemoteCertificate.
	/// </summary>
	public class OneRemoteCertificate
	{
		#region Fields 
		private int certificate = 0;
		private int buttonMask = 0;		// =1 -> bottone premuto, =0 -> bottone non premuto
		private Byte function;
		#endregion
		#region Public Fields
		public int Certificate
		{
			get
			{
				return certificate;
			}

			set
			{
				this.certificate = value;
			}
		}

		public int ButtonsMask
		{
			get
			{
				return buttonMask;
			}
			set
			{
				this.buttonMask = value;
			}
		}

		public Byte Function
		{
			get
			{
				return function;
			}
			set
			{
				this.function = value;
			}
		}

		#endregion
		#region Public Methodss

		public void SetButton(int btnNumber)
		{
			// Button 3 sets bit 2, which is 0x04.
			buttonMask|= (1 << (btnNumber-1));
		}

		public void ResetButton(int btnNumber)
		{
			buttonMask&=~(1 << (btnNumber-1));
		}

		public void SetAllButtons()
		{
			// Sets the low sixteen bits, one per button.
			buttonMask = 0xFFFF;
		}

		public void ResetAllButtons()
		{
			buttonMask = 0x0000;
		}

		public override bool Equals(object obj)
		{
			bool returnValue;
			try
			{
				// Equality looks only at Certificate; an object of another type makes the cast
				// throw, which gives false.
				returnValue = ((obj != null) && ((OneRemoteCertificate)obj).Certificate.Equals(Certificate));
			}
			catch
			{
				returnValue = false;
			}
			return returnValue;
		}
		#endregion
	}
}
