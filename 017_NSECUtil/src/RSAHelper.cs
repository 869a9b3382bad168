/*
 * Encrypts and decrypts UTF-8 text with RSA keys given as RSAKeyValue XML, producing and taking
 * Base64 ciphertext. Each public method builds a fresh RSACryptoServiceProvider, so no key state
 * is shared between calls. It loads the key through FromXmlString, then uses PKCS#1 v1.5 padding
 * (the false argument to Encrypt and Decrypt). RSAEncrypt and RSADecrypt handle a single RSA
 * block. The Ex pair splits data into key-sized chunks and joins the results, so output of
 * RSAEncryptEx must be decrypted with RSADecryptEx and the matching private key.
 */
namespace NSEC.Util
{
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;
    using System.Xml;

    public class RSAHelper
    {
        /// <summary>
        /// Each recognised child element is Base64-decoded into its RSAParameters field. An empty
        /// element leaves the field null, unknown elements are skipped, and a root with any other
        /// name throws before anything is imported. XML with only Modulus and Exponent imports as a
        /// public key, which is enough for Encrypt but not for Decrypt.
        /// </summary>
        private static void FromXmlString(ref RSACryptoServiceProvider rsa, string xmlString)
        {
            RSAParameters parameters = new RSAParameters();
            XmlDocument document = new XmlDocument();
            // A null XmlResolver keeps LoadXml from fetching external DTDs or entities referenced
            // by the key string.
            document.XmlResolver = null;
            document.LoadXml(xmlString);
            if (document.DocumentElement.Name.Equals("RSAKeyValue"))
            {
                
                foreach (XmlNode node in document.DocumentElement.ChildNodes)
                {
                    switch (node.Name)
                    {
                        case "Modulus":
                            parameters.Modulus = string.IsNullOrEmpty(node.InnerText) ? null : Convert.FromBase64String(node.InnerText);
                            continue;

                        case "Exponent":
                            parameters.Exponent = string.IsNullOrEmpty(node.InnerText) ? null : Convert.FromBase64String(node.InnerText);
                            continue;

                        case "P":
                            parameters.P = string.IsNullOrEmpty(node.InnerText) ? null : Convert.FromBase64String(node.InnerText);
                            continue;

                        case "Q":
                            parameters.Q = string.IsNullOrEmpty(node.InnerText) ? null : Convert.FromBase64String(node.InnerText);
                            continue;

                        case "DP":
                            parameters.DP = string.IsNullOrEmpty(node.InnerText) ? null : Convert.FromBase64String(node.InnerText);
                            continue;

                        case "DQ":
                            parameters.DQ = string.IsNullOrEmpty(node.InnerText) ? null : Convert.FromBase64String(node.InnerText);
                            continue;

                        case "InverseQ":
                            parameters.InverseQ = string.IsNullOrEmpty(node.InnerText) ? null : Convert.FromBase64String(node.InnerText);
                            continue;

                        case "D":
                            parameters.D = string.IsNullOrEmpty(node.InnerText) ? null : Convert.FromBase64String(node.InnerText);
                            continue;
                    }
                }
            }
            else
            {
                throw new Exception("Invalid XML RSA key.");
            }
            rsa.ImportParameters(parameters);
        }

        private static string ToXmlString(RSACryptoServiceProvider rsa, bool includePrivateParameters)
        {
            RSAParameters parameters = rsa.ExportParameters(includePrivateParameters);
            return string.Format("<RSAKeyValue><Modulus>{0}</Modulus><Exponent>{1}</Exponent><P>{2}</P><Q>{3}</Q><DP>{4}</DP><DQ>{5}</DQ><InverseQ>{6}</InverseQ><D>{7}</D></RSAKeyValue>", new object[] { (parameters.Modulus != null) ? Convert.ToBase64String(parameters.Modulus) : null, (parameters.Exponent != null) ? Convert.ToBase64String(parameters.Exponent) : null, (parameters.P != null) ? Convert.ToBase64String(parameters.P) : null, (parameters.Q != null) ? Convert.ToBase64String(parameters.Q) : null, (parameters.DP != null) ? Convert.ToBase64String(parameters.DP) : null, (parameters.DQ != null) ? Convert.ToBase64String(parameters.DQ) : null, (parameters.InverseQ != null) ? Convert.ToBase64String(parameters.InverseQ) : null, (parameters.D != null) ? Convert.ToBase64String(parameters.D) : null });
        }

