/*
 * Transponder remote whose code travels as one 4-bit digit per frame byte, most significant digit
 * first.
 */
namespace Pridero.Systems.Remotes
{
    public class TransponderRemote : Remote
    {
        private bool programmable;

        public bool IsProgrammable
        {
            get { return programmable; }
            set { programmable = value; }
        }

        public TransponderRemote()
        {
           this.CodingType = CodingTypeEnum.MOM;
        }


        public override void Decode(byte[] frame)
        {
            // Any non-zero first byte marks the transponder as programmable.
            IsProgrammable = ( frame[ 0 ] == 0x00 ) ? false : true;
            // Bytes 3..10 are treated as nibbles weighted from 16^7 down to 16^0, so bytes 3..10 =
            // 1,2,3,4,5,6,7,8 give 0x12345678. The frame needs at least 11 bytes.
            Code = ( uint ) ( ( frame[ 10 ] ) +
                            ( frame[ 9 ] ) * 16 +
                            ( frame[ 8 ] ) * 256 +
                            ( frame[ 7 ] ) * 256 * 16 +
                            ( frame[ 6 ] ) * 256 * 256 +
                            ( frame[ 5 ] ) * 256 * 256 * 16 +
                            ( frame[ 4 ] ) * 256 * 256 * 256 +
                            ( frame[ 3 ] ) * 256 * 256 * 256 * 16
                            );
        }

        public bool Encode(uint code, ref byte[] frame)
        {
            uint buffer = code;
            // Each code byte is split into its low nibble, then its high nibble, filling frame
            // bytes 9 down to 2. For example, 0x12345678 gives bytes 2..9 = 1,2,3,4,5,6,7,8. The
            // frame needs at least 10 bytes.
            frame[ 9 ] = ( byte ) ( buffer % 256 & 0x0F );
            frame[ 8 ] = ( byte ) ( ( ( buffer % 256 ) & 0xF0 ) / 16 );
            buffer = buffer / 256;
            frame[ 7 ] = ( byte ) ( buffer % 256 & 0x0F );
            frame[ 6 ] = ( byte ) ( ( ( buffer % 256 ) & 0xF0 ) / 16 );
            buffer = buffer / 256;
            frame[ 5 ] = ( byte ) ( buffer % 256 & 0x0F );
            frame[ 4 ] = ( byte ) ( ( ( buffer % 256 ) & 0xF0 ) / 16 );
            buffer = buffer / 256;
            frame[ 3 ] = ( byte ) ( buffer % 256 & 0x0F );
            frame[ 2 ] = ( byte ) ( ( ( buffer % 256 ) & 0xF0 ) / 16 );
            frame[ 1 ] = 0x00;
            frame[0] = 0x00;
    
            return true;
        }
    }
}
