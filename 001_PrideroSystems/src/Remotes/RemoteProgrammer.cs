/*
 * Builds five-byte commands for a remote transmitter and sends each one through an
 * IRemoteConnectorManager, judging the result from the returned bytes. The first command byte
 * combines a transmitter type, taken from the remote's coding type, with a command code. The
 * second byte carries a control value, and the last three carry data such as code bytes. Each
 * write-style method treats a second reply byte below 0x1E as failure and returns false.
 * WriteRemoteCode sends its follow-up command for the rolling value only after the code write has
 * succeeded.
 */
namespace Pridero.Systems.Remotes
{
	public class RemoteProgrammer
	{
		const byte TX_TYPE_NONE  = 0x00;
		const byte TX_TYPE_FLOR  = 0x64;
		const byte TX_TYPE_BIO   = 0x4C;

		const byte TX_CMD_CODE1  = 0x00;
		const byte TX_CMD_CODE2  = 0x03;
		const byte TX_CMD_COMMAND = 0x01;
		const byte TX_CMD_NULL   = 0x02;

		const byte TX_CTRL_WRITE       = 0x00;
		const byte TX_CTRL_DISABLE     = 0x80;
		const byte TX_CTRL_EEPROM      = 0x30;
		const byte TX_CTRL_RESET       = 0xF0;
		const byte TX_CTRL_ALTERA      = 0x20;
		const byte TX_CTRL_ENABLE_RND  = 0x90;
		const byte TX_CTRL_DISABLE_RND = 0x80;

		private IRemoteConnectorManager connector;

		// Costructors
		public RemoteProgrammer(IRemoteConnectorManager connector)
		{
			this.connector = connector;
		}

		// Instance Methods
		private byte GetRemoteType(CodingTypeEnum codingType)
		{
			byte type = TX_TYPE_NONE;
			switch (codingType)
			{
				case CodingTypeEnum.FLOR:
				case CodingTypeEnum.FLOR_INFO:
				case CodingTypeEnum.FLOR_CERT:
					type = TX_TYPE_FLOR;
					break;
				case CodingTypeEnum.BIO:
					type = TX_TYPE_BIO;
					break;
				case CodingTypeEnum.HCS:
				case CodingTypeEnum.UNKNOWN:
				default:
					// HCS, UNKNOWN and any unlisted coding type fall back to TX_TYPE_NONE (0x00),
					// which leaves only the command code in the first byte.
					type = TX_TYPE_NONE;
					break;
			}
			return type;
		}

		private byte[] getTrasmitterCommand(byte remoteType, byte cmd, byte ctrl,
																				byte code1, byte code2, byte code3)
		{
			byte[] r = new byte[5];

			// Command codes use only the two low bits, which the type values 0x64 and 0x4C leave
			// clear, so OR-ing keeps both parts intact.
			r[0] = (byte)(remoteType | cmd);
			r[1] = ctrl;
			r[2] = code1;
			r[3] = code2;
			r[4] = code3;

			return r;
		}

		public bool CheckRemote(Remote r, out byte activeCode)
		{
			activeCode = 0x00;
			byte t = GetRemoteType(r.CodingType);

			byte[] c = getTrasmitterCommand(t, TX_CMD_NULL, 0x00, 0x00, 0x00, 0x00);
			byte[] q = connector.SendCommand(c);

			byte signal = q[0];
			// A reply byte 0 below 9 gives activeCode 1, and a value from 9 to 14 gives activeCode
			// 2. A value of 15 or more returns false and leaves activeCode at 0.
			if (signal < 9)
			{
				activeCode = 1;
				return true;
			}
			else if (signal < 15)
			{
				activeCode = 2;
				return true;
			}
			return false;
		}

		public bool WriteRemoteCode(Remote r, int codeNumber)
		{
			byte[] c;
			byte[] q;

			byte t = GetRemoteType(r.CodingType);

			byte hi;
			byte lo;
			byte mh;
			byte ml;

			uint code = r.Code;
			// With a nonzero coding type, the ORed code is split into four bytes from high to low.
			// 0x00123456 becomes 0x08123456, giving hi 0x08, lo 0x12, mh 0x34 and ml 0x56.
			if (r.CodingType != 0)
			{
				// write with the 868MHz enable byte
				code |= 0x08000000;
				ml = (byte)(code % 256);
				code = (uint)(code / 256);
				mh = (byte)(code % 256);
				code = (uint)(code / 256);
				lo = (byte)(code % 256);
				code = (uint)(code / 256);
				hi = (byte)(code % 256);
			}
			else
			{
				// Otherwise only the low three bytes are sent, shifted up one place: 0x123456
				// gives hi 0x12, lo 0x34, mh 0x56 and ml 0.
				ml = 0;
				mh = (byte)(code % 256);
				code = (uint)(code / 256);
				lo = (byte)(code % 256);
				code = (uint)(code / 256);
				hi = (byte)(code % 256);
			}

			// Only code numbers 1 and 2 are accepted; any other number returns false without
			// sending anything.
			if (codeNumber == 1)
				c = getTrasmitterCommand(t, TX_CMD_CODE1, hi, lo, mh, ml);
			else if (codeNumber == 2)
				c = getTrasmitterCommand(t, TX_CMD_CODE2, hi, lo, mh, ml);
			else
				return false;

			q = connector.SendCommand(c);

			// Controllo errore di scrittura
			byte err = q[1];
			if (err < 0x1E)
				return false;

			if (r is RollingCodeRemote)
			{
				int rnd = ((RollingCodeRemote)r).Rnd;
				// The rolling value is written only when Rnd is positive, and only after the code
				// write has passed its check.
				if (rnd > 0)
				{
					// scrivo il RND
					byte lh;
					byte ll;
					int rndH = rnd;

					// Rnd 0x1234 gives ll 0x34 and lh 0x12; only the low two bytes are sent.
					ll = (byte)(rndH % 256);
					rndH = (byte)(rndH / 256);
					lh = (byte)(rndH % 256);

					c = getTrasmitterCommand(t, TX_CMD_COMMAND, TX_CTRL_EEPROM, 0x19, lh, ll);
					q = connector.SendCommand(c);

					// Controllo errore di scrittura
					err = q[1];
					if (err < 0x1E)
						return false;
				}
			}
			return true;
		}