        /// <summary>
        /// Encrypts all of the content as one block, so it works only while the UTF-8 byte count is
        /// at most KeySize/8 - 11. For a 1024-bit key that is 117 bytes; longer input makes Encrypt
        /// throw.
        /// </summary>
        public static string RSAEncrypt(string publickey, string content)
        {
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            FromXmlString(ref rsa, publickey);
            return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(content), false));
        }

        /// <summary>
        /// Reverses RSAEncrypt. content must be the Base64 of exactly one ciphertext block, and the
        /// key XML must carry the private fields such as D, P and Q.
        /// </summary>
        public static string RSADecrypt(string privatekey, string content)
        {
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            FromXmlString(ref rsa, privatekey);
            byte[] bytes = rsa.Decrypt(Convert.FromBase64String(content), false);
            return Encoding.UTF8.GetString(bytes);
        }

        public static string RSAEncryptEx(string publickey, string content)
        {
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            byte[] buffer = Encoding.UTF8.GetBytes(content);
            FromXmlString(ref rsa, publickey);
            // PKCS#1 v1.5 padding takes at least 11 bytes of each block, so each plaintext chunk
            // is capped at KeySize/8 - 11 bytes. With a 2048-bit key the cap is 256 - 11 = 245
            // bytes, and each chunk yields a 256-byte block. A 600-byte input splits into 245, 245
            // and 110 bytes and gives 768 bytes of ciphertext.
            int inputLen = (rsa.KeySize / 8) - 11;
            byte[] rgb = new byte[inputLen];
            using (MemoryStream buffer2 = new MemoryStream(buffer))
            using (MemoryStream stream = new MemoryStream())
            {
                while (true)
                {
                    // Read returns how many bytes it placed in rgb, and 0 once the input is used
                    // up. Empty content therefore encrypts no blocks at all.
                    int length = buffer2.Read(rgb, 0, inputLen);
                    if (length <= 0)
                    {
                        return Convert.ToBase64String(stream.ToArray());
                    }
                    // The chunk is copied to an array of exactly length bytes because the last
                    // chunk is usually shorter than rgb. Passing rgb itself would encrypt stale
                    // bytes left by the previous read.
                    byte[] destinationArray = new byte[length];
                    Array.Copy(rgb, 0, destinationArray, 0, length);
                    byte[] buffer5 = rsa.Encrypt(destinationArray, false);
                    stream.Write(buffer5, 0, buffer5.Length);
                }
            }
        }

        public static string RSADecryptEx(string privatekey, string content)
        {
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            byte[] buffer = Convert.FromBase64String(content);
            FromXmlString(ref rsa, privatekey);
            // Every ciphertext block from RSAEncryptEx is exactly KeySize/8 bytes, so fixed-size
            // reads line up with block boundaries.
            int inputLen = rsa.KeySize / 8;
            byte[] rgb = new byte[inputLen];
            using (MemoryStream buffer2 = new MemoryStream(buffer))
            using (MemoryStream stream = new MemoryStream())
            {
                while (true)
                {
                    int length = buffer2.Read(rgb, 0, inputLen);
                    if (length <= 0)
                    {
                        // Text is decoded only after all blocks are joined, because RSAEncryptEx
                        // splits at byte counts and a multi-byte UTF-8 character can straddle two
                        // blocks.
                        return Encoding.UTF8.GetString(stream.ToArray());
                    }
                    byte[] destinationArray = new byte[length];
                    Array.Copy(rgb, 0, destinationArray, 0, length);
                    byte[] buffer5 = rsa.Decrypt(destinationArray, false);
                    stream.Write(buffer5, 0, buffer5.Length);
                }
            }
        }
    }
}
