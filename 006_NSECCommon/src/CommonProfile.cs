namespace NSEC.Common
{
    /// <summary>
    /// Shared endpoints and the key for the cloud service; the fields are static but not readonly,
    /// so any code in the process can reassign them and every later reader sees the new value.
    /// </summary>
    public class CommonProfile
    {
        /// <summary>
        /// An RSA public key in the XML form read by RSACryptoServiceProvider.FromXmlString, with a
        /// Base64 modulus and exponent; replacing it means replacing the whole element.
        /// </summary>
        public static string CloudPublicKey = "<RSAKeyValue><Modulus>t1cxaHrXspGhf/sXXjNF9K3UuKWTJdwNAcNAz5qgR1TPG+HiUx5/JOnVYGZDqGUu5PXvSvcQdokJ+ET3BJnatQk+vVRE8pnp1TQyH4bSBwvMujUp6UoVJB4uKN0FZffmOul+ThMDfYJ8n8alG/LFjeRALZKLbdHDK7JVTYlDvPE=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        /// <summary>
        /// Each cloud generation has a plain and a TLS address on different ports, so switching a
        /// client to TLS changes both the scheme and the port.
        /// </summary>
        public static string CloudV1 = "http://cloud.vendor.example:8987";
        public static string CloudV1_SSL = "https://cloud.vendor.example:8989";
        public static string CloudV2 = "http://cloud2.vendor.example:8987";
        public static string CloudV2_SSL = "https://cloud2.vendor.example:8990";
    }
}
