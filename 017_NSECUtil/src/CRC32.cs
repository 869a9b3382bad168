namespace NSEC.Util
{
    using System.Text;

    /// <summary>
    /// CRC-32 (IEEE 802.3) of the UTF-8 bytes of a string, as 8 upper-case hex digits.
    /// </summary>
    public static class CRC32
    {
        private static readonly uint[] table = BuildTable();

        private static uint[] BuildTable()
        {
            uint[] t = new uint[256];
            for (uint i = 0; i < 256; i++)
            {
                uint c = i;
                for (int k = 0; k < 8; k++)
                {
                    c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                }
                t[i] = c;
            }
            return t;
        }

        public static string GetCRC32(string str)
        {
            uint crc = 0xFFFFFFFFu;
            foreach (byte b in Encoding.UTF8.GetBytes(str ?? string.Empty))
            {
                crc = table[(crc ^ b) & 0xFF] ^ (crc >> 8);
            }
            return (crc ^ 0xFFFFFFFFu).ToString("X8");
        }
    }
}
