/*
 * Models a BIO-coded memory image. The constructor sets header size 8 and record size 2.
 * ResetHeader stamps the 'B','I' signature that IsValid checks, and the password is kept only in
 * the single-byte Password_HH inherited from BMMemory.
 */
using Pridero.Systems.Remotes;
using Pridero.Systems.Configurations.IO;

namespace Pridero.Systems.ControlUnits
{
	/// <summary>
    /// Description of BIOMemory.
	/// </summary>
	public class BIOMemory : BMMemory
	{
		#region Proprietà

		public override int Password
		{
			get
			{
				// A Password_HH of 255 is reported as 65535, and any other value is returned as
				// is, so the result is 0..254 or 65535.
				if (Password_HH != 255)
				{
					return Password_HH;
				}
				return 65535;
			}
			set
			{
				base.Password = value;
			}
		} 
		#endregion

		public BIOMemory(int banksNumber, int size) : base(banksNumber, size)
		{
			this.headerSize = 8;
			this.recordSize = 2;
			this.minWordsToRead = 4;
			this.codingType = CodingTypeEnum.BIO;
		}

		public override void ResetHeader()
		{
			base.ResetHeader();
			data[0] = (byte)'B';
			data[1] = (byte)'I';
			data[4] = 0;
			data[5] = 0;
		}
		protected override MemoryRecord CreateEmptyMemoryRecord()
		{
			BIOMemoryRecord record = new BIOMemoryRecord(this);
			record.Remote = RemotesFactory.getRemote(CodingTypeEnum.BIO);
			return record;
		}
		public override bool CheckPassword(int password)
		{
			int passValue = this.Password;

			if (passValue == 65535 && password == 65535)
			{
				return true;
			}

			return CheckPassword_HH(password);
		}

		public override bool IsValid()
		{
			return !IsVirgin && data[0] == 'B' && data[1] == 'I';
		}
	}
}
