// Stand-in for the THConvertLib library, which no package registry serves. It holds only the two
// members that this program calls, written from their callers.
using System.Globalization;
using System.Text;

namespace THConvertLib
{
    public static class THConvert
    {
        /// <summary>
        /// Each pair of hex digits becomes one byte. Text that is not whole pairs of hex digits
        /// gives null.
        /// </summary>
        public static byte[] String2Hexbytes(string str)
        {
            if (str.Length % 2 != 0) return null;
            byte[] bytes = new byte[str.Length / 2];
            for (int k = 0; k < bytes.Length; k++)
            {
                if (!byte.TryParse(str.Substring(2 * k, 2), NumberStyles.AllowHexSpecifier,
                    CultureInfo.InvariantCulture, out bytes[k])) return null;
            }
            return bytes;
        }

        /// <summary>
        /// Each byte as two upper-case hex digits, with the separator in front of it.
        /// </summary>
        public static string Hexbytes2String(byte[] data, char separator)
        {
            StringBuilder str = new StringBuilder();
            foreach (byte b in data) str.Append(separator).Append(b.ToString("X2"));
            return str.ToString();
        }
    }
}
