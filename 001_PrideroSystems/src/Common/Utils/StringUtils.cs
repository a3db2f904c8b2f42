using System;
using System.Text;

namespace Pridero.Common.Utils
{
    /// <summary>
    /// Device strings: single-byte text (code page 1252, a superset of ASCII that keeps every
    /// byte) ending at a 0x00.
    /// </summary>
    public static class StringUtils
    {
        private static readonly Encoding encoding = Encoding.GetEncoding(1252);

        /// <summary>
        /// Text up to the first 0x00, or the whole array when there is none.
        /// </summary>
        public static string GetZeroString(byte[] data)
        {
            int length = Array.IndexOf(data, (byte)0);
            if (length < 0)
            {
                length = data.Length;
            }
            return encoding.GetString(data, 0, length);
        }

        /// <summary>
        /// The text's bytes followed by one 0x00.
        /// </summary>
        public static byte[] GetZeroString(string text)
        {
            byte[] bytes = encoding.GetBytes(text);
            byte[] data = new byte[bytes.Length + 1];
            Array.Copy(bytes, data, bytes.Length);
            return data;
        }

        /// <summary>
        /// Hex dump for logs and ToString: {0x01, 0xAB} gives "01 AB".
        /// </summary>
        public static string getArrayAsString(byte[] data)
        {
            return BitConverter.ToString(data).Replace('-', ' ');
        }
    }
}