		public bool WriteRemoteRND(Remote r)
		{
			byte[] c;
			byte[] q;

			byte t = GetRemoteType(r.CodingType);

			// A non-rolling remote, or an Rnd of zero or less, returns true without sending
			// anything.
			if (r is RollingCodeRemote)
			{
				int rnd = ((RollingCodeRemote)r).Rnd;
				if (rnd > 0)
				{
					// scrivo il RND
					byte lh;
					byte ll;
					int rndH = rnd;

					ll = (byte)(rndH % 256);
					rndH = (byte)(rndH / 256);
					lh = (byte)(rndH % 256);

					c = getTrasmitterCommand(t, TX_CMD_COMMAND, TX_CTRL_EEPROM, 0x19, lh, ll);
					q = connector.SendCommand(c);

					// Controllo errore di scrittura
					byte err = q[1];
					if (err < 0x1E)
						return false;
				}
			}

			return true;
		}

		public bool DisableRemoteCode(Remote r, int codeNumber)
		{
			byte[] c;
			byte[] q;

			byte t = GetRemoteType(r.CodingType);

			if (codeNumber == 1)
				c = getTrasmitterCommand(t, TX_CMD_CODE1, TX_CTRL_DISABLE, 0x00, 0x00, 0x00);
			else if (codeNumber == 2)
				c = getTrasmitterCommand(t, TX_CMD_CODE2, TX_CTRL_DISABLE, 0x00, 0x00, 0x00);
			else
				return false;

			q = connector.SendCommand(c);

			// Controllo errore di scrittura
			byte err = q[1];
			if (err < 0x1E)
				return false;

			return true;
		}

		public bool ResetAll(Remote r)
		{
			byte[] c;
			byte[] q;

			byte t = GetRemoteType(r.CodingType);

			c = getTrasmitterCommand(t, TX_CMD_COMMAND, TX_CTRL_RESET, 0x00, 0x00, 0x00);
			q = connector.SendCommand(c);

			// Controllo errore di scrittura
			byte err = q[1];
			if (err < 0x1E)
				return false;

			return true;
		}

		public bool SetAltera(FlorRemote r, ushort altera)
		{
			byte[] c;
			byte[] q;

			byte t = GetRemoteType(r.CodingType);
			// A non-FLOR remote returns false before anything is sent.
			if (t != TX_TYPE_FLOR)
				return false;

			byte ll = (byte)(altera % 256);
			altera = (byte)(altera / 256);
			byte lh = (byte)(altera % 256);
			altera = (byte)(altera / 256);

			// The upper four bits of lh are forced on: altera 0x0123 gives ll 0x23 and lh 0x01 |
			// 0xF0 = 0xF1.
			lh = (byte)(lh | 0xF0);

			c = getTrasmitterCommand(t, TX_CMD_COMMAND, TX_CTRL_ALTERA, 0x00, lh, ll);
			q = connector.SendCommand(c);

			// Controllo errore di scrittura
			byte err = q[1];
			if (err < 0x1E)
				return false;

			return true;
		}

		public bool EnableRND(FlorRemote r, bool enable)
		{
			byte[] c;
			byte[] q;

			byte t = GetRemoteType(r.CodingType);
			if (t != TX_TYPE_FLOR)
				return false;

			// TX_CTRL_DISABLE_RND has the same value as TX_CTRL_DISABLE, 0x80, but here it is
			// paired with TX_CMD_COMMAND.
			if (enable)
				c = getTrasmitterCommand(t, TX_CMD_COMMAND, TX_CTRL_ENABLE_RND, 0x00, 0x00, 0x00);
			else
				c = getTrasmitterCommand(t, TX_CMD_COMMAND, TX_CTRL_DISABLE_RND, 0x00, 0x00, 0x00);

			q = connector.SendCommand(c);

			// Controllo errore di scrittura
			byte err = q[1];
			if (err < 0x1E)
				return false;

			return true;
		}
	}
}
