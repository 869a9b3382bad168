/*
 * Produces hex SHA-256 digests of a string or of a file's contents. SHA256Encrypt hashes the
 * text's UTF-8 bytes and writes lowercase hex, while SHA256File writes uppercase hex, so results
 * of the two must be compared case-insensitively.
 */
namespace NSEC.Util
{
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;

    public class SHA256Helper
    {
        public static string SHA256Encrypt(string strData)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(strData);
            SHA256CryptoServiceProvider serviceProvider = new SHA256CryptoServiceProvider();
            byte[] buffer2 = serviceProvider.ComputeHash(bytes);
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < buffer2.Length; i++)
            {
                // "x2" gives two lowercase hex digits per byte, turning the 32-byte digest into a
                // 64-character string.
                builder.Append(buffer2[i].ToString("x2"));
            }
            return builder.ToString();
        }

        public static string SHA256File(string file)
        {
            FileStream stream = null;
            string hash = string.Empty;
            // Any failure, such as a missing or unreadable file, is swallowed and leaves hash at
            // string.Empty.
            try
            {
                stream = new System.IO.FileStream(file, FileMode.Open, FileAccess.Read);
                SHA256 sha = SHA256.Create();
                stream.Position = 0L;
                byte[] bytes = sha.ComputeHash(stream);
                StringBuilder builder = new StringBuilder();
                for (int i = 0; i < bytes.Length; i++)
                {
                    builder.Append(string.Format("{0:X2}", bytes[i]));
                }
                hash = builder.ToString();
            }
            catch
            {

            }
            // Closing sits outside the try so the file is released whether hashing succeeded or
            // threw.
            if (stream != null)
            {
                stream.Close();
            }
            return hash;
        }
    }
}
