/*
 * Computes a file's SHA-256 digest and renders its 32 bytes as a 64-character lowercase hex
 * string. The first method hashes the file as a stream. The second reads the whole file into one
 * array first, so the file must fit in memory.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.IO;

namespace NSEC.Core.Util
{
    public class SHA256Method
    {
        public static string GetSha256byFile(string filename)
        {
            //calculate sha256 another solution
            string result = "";
            SHA256 sha256 = new SHA256Managed();
            
            using (FileStream fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                result = GetStringValue(SHA256.Create().ComputeHash(fileStream));
            }
            sha256.Clear();
            sha256.Dispose();

            return result;
        }
        public static string GetSha256byFile1(string filename)
        {
            //calculate sha256
            string result = "";
            SHA256 sha256 = new SHA256Managed();

            using (FileStream fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                byte[] bytes = new byte[fileStream.Length];
                fileStream.Read(bytes, 0, (int)fileStream.Length);
                result = GetStringValue(sha256.ComputeHash(bytes));

            }
            sha256.Clear();
            sha256.Dispose();

            return result;
        }

        //convert byte to string format  
        private static string GetStringValue(byte[] Byte)
        {
            string temp = "";
            // Each byte becomes two hex digits, high nibble first. Values 0 to 9 count up from the
            // character '0' and 10 to 15 from 'A'. For example, 171 gives 171/16 = 10, which is
            // 'A', and 171%16 = 11, which is 'B'; the result is lowered at the end to "ab".
            for (int i = 0; i < Enumerable.Count(Byte); i++)
            {
                long tempValue = Convert.ToInt32(Byte[i]) / 16;
                string stringValue = tempValue > 9 ? ((char)(tempValue - 10 + 0x41)).ToString() : ((char)(tempValue + 0x30)).ToString();
                tempValue = Convert.ToInt32(Byte[i] % 16);
                if (tempValue > 9) stringValue += ((char)(tempValue - 10 + 0x41)).ToString();
                else stringValue += ((char)(tempValue + 0x30)).ToString();
                temp += stringValue;
            }
            return temp.ToLower();
        }
    }
}
