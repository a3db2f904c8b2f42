using System;
using System.Text;

namespace Pridero.Common.Utils
{
    /// <summary>
    /// Byte values written as hex digits, two per byte, no separators: {0x12, 0xAB} is "12AB".
    /// </summary>
    public static class HexEncoding
    {
        public static string ToString(byte[] bytes)
        {
            StringBuilder text = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
            {
                text.Append(b.ToString("X2"));
            }
            return text.ToString();
        }

        /// <summary>
        /// Reads the hex digits of the text, two per byte. Other characters and a last digit
        /// without its pair are skipped; discarded tells how many.
        /// </summary>
        public static byte[] GetBytes(string hexString, out int discarded)
        {
            discarded = 0;
            StringBuilder digits = new StringBuilder(hexString.Length);
            foreach (char c in hexString)
            {
                if (Uri.IsHexDigit(c))
                {
                    digits.Append(c);
                }
                else
                {
                    discarded++;
                }
            }
            if (digits.Length % 2 != 0)
            {
                digits.Length--;
                discarded++;
            }

            byte[] bytes = new byte[digits.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(digits.ToString(i * 2, 2), 16);
            }
            return bytes;
        }
    }
}
