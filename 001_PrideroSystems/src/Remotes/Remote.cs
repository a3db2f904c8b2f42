using System.ComponentModel;
using System.Data;

namespace Pridero.Systems.Remotes
{
	/// <summary>
	/// A remote control of one coding type: its code, and the buttons of the last decoded frame.
	/// Two remotes are the same when coding type and code match.
	/// </summary>
	public abstract class Remote : Device, INotifyPropertyChanged
	{
		protected uint code;
		protected bool[] buttons;
		protected int channelsNumber;
		protected uint codeStart;
		private byte buttonMask;

		public event PropertyChangedEventHandler PropertyChanged;

		protected Remote()
		{
			buttons = new bool[4];
		}

		protected void NotifyPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		public virtual uint Code
		{
			get
			{
				return code;
			}
			set
			{
				if (value != code)
				{
					code = value;
					NotifyPropertyChanged("Code");
				}
			}
		}

		/// <summary>
		/// The code as shown to the user; the same as Code unless a coding maps it.
		/// </summary>
		public virtual uint VirtualCode
		{
			get
			{
				return Code;
			}
			set
			{
				Code = value;
			}
		}

		public byte ButtonMask
		{
			get
			{
				return buttonMask;
			}
			set
			{
				buttonMask = value;
			}
		}

		/// <summary>
		/// Reads the code and the pressed buttons from a frame received from the remote.
		/// </summary>
		public abstract void Decode(byte[] frame);

		public virtual bool IsCodeValid()
		{
			return code != 0;
		}

		public virtual bool IsOriginal()
		{
			return true;
		}

		/// <summary>
		/// Fills the family from a row of the remotes family table.
		/// </summary>
		public virtual void FillFromDataRow(DataRow row)
		{
			Family = (string)row["Id"];
		}

		public override bool Equals(object obj)
		{
			Remote remote = obj as Remote;
			if (remote == null)
				return false;

			return remote.CodingType == CodingType && remote.Code == Code;
		}

		public override int GetHashCode()
		{
			return Code.GetHashCode();
		}

		public override string ToString()
		{
			return VirtualCode.ToString();
		}
	}
}
