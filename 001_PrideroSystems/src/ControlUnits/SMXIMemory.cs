/*
 * Configures a FLOR-coded memory of 8-byte records with no header, and formats it by filling the
 * device memory with 0xFF.
 */
using System;

namespace Pridero.Systems.ControlUnits
{
	public class SMXIMemory : Memory
	{
		public SMXIMemory():base(1, 2048)
		{
			minWordsToRead = 8;
			headerSize = 0;
			recordSize = 8;
			CodingType = CodingTypeEnum.FLOR;
			UseSmartUpdate = true;
		}

		private byte lastCodeUsed;
		public override byte LastCodeUsed
		{
			get
			{
				return lastCodeUsed;
			}

			set
			{
				lastCodeUsed = value;
			}
		}

		protected override MemoryRecord CreateEmptyMemoryRecord()
		{
			SMXIMemoryRecord result = new SMXIMemoryRecord(this);			
			// Each empty record gets its own remote matching the memory's coding type.
			result.Remote = Pridero.Systems.Remotes.RemotesFactory.getRemote(codingType);
			return result;
		}

    public override bool Format(bool writeHeader) {
      int i;
      ushort address = 0;
      try {
        OnProgress(0, 0);

        // Example: a 4096-byte image with ReadWriteBlockSize 64 gives 32 blocks of 128 bytes,
        // written at addresses 0, 64, ..., 1984, since the address grows by half a block's byte
        // count.
        int n = data.Length / (ReadWriteBlockSize * 2);
        // Prepara per la scrittura
        byte[] block = new byte[ReadWriteBlockSize * 2];
        for (i = 0; i < block.Length; i++)
          block[i] = 0xFF;

        // tutta la memoria va formattata secondo Pridero
        for (i = 0; i < n; i++) {
          MemoryManager.WriteMemoryBlock(address, block);
          address += ReadWriteBlockSize;
          OnProgress(i, n);
        }
        LocalFormat();
        return true;
      } catch (Exception e) {
        // Failures return false with the message kept in ErrorDetail instead of propagating.
        ErrorDetail = e.Message;
        return false;
      }
    }

    public override bool IsValid() {
      return !IsVirgin;
    }

  }
}
